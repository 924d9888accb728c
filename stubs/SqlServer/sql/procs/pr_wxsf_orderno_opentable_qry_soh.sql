-- Stand-in for the POS's SQL Server: pr_wxsf_orderno_opentable_qry_soh(branch, order), whether a sent order has been taken onto a
-- bill (is_opentable 'Y' and the bill) or not yet ('N'); an unknown order answers retcode 'N'.
CREATE PROCEDURE pr_wxsf_orderno_opentable_qry_soh @branchno varchar(10), @orderno varchar(30)
AS
IF NOT EXISTS (SELECT 1 FROM wxsf_order_dish_mid WHERE orderno = @orderno)
BEGIN
  SELECT 'N' AS retcode, '订单[' + ISNULL(@orderno, '') + ']不存在' AS msg
  RETURN 0
END
SELECT 'Y' AS retcode, '' AS msg, tableno, orderno, CASE WHEN ISNULL(ch_billno, '') = '' THEN 'N' ELSE 'Y' END AS is_opentable,
  ISNULL(ch_billno, '') AS ch_billno_old
  FROM wxsf_order_dish_mid WHERE orderno = @orderno
RETURN 0
