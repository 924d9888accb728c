-- Stand-in for the POS's SQL Server: pr_rpt_marketing_analyse_cyms3, the payments of the paid bills between two days by pay mode:
-- bills and amount (boss report 11).
CREATE PROCEDURE pr_rpt_marketing_analyse_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_timetype varchar(10), @p_timepart int,
  @p_operid varchar(10)
AS
SELECT c.ch_paymodeno AS type, ISNULL(p.vch_paymodename, c.ch_paymodeno) AS name, COUNT(DISTINCT c.ch_payno) AS orders, SUM(c.num_realamount) AS value
  FROM selrofen_u_checkout_detail c JOIN selrofen_u_checkout_master m ON m.ch_payno = c.ch_payno
  LEFT JOIN selrofen_bt_paymode p ON p.ch_paymodeno = c.ch_paymodeno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt)
  GROUP BY c.ch_paymodeno, ISNULL(p.vch_paymodename, c.ch_paymodeno) ORDER BY c.ch_paymodeno
RETURN 0
