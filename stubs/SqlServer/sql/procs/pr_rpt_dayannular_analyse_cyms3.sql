-- Stand-in for the POS's SQL Server: pr_rpt_dayannular_analyse_cyms3, a day's takings by hour beside the day before (type 2: the
-- same day a week before) (boss report 12).
CREATE PROCEDURE pr_rpt_dayannular_analyse_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_type varchar(10),
  @p_operid varchar(10)
AS
DECLARE @day varchar(10)
DECLARE @before varchar(10)
SET @day = CONVERT(varchar(10), @p_sdt, 120)
SET @before = CONVERT(varchar(10), DATEADD(day, CASE WHEN @p_type = '2' THEN -7 ELSE -1 END, @day), 120)
SELECT CONVERT(varchar(2), dt_operdate, 108) AS time, @day AS time1,
  SUM(CASE WHEN CONVERT(varchar(10), dt_operdate, 120) = @day THEN num_realamount ELSE 0 END) AS total1, @before AS time2,
  SUM(CASE WHEN CONVERT(varchar(10), dt_operdate, 120) = @before THEN num_realamount ELSE 0 END) AS total2
  FROM selrofen_u_checkout_master WHERE CONVERT(varchar(10), dt_operdate, 120) IN (@day, @before)
  GROUP BY CONVERT(varchar(2), dt_operdate, 108) ORDER BY time
RETURN 0
