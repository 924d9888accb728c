-- Stand-in for the POS's SQL Server: pr_wxsf_member_reg, registers a store member (card type given, else the first) with an empty account;
-- a card number or mobile already on file is refused.
CREATE PROCEDURE pr_wxsf_member_reg @card_id varchar(20), @card_type varchar(2), @name nvarchar(50), @mobile varchar(30), @openid varchar(50),
  @sex varchar(1), @birthday varchar(20)
AS
IF EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id OR vch_handtel = @mobile)
BEGIN
  SELECT '0' AS retcode, '会员已存在' AS msg
  RETURN 0
END
INSERT INTO t_m_member (vch_memberno, vch_member, ch_typeno, vch_cardno, vch_handtel, vch_openid, vch_sex, dt_birthday, ch_state)
  VALUES (@card_id, @name, ISNULL(@card_type, (SELECT MIN(ch_typeno) FROM t_m_member_type)), @card_id, @mobile, @openid, @sex, @birthday, '1')
INSERT INTO t_m_curamount (vch_memberno, num_amount, num_real_amount, num_point) VALUES (@card_id, 0, 0, 0)
SELECT '1' AS retcode, '' AS msg
RETURN 0
