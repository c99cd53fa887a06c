-- CUSDECI 公司库 Data/Companydb.mdb（系统参数 GetCompanyString）：企业档案（006 Company/Parameter，连接
-- SYS_USR_DATASOURCE/GCC_MAIN_CLNP_DB）。原为 Access 库；这里由构建把本脚本写成 SQLite 库文件，经 stubs/OleDb 访问。
CREATE TABLE company (
  TRADE_CO VARCHAR(10) COLLATE NOCASE,
  FULL_CO VARCHAR(255) COLLATE NOCASE,
  CO_OWNER VARCHAR(255) COLLATE NOCASE,
  TAXY_RG_NO VARCHAR(15) COLLATE NOCASE);
