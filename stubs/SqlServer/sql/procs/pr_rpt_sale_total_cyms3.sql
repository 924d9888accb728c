-- Stand-in for the POS's SQL Server: pr_rpt_sale_total_cyms3, the takings of the paid bills between two days (boss report 1).
CREATE PROCEDURE pr_rpt_sale_total_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_operid varchar(10)
AS
SELECT COUNT(1) AS ordercount, ISNULL(SUM(int_person), 0) AS personcount, ISNULL(SUM(num_realamount), 0) AS incomecount,
  CASE WHEN SUM(int_person) > 0 THEN ROUND(SUM(num_realamount) / SUM(int_person), 2) ELSE 0 END AS averageconsume,
  CASE WHEN COUNT(1) > 0 THEN ROUND(SUM(num_realamount) / COUNT(1), 2) ELSE 0 END AS orderaverage
  FROM selrofen_u_checkout_master WHERE dt_operdate >= @p_sdt AND dt_operdate < DATEADD(day, 1, @p_edt)
RETURN 0
