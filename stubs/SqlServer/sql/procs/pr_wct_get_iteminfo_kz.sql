-- Stand-in for the POS's SQL Server: pr_wct_get_iteminfo_kz, the dishes with type, unit and flags (1 = hidden, weighed, current price) for the KZ upload.
CREATE PROCEDURE pr_wct_get_iteminfo_kz
AS
SELECT d.ch_dishno AS item_no, d.vch_dishname AS item_name, d.ch_typeno AS typeno, ISNULL(t.vch_typename, '') AS typename,
  ISNULL(u.vch_unitname, '') AS item_unit, ISNULL(d.vch_spec, '') AS item_spec, d.num_price1 AS item_price,
  CASE WHEN d.ch_stopflag = 'Y' THEN 1 ELSE 0 END AS istangshi, CASE WHEN d.ch_editnumflag = 'Y' THEN '1' ELSE '0' END AS isWeight,
  CASE WHEN d.ch_curflag = 'Y' THEN '1' ELSE '0' END AS isCurrentPrice, '0' AS isFixed
FROM selrofen_bt_dish d LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
ORDER BY d.ch_dishno
RETURN 0
