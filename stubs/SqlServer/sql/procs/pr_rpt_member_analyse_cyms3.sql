-- Stand-in for the POS's SQL Server: pr_rpt_member_analyse_cyms3, what members paid between two days, by member: bills and amount
-- (boss report 10).
CREATE PROCEDURE pr_rpt_member_analyse_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_timetype varchar(10), @p_timepart int,
  @p_operid varchar(10)
AS
SELECT ISNULL(h.vch_member, ISNULL(s.vch_member, c.vch_memberno)) AS name, COUNT(DISTINCT c.ch_payno) AS orders,
  SUM(c.num_realamount) AS value
  FROM selrofen_u_checkout_detail c JOIN selrofen_u_checkout_master m ON m.ch_payno = c.ch_payno
  LEFT JOIN t_hq_m_member h ON h.vch_memberno = c.vch_memberno LEFT JOIN t_m_member s ON s.vch_memberno = c.vch_memberno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt) AND ISNULL(c.vch_memberno, '') <> ''
  GROUP BY c.vch_memberno, ISNULL(h.vch_member, ISNULL(s.vch_member, c.vch_memberno)) ORDER BY value DESC
RETURN 0
