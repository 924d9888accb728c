-- Stand-in for the POS's SQL Server: pr_wxsf_get_table, the shop's tables for the scan-order page (branch, type, number, name).
CREATE PROCEDURE pr_wxsf_get_table
AS
SELECT (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AS branch_no, ch_typeno AS type_no, ch_tableno AS table_no, vch_tablename AS table_name
  FROM selrofen_bt_table ORDER BY ch_tableno
RETURN 0
