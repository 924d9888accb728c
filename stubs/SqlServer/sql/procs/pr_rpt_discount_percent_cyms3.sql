-- Stand-in for the POS's SQL Server: pr_rpt_discount_percent_cyms3, the dish lines sold at a discount rate on the paid bills between
-- two days, by rate: quantity, amount before and amount taken off (boss report 8).
CREATE PROCEDURE pr_rpt_discount_percent_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_operid varchar(10)
AS
SELECT o.int_discount AS discount, SUM(o.num_num - o.num_back) AS num, SUM((o.num_num - o.num_back) * o.num_price) AS orgmoney,
  SUM((o.num_num - o.num_back) * o.num_price * (100 - o.int_discount) / 100.0) AS dismoney
  FROM selrofen_u_tmp_orderdish o JOIN selrofen_u_checkout_master m ON m.ch_payno = o.ch_payno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt) AND o.int_discount < 100 AND o.ch_presentflag <> 'Y'
  GROUP BY o.int_discount ORDER BY o.int_discount
RETURN 0
