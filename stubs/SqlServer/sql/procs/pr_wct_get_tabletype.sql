-- Stand-in for the POS's SQL Server: pr_wct_get_tabletype, the table types for the KZ upload.
CREATE PROCEDURE pr_wct_get_tabletype
AS
SELECT ch_typeno AS typeno, vch_typename AS typename FROM selrofen_bt_table_type ORDER BY ch_typeno
RETURN 0
