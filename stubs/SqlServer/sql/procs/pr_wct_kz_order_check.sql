-- Stand-in for the POS's SQL Server: pr_wct_kz_order_check, whether a KZ order may add to the table's open bill (not when it holds another KZ order).
CREATE PROCEDURE pr_wct_kz_order_check @billno varchar(15), @tableno varchar(10), @kzorderno varchar(40)
AS
IF EXISTS (SELECT 1 FROM selrofen_kz_table WHERE ch_billno = @billno AND ISNULL(vch_kzorderno, '') <> '' AND vch_kzorderno <> @kzorderno)
BEGIN
  SELECT 'N' AS issuccess, '桌台[' + @tableno + ']已有其他订单' AS ret_message
  RETURN 0
END
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
