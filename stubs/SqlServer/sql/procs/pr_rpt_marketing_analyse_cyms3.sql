-- Stand-in for the POS's SQL Server: pr_rpt_marketing_analyse_cyms3, the payments of the paid bills between two days by pay mode:
-- bills and amount (boss report 11); with timetype 1 in periods of timepart hours (one when 0), with timetype 24 by day, from sdt
-- (time: the start).
CREATE PROCEDURE pr_rpt_marketing_analyse_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_timetype varchar(10), @p_timepart int,
  @p_operid varchar(10)
AS
DECLARE @hours int
SET @hours = CASE @p_timetype WHEN '24' THEN 24 WHEN '1' THEN CASE WHEN @p_timepart > 0 THEN @p_timepart ELSE 1 END END
SELECT CONVERT(varchar(16), DATEADD(hour, DATEDIFF(hour, @p_sdt, m.dt_operdate) / @hours * @hours, @p_sdt), 120) AS time,
  c.ch_paymodeno AS type, ISNULL(p.vch_paymodename, c.ch_paymodeno) AS name, COUNT(DISTINCT c.ch_payno) AS orders, SUM(c.num_realamount) AS value
  FROM selrofen_u_checkout_detail c JOIN selrofen_u_checkout_master m ON m.ch_payno = c.ch_payno
  LEFT JOIN selrofen_bt_paymode p ON p.ch_paymodeno = c.ch_paymodeno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt)
  GROUP BY DATEDIFF(hour, @p_sdt, m.dt_operdate) / @hours, c.ch_paymodeno, ISNULL(p.vch_paymodename, c.ch_paymodeno) ORDER BY time, c.ch_paymodeno
RETURN 0
