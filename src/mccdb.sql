-- 测试短信库：建库、建表、建登录，可重复执行
CREATE DATABASE IF NOT EXISTS mccdb DEFAULT CHARACTER SET utf8mb4;
CREATE TABLE IF NOT EXISTS mccdb.fund_sendsms (
  SaveID varchar(50), MsgID varchar(50), MobilePhone varchar(20), UserId int, ServiceID int,
  FeeUserType varchar(10), FeePhone varchar(20), FeeType varchar(10), FeeCode varchar(10), Content varchar(500),
  Status int, CreateTime datetime, feeServiceId varchar(50), DestAddr varchar(20), smc varchar(10),
  priority int, sendedcount int, ForeignKey int, RouteId varchar(10),
  IsmgStatus varchar(50), ModuleName varchar(50), LinkId varchar(50), Reserve1 varchar(100),
  Reserve2 varchar(100), Reserve3 varchar(100), PkTotal int, PkSequence int
);
CREATE USER IF NOT EXISTS 'msgmodel'@'127.0.0.1' IDENTIFIED BY 'msgmodel';
GRANT INSERT ON mccdb.* TO 'msgmodel'@'127.0.0.1';
