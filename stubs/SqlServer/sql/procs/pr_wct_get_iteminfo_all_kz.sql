-- Stand-in for the POS's SQL Server: pr_wct_get_iteminfo_all_kz, the full dish list for the KZ upload: each dish as
-- pr_wct_get_iteminfo_kz gives it, a dish with specs (selrofen_bt_dish_spec) once a spec, at the spec's price.
CREATE PROCEDURE pr_wct_get_iteminfo_all_kz
AS
SELECT d.ch_dishno AS item_no, d.vch_dishname AS item_name, d.ch_typeno AS typeno, ISNULL(t.vch_typename, '') AS typename,
  ISNULL(u.vch_unitname, '') AS item_unit, ISNULL(s.vch_spec, ISNULL(d.vch_spec, '')) AS item_spec,
  CASE WHEN s.ch_dishno IS NULL THEN d.num_price1 ELSE s.num_price1 END AS item_price,
  CASE WHEN d.ch_stopflag = 'Y' THEN 1 ELSE 0 END AS istangshi, CASE WHEN d.ch_editnumflag = 'Y' THEN '1' ELSE '0' END AS isWeight,
  CASE WHEN d.ch_curflag = 'Y' THEN '1' ELSE '0' END AS isCurrentPrice, '0' AS isFixed
FROM selrofen_bt_dish d LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
  LEFT JOIN selrofen_bt_dish_spec s ON s.ch_dishno = d.ch_dishno
ORDER BY d.ch_dishno, item_spec
RETURN 0
