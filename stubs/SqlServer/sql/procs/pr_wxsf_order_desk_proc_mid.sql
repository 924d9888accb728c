-- Stand-in for the POS's SQL Server: pr_wxsf_order_desk_proc_mid, books the staged booking: the table (when named) must exist and
-- be free of other bookings that day; first column 'N' and why when refused.
CREATE PROCEDURE pr_wxsf_order_desk_proc_mid @orderno varchar(30)
AS
DECLARE @tableno varchar(10)
DECLARE @dishdate datetime
SELECT @tableno = ISNULL(tableno, ''), @dishdate = dishdate FROM wxsf_order_desk_mid WHERE orderno = @orderno
IF @tableno IS NULL
BEGIN
  SELECT 'N' AS result, '预订单[' + @orderno + ']不存在' AS return_message
  RETURN 0
END
IF EXISTS (SELECT 1 FROM wxsf_order_desk WHERE orderno = @orderno)
BEGIN
  SELECT 'N' AS result, '预订单[' + @orderno + ']已预订' AS return_message
  RETURN 0
END
IF @tableno <> '' AND NOT EXISTS (SELECT 1 FROM selrofen_bt_table WHERE ch_tableno = @tableno)
BEGIN
  SELECT 'N' AS result, '桌台[' + @tableno + ']不存在' AS return_message
  RETURN 0
END
IF @tableno <> '' AND EXISTS (SELECT 1 FROM wxsf_order_desk WHERE tableno = @tableno AND state <> '2'
  AND CONVERT(varchar(10), dishdate, 120) = CONVERT(varchar(10), @dishdate, 120))
BEGIN
  SELECT 'N' AS result, '桌台[' + @tableno + ']当天已被预订' AS return_message
  RETURN 0
END
INSERT INTO wxsf_order_desk SELECT * FROM wxsf_order_desk_mid WHERE orderno = @orderno
SELECT 'Y' AS result, '预订成功' AS return_message
RETURN 0
