-- Stand-in for the POS's SQL Server: pr_wct_kz_sales_statistics, today's sales so far: settled takings (original, paid, through KZ),
-- bills, guests, per guest and per bill, tables used today and open now, and all of today's consumption.
CREATE PROCEDURE pr_wct_kz_sales_statistics
AS
DECLARE @today varchar(10), @ori decimal(18,2), @amount decimal(18,2), @kz decimal(18,2), @all decimal(18,2), @orders int, @people int, @used int, @open int, @tables int
SET @today = CONVERT(varchar(10), GETDATE(), 120)
SELECT @ori = ISNULL(SUM(o.num_num * o.num_price_org), 0),
  @amount = ISNULL(SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE o.num_num * o.num_price + o.num_price_add END), 0),
  @kz = ISNULL(SUM(CASE WHEN o.ch_presentflag = 'Y' OR ISNULL(t.vch_kzorderno, '') = '' THEN 0 ELSE o.num_num * o.num_price + o.num_price_add END), 0)
  FROM selrofen_kz_table t JOIN selrofen_kz_orderdish o ON o.ch_billno = t.ch_billno
  WHERE t.ch_state = '1' AND CONVERT(varchar(10), t.dt_operdate, 120) = @today
SELECT @all = ISNULL(SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE o.num_num * o.num_price + o.num_price_add END), 0)
  FROM selrofen_kz_table t JOIN selrofen_kz_orderdish o ON o.ch_billno = t.ch_billno
  WHERE t.ch_state IN ('0', '1') AND CONVERT(varchar(10), t.dt_operdate, 120) = @today
SELECT @orders = COUNT(*), @people = ISNULL(SUM(int_person), 0) FROM selrofen_kz_table WHERE ch_state = '1' AND CONVERT(varchar(10), dt_operdate, 120) = @today
SELECT @used = COUNT(*) FROM selrofen_kz_table WHERE ch_state IN ('0', '1') AND CONVERT(varchar(10), dt_operdate, 120) = @today
SELECT @open = COUNT(*) FROM selrofen_kz_table WHERE ch_state = '0'
SELECT @tables = COUNT(*) FROM selrofen_bt_table
SELECT CAST(@ori AS decimal(18,2)) AS OriMoney, CAST(@amount AS decimal(18,2)) AS Amount, CAST(@kz AS decimal(18,2)) AS KzMoney, @orders AS OrderCount,
  CAST(CASE WHEN @tables = 0 THEN 0 ELSE @used * 1.0 / @tables END AS decimal(18,2)) AS TableRate, @people AS Attendance,
  CAST(CASE WHEN @people = 0 THEN 0 ELSE @amount / @people END AS decimal(18,2)) AS PerPrice,
  CAST(CASE WHEN @orders = 0 THEN 0 ELSE @amount / @orders END AS decimal(18,2)) AS AvePrice,
  @used AS ToDayTableCount, @open AS NowTableCount, CAST(@all AS decimal(18,2)) AS fToDayConsumeAmount, '1' AS fDateType,
  @today + ' 00:00:00' AS fStartTime, CONVERT(varchar(19), GETDATE(), 120) AS fEndTime
RETURN 0
