-- Stand-in for the POS's SQL Server: pr_ipad_guqing_dish_dcb, the sold-out dishes (5-character code) with their names for the order terminals.
CREATE PROCEDURE pr_ipad_guqing_dish_dcb
AS
SELECT RIGHT(w.ch_dishno, 5) AS ch_dishno, d.vch_dishname, w.vch_spec, u.vch_unitname, w.num_warn, w.num_sale, w.num_warn_inform
FROM selrofen_u_dish_warn w JOIN selrofen_bt_dish d ON d.ch_dishno = w.ch_dishno LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
WHERE w.ch_state = '1' AND w.dt_end >= GETDATE()
  AND w.int_flowID IN (SELECT MAX(int_flowID) FROM selrofen_u_dish_warn GROUP BY ch_dishno, vch_spec)
ORDER BY w.ch_dishno
RETURN 0
