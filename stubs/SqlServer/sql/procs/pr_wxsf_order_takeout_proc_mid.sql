-- Stand-in for the POS's SQL Server: pr_wxsf_order_takeout_proc_mid, takes a kept takeout order in (is_proc 1) once it has dish lines
-- of known dishes; answers result 'Y'/'N' and why.
CREATE PROCEDURE pr_wxsf_order_takeout_proc_mid @orderno varchar(30)
AS
IF NOT EXISTS (SELECT 1 FROM wxsf_order_takeout WHERE orderno = @orderno)
BEGIN
  SELECT 'N' AS result, '外卖单[' + @orderno + ']不存在' AS return_message
  RETURN 0
END
IF EXISTS (SELECT 1 FROM wxsf_order_takeout WHERE orderno = @orderno AND is_proc = '1')
BEGIN
  SELECT 'N' AS result, '外卖单[' + @orderno + ']已接单' AS return_message
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM wxsf_order_detail WHERE orderno = @orderno)
BEGIN
  SELECT 'N' AS result, '订单没有菜品' AS return_message
  RETURN 0
END
IF EXISTS (SELECT 1 FROM wxsf_order_detail d WHERE d.orderno = @orderno AND NOT EXISTS (SELECT 1 FROM selrofen_bt_dish b WHERE b.ch_dishno = d.itemno))
BEGIN
  SELECT 'N' AS result, '品项[' + (SELECT MIN(d.itemno) FROM wxsf_order_detail d WHERE d.orderno = @orderno
    AND NOT EXISTS (SELECT 1 FROM selrofen_bt_dish b WHERE b.ch_dishno = d.itemno)) + ']不存在' AS return_message
  RETURN 0
END
UPDATE wxsf_order_takeout SET is_proc = '1' WHERE orderno = @orderno
SELECT 'Y' AS result, '接单成功' AS return_message
RETURN 0
