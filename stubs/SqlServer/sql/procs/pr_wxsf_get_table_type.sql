-- Stand-in for the POS's SQL Server: pr_wxsf_get_table_type, the table types (branch, type number, name).
CREATE PROCEDURE pr_wxsf_get_table_type
AS
SELECT (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AS branch_no, ch_typeno AS type_no, vch_typename AS type_name
  FROM selrofen_bt_table_type ORDER BY ch_typeno
RETURN 0
