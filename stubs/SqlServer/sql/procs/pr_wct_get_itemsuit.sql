-- Stand-in for the POS's SQL Server: pr_wct_get_itemsuit, the set meals for the KZ upload (isFixed '1' when no group of the set
-- offers a choice of dishes).
CREATE PROCEDURE pr_wct_get_itemsuit
AS
SELECT d.ch_dishno AS item_no, d.vch_dishname AS item_name, d.ch_typeno AS typeno, ISNULL(t.vch_typename, '') AS typename,
  ISNULL(u.vch_unitname, '') AS item_unit, ISNULL(d.vch_spec, '') AS item_spec, d.num_price1 AS item_price,
  CASE WHEN d.ch_stopflag = 'Y' THEN 1 ELSE 0 END AS istangshi, '0' AS isWeight, CASE WHEN d.ch_curflag = 'Y' THEN '1' ELSE '0' END AS isCurrentPrice,
  CASE WHEN EXISTS (SELECT 1 FROM selrofen_bt_dish_suit g WHERE g.ch_suitno = d.ch_dishno GROUP BY g.int_suititem HAVING COUNT(*) > 1) THEN '0' ELSE '1' END AS isFixed
FROM selrofen_bt_dish d LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
WHERE d.ch_suitflag = 'Y'
ORDER BY d.ch_dishno
RETURN 0
