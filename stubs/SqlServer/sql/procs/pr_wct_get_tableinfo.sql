-- Stand-in for the POS's SQL Server: pr_wct_get_tableinfo, the tables for the KZ upload.
CREATE PROCEDURE pr_wct_get_tableinfo
AS
SELECT ch_tableno AS tableno, vch_tablename AS tablename, ch_typeno AS typeno FROM selrofen_bt_table ORDER BY ch_tableno
RETURN 0
