-- Stand-in for the POS's SQL Server: pr_wxsf_member_change_pwd, sets a card's password when the old one matches (none set: empty).
CREATE PROCEDURE pr_wxsf_member_change_pwd @card_id varchar(20), @old_pwd varchar(20), @new_pwd varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id)
BEGIN
  SELECT '0' AS retcode, '无此会员' AS msg
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id AND ISNULL(vch_password, '') = ISNULL(@old_pwd, ''))
BEGIN
  SELECT '0' AS retcode, '密码错误' AS msg
  RETURN 0
END
UPDATE t_m_member SET vch_password = @new_pwd WHERE vch_memberno = @card_id
SELECT '1' AS retcode, '' AS msg
RETURN 0
