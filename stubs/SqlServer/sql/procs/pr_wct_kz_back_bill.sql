-- Stand-in for the POS's SQL Server: pr_wct_kz_back_bill, refunds the settled bill of a KZ order (state 3).
CREATE PROCEDURE pr_wct_kz_back_bill @kzorderno varchar(40), @remark nvarchar(100)
AS
IF NOT EXISTS (SELECT 1 FROM selrofen_kz_table WHERE vch_kzorderno = @kzorderno AND ch_state = '1')
BEGIN
  SELECT 'N' AS issuccess, '订单[' + @kzorderno + ']没有已结账的账单' AS ret_message
  RETURN 0
END
UPDATE selrofen_kz_table SET ch_state = '3', vch_memo = ISNULL(@remark, '') WHERE vch_kzorderno = @kzorderno AND ch_state = '1'
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
