-- Stand-in for the POS's SQL Server: the POS tables (SQLite DDL with SQL Server type names, which set the TDS column types).
CREATE TABLE t_sys_system (sys_var_id nvarchar(50) PRIMARY KEY, sys_var_name nvarchar(100), sys_var_value nvarchar(200));
CREATE TABLE selrofen_sys_company (ch_branchno char(3), ch_focus char(1), vch_company nvarchar(100), vch_address nvarchar(200), vch_tel nvarchar(50),
  vch_servername nvarchar(100), vch_database nvarchar(50), vch_logId nvarchar(50), vch_logpass nvarchar(100), vch_port nvarchar(10));
CREATE TABLE selrofen_hq_branch_info (ch_branchno char(3) PRIMARY KEY, vch_branchname nvarchar(100), ch_type char(1));
CREATE TABLE sys_Assistant_paramter (Pkey nvarchar(50) PRIMARY KEY, PValue nvarchar(500));
CREATE TABLE selrofen_sys_parameter (vch_parameter nvarchar(50) PRIMARY KEY, vch_value nvarchar(500), vch_explain nvarchar(200));
CREATE TABLE selrofen_wx_parameter (vch_parameter nvarchar(50) PRIMARY KEY, vch_value nvarchar(500), vch_explain nvarchar(200));
CREATE TABLE selrofen_bt_table (int_id integer PRIMARY KEY AUTOINCREMENT, ch_tableno char(4), vch_tablename nvarchar(50), ch_typeno char(2), ch_areano char(2),
  int_person int, ch_kind char(1), ch_temp char(1), state char(1));
CREATE TABLE selrofen_bt_dish (ch_dishno char(7) PRIMARY KEY, vch_subno nvarchar(20), vch_dishname nvarchar(100), vch_spec nvarchar(50), ch_unitno char(2),
  vch_spell nvarchar(50), num_price1 decimal(18,2), num_price2 decimal(18,2), num_price3 decimal(18,2), num_m_price1 decimal(18,2), num_m_price2 decimal(18,2),
  num_m_price3 decimal(18,2), ch_seriesno char(2), ch_typeno char(2), ch_editnumflag char(1), ch_suitflag char(1), ch_curflag char(1), ch_discount char(1),
  ch_eatflag char(1), ch_spellflag char(1), ch_stopflag char(1) DEFAULT 'N');
-- Catalog views the callers query (sysobjects, syscolumns, OBJECT_ID): tables and views from SQLite, procedures and functions
-- (with their parameters as columns) from sql/procs, which the stand-in lists in standin_procs at start.
CREATE TABLE standin_procs (name nvarchar(128), type char(2), param nvarchar(128));
CREATE VIEW sysobjects AS
  SELECT rowid AS id, name, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type
  FROM sqlite_master WHERE type IN ('table', 'view')
  UNION ALL SELECT 1000000 + MIN(rowid), name, type, type FROM standin_procs GROUP BY name, type;
CREATE VIEW syscolumns AS
  SELECT o.id, p.name FROM sysobjects o JOIN pragma_table_info(o.name) p WHERE o.id < 1000000
  UNION ALL SELECT o.id, s.param FROM sysobjects o JOIN standin_procs s ON s.name = o.name WHERE o.id >= 1000000 AND s.param IS NOT NULL;
