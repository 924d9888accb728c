-- Stand-in for the POS's SQL Server: pr_wct_kz_days_sum, one day's settled bills: count, guests and takings (date yyyy-MM-dd, empty for today).
CREATE PROCEDURE pr_wct_kz_days_sum @date varchar(10)
AS
IF ISNULL(@date, '') = ''
  SET @date = CONVERT(varchar(10), GETDATE(), 120)
SELECT @date AS fDate, COUNT(*) AS fOrderCount, ISNULL(SUM(t.int_person), 0) AS fPeopleCount,
  CAST(ISNULL(SUM((SELECT SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE o.num_num * o.num_price + o.num_price_add END)
    FROM selrofen_kz_orderdish o WHERE o.ch_billno = t.ch_billno)), 0) AS decimal(18,2)) AS fMoney
FROM selrofen_kz_table t WHERE t.ch_state = '1' AND CONVERT(varchar(10), t.dt_operdate, 120) = @date
RETURN 0
