-- Stand-in for the POS's SQL Server: pr_wxsf_item_big_cls, the dish types that have dishes on sale.
CREATE PROCEDURE pr_wxsf_item_big_cls
AS
SELECT t.ch_typeno AS type_no, t.vch_typename AS type_name FROM selrofen_bt_dish_type t
  WHERE EXISTS (SELECT 1 FROM selrofen_bt_dish d WHERE d.ch_typeno = t.ch_typeno AND ISNULL(d.ch_stopflag, 'N') <> 'Y')
  ORDER BY t.ch_typeno
RETURN 0
