-- Stand-in for the POS's SQL Server: pr_wxsf_member_save, a scan-order top-up: recorded in wxsf_member_save_list and added to the card's
-- account (amt to the balance, receipt_amt to its paid-in part). The card must be in use and the password its own (none set: empty).
CREATE PROCEDURE pr_wxsf_member_save @flow_no varchar(30), @card_id varchar(20), @openid varchar(50), @oper_type varchar(1), @oper_date varchar(20),
  @amt decimal(18,2), @wx_flow_no varchar(50), @branch_no varchar(10), @receipt_amt decimal(18,2), @card_pwd varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id AND ch_state = '1')
BEGIN
  SELECT '0' AS retcode, '无此会员' AS msg
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id AND ISNULL(vch_password, '') = ISNULL(@card_pwd, ''))
BEGIN
  SELECT '0' AS retcode, '密码错误' AS msg
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM t_m_curamount WHERE vch_memberno = @card_id)
  INSERT INTO t_m_curamount (vch_memberno, num_amount, num_real_amount, num_point) VALUES (@card_id, 0, 0, 0)
INSERT INTO wxsf_member_save_list (flow_no, card_id, openid, oper_type, oper_date, amt, is_proc, wx_flow_no, branch_no, receipt_amt)
  VALUES (@flow_no, @card_id, @openid, @oper_type, ISNULL(@oper_date, GETDATE()), @amt, '1', @wx_flow_no, @branch_no, @receipt_amt)
UPDATE t_m_curamount SET num_amount = num_amount + @amt, num_real_amount = num_real_amount + @receipt_amt WHERE vch_memberno = @card_id
SELECT '1' AS retcode, '' AS msg
RETURN 0
