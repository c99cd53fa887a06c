-- CUSDECI 工作库 Data/CustomData2004.mdb（系统参数 GetWorkingString）。原为 Access 库；这里由构建把本脚本
-- 写成 SQLite 库文件，经 stubs/OleDb 访问。文本列 COLLATE NOCASE（Access 比较文本不分大小写）。

-- 用户、角色与用户组（007 UserLimitManage，连接 Main/RoleManage）
CREATE TABLE userinfo (
  ObjectID INTEGER PRIMARY KEY AUTOINCREMENT,
  User_Name VARCHAR(50) COLLATE NOCASE,
  ID_Card VARCHAR(50) COLLATE NOCASE,
  Account VARCHAR(50) COLLATE NOCASE,
  Limit_Sign INTEGER DEFAULT 1,
  Valid_Time VARCHAR(20) COLLATE NOCASE,
  Remark VARCHAR(255) COLLATE NOCASE,
  User_Type VARCHAR(50) COLLATE NOCASE,
  PassWord VARCHAR(100),
  Role_Name VARCHAR(100) COLLATE NOCASE);

CREATE TABLE role (
  ObjectID INTEGER PRIMARY KEY AUTOINCREMENT,
  Role_ID VARCHAR(50) COLLATE NOCASE,
  Role_Name VARCHAR(100) COLLATE NOCASE,
  Role_Function INTEGER DEFAULT 0);

CREATE TABLE groupinfo (
  ObjectID INTEGER PRIMARY KEY AUTOINCREMENT,
  Group_ID VARCHAR(50) COLLATE NOCASE,
  Group_Name VARCHAR(100) COLLATE NOCASE);

CREATE TABLE group_user (
  ObjectID INTEGER PRIMARY KEY AUTOINCREMENT,
  group_name VARCHAR(100) COLLATE NOCASE,
  user_name VARCHAR(50) COLLATE NOCASE,
  data_limit BIT DEFAULT 0);

-- 报关单：表头、表体、集装箱、随附单证与回执的表在 Declarations.sql（与备份库共用），构建时先执行它

-- 预录入编号与电子数据编号（EDI）的对应
CREATE TABLE PreEntryidMapping (
  pre_entry_id VARCHAR(255) COLLATE NOCASE,
  edi_id VARCHAR(255) COLLATE NOCASE);

-- 报关单附加属性（002 OdditionalManager）
CREATE TABLE Odditional (
  PropertyType VARCHAR(255) COLLATE NOCASE,
  PropertyValue VARCHAR(255) COLLATE NOCASE,
  PropertyMappingValue VARCHAR(255) COLLATE NOCASE);
