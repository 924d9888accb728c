-- Stand-in for the POS's SQL Server: pr_ipad_guqing_dish, the dishes sold out now (latest setting per dish and spec).
CREATE PROCEDURE pr_ipad_guqing_dish
AS
SELECT w.ch_dishno, w.vch_spec, u.vch_unitname, w.num_warn, w.num_sale, w.num_warn_inform
FROM selrofen_u_dish_warn w JOIN selrofen_bt_dish d ON d.ch_dishno = w.ch_dishno LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
WHERE w.ch_state = '1' AND w.dt_end >= GETDATE()
  AND w.int_flowID IN (SELECT MAX(int_flowID) FROM selrofen_u_dish_warn GROUP BY ch_dishno, vch_spec)
ORDER BY w.ch_dishno
RETURN 0
