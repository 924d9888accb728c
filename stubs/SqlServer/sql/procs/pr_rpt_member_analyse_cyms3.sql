-- Stand-in for the POS's SQL Server: pr_rpt_member_analyse_cyms3, what members paid between two days, by member: bills and amount
-- (boss report 10); with timetype 1 in periods of timepart hours (one when 0), with timetype 24 by day, from sdt (time: the start).
CREATE PROCEDURE pr_rpt_member_analyse_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_timetype varchar(10), @p_timepart int,
  @p_operid varchar(10)
AS
DECLARE @hours int
SET @hours = CASE @p_timetype WHEN '24' THEN 24 WHEN '1' THEN CASE WHEN @p_timepart > 0 THEN @p_timepart ELSE 1 END END
SELECT CONVERT(varchar(16), DATEADD(hour, DATEDIFF(hour, @p_sdt, m.dt_operdate) / @hours * @hours, @p_sdt), 120) AS time,
  ISNULL(h.vch_member, ISNULL(s.vch_member, c.vch_memberno)) AS name, COUNT(DISTINCT c.ch_payno) AS orders, SUM(c.num_realamount) AS value
  FROM selrofen_u_checkout_detail c JOIN selrofen_u_checkout_master m ON m.ch_payno = c.ch_payno
  LEFT JOIN t_hq_m_member h ON h.vch_memberno = c.vch_memberno LEFT JOIN t_m_member s ON s.vch_memberno = c.vch_memberno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt) AND ISNULL(c.vch_memberno, '') <> ''
  GROUP BY DATEDIFF(hour, @p_sdt, m.dt_operdate) / @hours, c.vch_memberno, ISNULL(h.vch_member, ISNULL(s.vch_member, c.vch_memberno)) ORDER BY time, value DESC
RETURN 0
