-- Stand-in for the POS's SQL Server: pr_wct_kz_checkout, settles a bill with the KZ payment: the paid amount must cover the dishes and the service fee.
CREATE PROCEDURE pr_wct_kz_checkout @billno varchar(15), @payno varchar(15), @tableno varchar(10), @paytype varchar(1), @amount decimal(18,2),
  @servicefee decimal(18,2), @lowamount decimal(18,2), @discount int, @memberno varchar(20), @paynum varchar(40), @cardno varchar(40), @password varchar(40),
  @paylist nvarchar(4000), @freeamount decimal(18,2), @roundamount decimal(18,2), @person int, @tipamount decimal(18,2), @ticketno varchar(40),
  @ticketamount decimal(18,2), @kzorderno varchar(40), @takefoodcode varchar(20), @ch_resv varchar(1), @otheramount decimal(18,2), @paysource varchar(10),
  @operid varchar(20), @remark nvarchar(200), @eatmodel varchar(10), @extra nvarchar(200)
AS
DECLARE @due decimal(18,2)
IF NOT EXISTS (SELECT 1 FROM selrofen_kz_table WHERE ch_billno = @billno AND ch_state = '0')
BEGIN
  SELECT 'N' AS issuccess, '账单[' + @billno + ']不是待结账' AS ret_message
  RETURN 0
END
SELECT @due = ISNULL(SUM(CASE WHEN ch_presentflag = 'Y' THEN 0 ELSE num_num * num_price + num_price_add END), 0) + @servicefee
  FROM selrofen_kz_orderdish WHERE ch_billno = @billno
IF CAST(@amount AS decimal(18,2)) < CAST(@due AS decimal(18,2))
BEGIN
  SELECT 'N' AS issuccess, '支付金额不足' AS ret_message
  RETURN 0
END
UPDATE selrofen_kz_table SET ch_state = '1', ch_payno = @payno, num_service = @servicefee, int_person = @person, vch_kzorderno = @kzorderno,
  vch_memo = ISNULL(@remark, '') WHERE ch_billno = @billno
SELECT 'Y' AS issuccess, '' AS ret_message, @payno AS ret_value
RETURN 0
