-- Stand-in for the POS's SQL Server: pr_wxsf_bill_qrcode_balance_soh, settles an open bill with the online payments that the caller wrote to wxsf_checkout_tmp_detail.
CREATE PROCEDURE pr_wxsf_bill_qrcode_balance_soh @ch_billno varchar(15), @ch_tableno varchar(4), @ch_branchno varchar(3), @orderno varchar(30),
  @vch_memberno varchar(20), @vch_cardno varchar(30)
AS
DECLARE @num_cost decimal(18,2)
DECLARE @num_pay decimal(18,2)
DECLARE @ch_payno varchar(15)
IF NOT EXISTS (SELECT 1 FROM selrofen_u_tmp_table WHERE ch_billno = @ch_billno)
BEGIN
  SELECT 'N' AS retcode, '单据[' + @ch_billno + ']不存在' AS msg
  RETURN 0
END
IF EXISTS (SELECT 1 FROM selrofen_u_tmp_table WHERE ch_billno = @ch_billno AND ISNULL(ch_payno, '') <> '')
BEGIN
  SELECT 'N' AS retcode, '单据[' + @ch_billno + ']已结账' AS msg
  RETURN 0
END
SELECT @num_cost = SUM(num_cost) FROM selrofen_u_tmp_table WHERE ch_billno = @ch_billno
SELECT @num_pay = ISNULL(SUM(num_pay), 0) FROM wxsf_checkout_tmp_detail WHERE ch_billno = @ch_billno
IF @num_pay < @num_cost
BEGIN
  SELECT 'N' AS retcode, '付款金额不足' AS msg
  RETURN 0
END
SET @ch_payno = 'P' + @ch_billno
INSERT INTO selrofen_u_checkout_detail (ch_payno, ch_billno, ch_paymodeno, num_realamount, vch_voucherno, vch_memberno, dt_operdate)
  SELECT @ch_payno, ch_billno, ch_paymodeno, num_pay, online_payno, vch_memberno, GETDATE() FROM wxsf_checkout_tmp_detail WHERE ch_billno = @ch_billno
INSERT INTO selrofen_u_checkout_master (ch_payno, ch_billno, ch_tableno, int_person, num_cost, num_realamount, vch_operID, dt_operdate)
  SELECT @ch_payno, @ch_billno, @ch_tableno, ISNULL((SELECT int_person FROM selrofen_bt_table WHERE ch_tableno = @ch_tableno), 0), @num_cost, @num_pay, '', GETDATE()
DELETE FROM wxsf_checkout_tmp_detail WHERE ch_billno = @ch_billno
UPDATE selrofen_u_tmp_orderdish SET ch_payno = @ch_payno WHERE ch_billno = @ch_billno
UPDATE selrofen_u_tmp_table SET ch_payno = @ch_payno, ch_state = '0' WHERE ch_billno = @ch_billno
UPDATE selrofen_bt_table SET ch_billno = NULL WHERE ch_billno = @ch_billno
SELECT 'Y' AS retcode, '结账成功' AS msg, @ch_branchno AS ch_branchno, @ch_billno AS billno, @ch_tableno AS tableno, @ch_payno AS payno, @orderno AS orderno
RETURN 0
