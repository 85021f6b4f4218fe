#!/usr/bin/env bash
# 经 nginx + fastcgi-mono-server4 测试页面：打开页面见 Button1，每次点击写入一行并提示成功；写入出错时连接也关闭
cd "$(dirname "$0")" || exit 1
trap 'nginx -p "$PWD/" -c nginx.conf -s stop; kill $(cat mono.pid)' EXIT
bash start.sh > /dev/null || exit 1
url=http://127.0.0.1:8080/Default.aspx passed=0 failed=0
ok() { if [ $? = 0 ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; fi; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
click() { curl -s $url --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" -d Button1=1; }
rows() { mariadb -N mccdb -e "select count(*), count(Content='短信内容测试To王老师' and MobilePhone='13800000001' or null) from fund_sendsms"; }
page=$(curl -sf $url) && grep -qz 'charset="utf-8".*id="form1".*<input type="submit" name="Button1".*</form>' <<< "$page"; ok "GET shows Button1 in form1, in utf-8"
for n in first second; do
  before=($(rows))
  click | grep -qF "alert('成功！')"; ok "$n click shows 成功！"
  after=($(rows))
  [ $((after[0]-before[0])) = 1 ] && [ $((after[1]-before[1])) = 1 ]; ok "$n click adds one test SMS row"
done
mariadb -e "set global read_only=1"; click > /dev/null; mariadb -e "set global read_only=0"; sleep 1
[ "$(mariadb -N -e "select count(*) from information_schema.processlist where user='msgmodel'")" = 0 ]; ok "a click whose insert fails leaves no connection open"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
