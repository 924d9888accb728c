-- Stand-in for the POS's SQL Server: pr_wxsf_order_desk_proc_mid, takes a kept table booking in (is_proc 1) when its table, if it
-- names one, is a table of the shop and no other booking taken in holds it for the same day; answers result 'Y'/'N' and why.
CREATE PROCEDURE pr_wxsf_order_desk_proc_mid @orderno varchar(30)
AS
DECLARE @tableno varchar(10)
DECLARE @dishdate datetime
IF NOT EXISTS (SELECT 1 FROM wxsf_order_desk WHERE orderno = @orderno)
BEGIN
  SELECT 'N' AS result, '预订单[' + @orderno + ']不存在' AS return_message
  RETURN 0
END
SELECT @tableno = ISNULL(tableno, ''), @dishdate = dishdate FROM wxsf_order_desk WHERE orderno = @orderno
IF @tableno <> '' AND NOT EXISTS (SELECT 1 FROM selrofen_bt_table WHERE ch_tableno = @tableno)
BEGIN
  SELECT 'N' AS result, '桌台[' + @tableno + ']不存在' AS return_message
  RETURN 0
END
IF @tableno <> '' AND EXISTS (SELECT 1 FROM wxsf_order_desk WHERE tableno = @tableno AND is_proc = '1' AND orderno <> @orderno
  AND CONVERT(varchar(10), dishdate, 120) = CONVERT(varchar(10), @dishdate, 120))
BEGIN
  SELECT 'N' AS result, '桌台[' + @tableno + ']当天已被预订' AS return_message
  RETURN 0
END
UPDATE wxsf_order_desk SET is_proc = '1' WHERE orderno = @orderno
SELECT 'Y' AS result, '预订成功' AS return_message
RETURN 0
