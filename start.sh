#!/usr/bin/env bash
# 构建并启动站点：建库，fastcgi-mono-server4 在后台（日志 mono.log），nginx 在 8080 端口
cd "$(dirname "$0")" || exit 1
dotnet build src -nologo -v q || exit 1
mariadb < src/mccdb.sql || exit 1
nohup fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > mono.log 2>&1 &
echo $! > mono.pid
nginx -p "$PWD/" -c nginx.conf || exit 1
curl -sf --retry 30 --retry-connrefused -o /dev/null http://127.0.0.1:8080/Default.aspx && echo http://127.0.0.1:8080/Default.aspx
