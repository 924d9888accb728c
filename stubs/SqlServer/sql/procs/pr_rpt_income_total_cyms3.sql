-- Stand-in for the POS's SQL Server: pr_rpt_income_total_cyms3, the paid bills between two days by day: guests, bills, takings and
-- the averages per guest and per bill (boss report 4).
CREATE PROCEDURE pr_rpt_income_total_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_operid varchar(10)
AS
SELECT CONVERT(varchar(10), m.dt_operdate, 120) AS date, SUM(m.int_person) AS person, COUNT(1) AS orders, SUM(m.num_realamount) AS total,
  CASE WHEN SUM(m.int_person) > 0 THEN ROUND(SUM(m.num_realamount) / SUM(m.int_person), 2) ELSE 0 END AS tendavg,
  ROUND(SUM(m.num_realamount) / COUNT(1), 2) AS orderavg
  FROM selrofen_u_checkout_master m WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt)
  GROUP BY CONVERT(varchar(10), m.dt_operdate, 120) ORDER BY date
RETURN 0
