-- Stand-in for the POS's SQL Server: pr_table_balance, settles a table's open bill in full with one pay mode (memo: the voucher).
CREATE PROCEDURE pr_table_balance @ch_tableno varchar(4), @vch_operID varchar(10), @vch_memberno varchar(20), @ch_paymodeno varchar(2),
  @vch_memo varchar(100), @orderno varchar(30)
AS
DECLARE @ch_billno varchar(15)
DECLARE @ch_payno varchar(15)
SELECT @ch_billno = MAX(ch_billno) FROM selrofen_u_tmp_table WHERE ch_tableno = @ch_tableno AND ch_state = '1' AND ISNULL(ch_payno, '') = ''
IF @ch_billno IS NULL
BEGIN
  SELECT 'N' AS retcode, '桌台[' + @ch_tableno + ']未开台' AS msg
  RETURN 0
END
SET @ch_payno = 'P' + @ch_billno
INSERT INTO selrofen_u_checkout_detail (ch_payno, ch_billno, ch_paymodeno, num_realamount, vch_voucherno, vch_memberno, dt_operdate)
  SELECT @ch_payno, @ch_billno, @ch_paymodeno, SUM(num_cost), @vch_memo, @vch_memberno, GETDATE() FROM selrofen_u_tmp_table WHERE ch_billno = @ch_billno
UPDATE selrofen_u_tmp_orderdish SET ch_payno = @ch_payno WHERE ch_billno = @ch_billno
UPDATE selrofen_u_tmp_table SET ch_payno = @ch_payno, ch_state = '0' WHERE ch_billno = @ch_billno
UPDATE selrofen_bt_table SET ch_billno = NULL WHERE ch_billno = @ch_billno
SELECT 'Y' AS retcode, '桌台[' + @ch_tableno + ']结账成功' AS msg
RETURN 0
