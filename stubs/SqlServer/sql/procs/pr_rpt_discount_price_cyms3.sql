-- Stand-in for the POS's SQL Server: pr_rpt_discount_price_cyms3, the dishes sold below their list price on the paid bills between
-- two days: quantity, list amount, amount taken off (boss report 7).
CREATE PROCEDURE pr_rpt_discount_price_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_operid varchar(10)
AS
SELECT o.ch_dishno, d.vch_dishname, SUM(o.num_num - o.num_back) AS num_saleamt, SUM((o.num_num - o.num_back) * o.num_price_org) AS orgmoney,
  SUM((o.num_num - o.num_back) * o.num_price) AS money, SUM((o.num_num - o.num_back) * (o.num_price_org - o.num_price)) AS dismoney
  FROM selrofen_u_tmp_orderdish o JOIN selrofen_u_checkout_master m ON m.ch_payno = o.ch_payno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt) AND o.num_price < o.num_price_org AND o.ch_presentflag <> 'Y'
  GROUP BY o.ch_dishno, d.vch_dishname ORDER BY o.ch_dishno
RETURN 0
