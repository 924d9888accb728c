-- Stand-in for the POS's SQL Server: pr_wct_get_itemtype, the dish types for the KZ upload.
CREATE PROCEDURE pr_wct_get_itemtype
AS
SELECT ch_typeno AS type_no, vch_typename AS type_name FROM selrofen_bt_dish_type ORDER BY ch_typeno
RETURN 0
