-- Stand-in for the POS's SQL Server: pr_wct_kz_delete_bill, cancels the open bill of a KZ order (state 2); a settled one cannot be cancelled.
CREATE PROCEDURE pr_wct_kz_delete_bill @kzorderno varchar(40), @newkzorderno varchar(40), @remark nvarchar(100)
AS
IF NOT EXISTS (SELECT 1 FROM selrofen_kz_table WHERE vch_kzorderno = @kzorderno)
BEGIN
  SELECT 'N' AS issuccess, '订单[' + @kzorderno + ']不存在' AS ret_message
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM selrofen_kz_table WHERE vch_kzorderno = @kzorderno AND ch_state = '0')
BEGIN
  SELECT 'N' AS issuccess, '订单[' + @kzorderno + ']已结账' AS ret_message
  RETURN 0
END
UPDATE selrofen_kz_table SET ch_state = '2', vch_memo = ISNULL(@remark, '') WHERE vch_kzorderno = @kzorderno AND ch_state = '0'
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
