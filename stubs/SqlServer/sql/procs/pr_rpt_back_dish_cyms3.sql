-- Stand-in for the POS's SQL Server: pr_rpt_back_dish_cyms3, the dishes returned on the paid bills between two days: quantity,
-- amount and reason (boss report 9).
CREATE PROCEDURE pr_rpt_back_dish_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_operid varchar(10)
AS
SELECT o.ch_dishno, d.vch_dishname, SUM(o.num_back) AS num, SUM(o.num_back * o.num_price) AS money, ISNULL(l.vch_reason, '') AS reason
  FROM selrofen_u_tmp_orderdish o JOIN selrofen_u_checkout_master m ON m.ch_payno = o.ch_payno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno LEFT JOIN selrofen_u_orderdish_log l ON l.int_orderflow = o.int_flowID
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt) AND o.num_back > 0
  GROUP BY o.ch_dishno, d.vch_dishname, ISNULL(l.vch_reason, '') ORDER BY o.ch_dishno
RETURN 0
