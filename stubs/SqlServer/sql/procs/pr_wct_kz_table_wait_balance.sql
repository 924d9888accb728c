-- Stand-in for the POS's SQL Server: pr_wct_kz_table_wait_balance, whether the table's bill is open to settle.
CREATE PROCEDURE pr_wct_kz_table_wait_balance @billno varchar(15), @tableno varchar(10)
AS
IF NOT EXISTS (SELECT 1 FROM selrofen_kz_table WHERE ch_billno = @billno AND ch_state = '0')
BEGIN
  SELECT 'N' AS issuccess, '账单[' + @billno + ']不是待结账' AS ret_message
  RETURN 0
END
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
