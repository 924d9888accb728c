-- Stand-in for the POS's SQL Server: pr_wxsf_member_bind, binds a WeChat open id to the card whose mobile matches.
CREATE PROCEDURE pr_wxsf_member_bind @card_id varchar(20), @mobile varchar(30), @openid varchar(50)
AS
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id AND vch_handtel = @mobile)
BEGIN
  SELECT '0' AS retcode, '无此会员' AS msg
  RETURN 0
END
UPDATE t_m_member SET vch_openid = @openid WHERE vch_memberno = @card_id
SELECT '1' AS retcode, '' AS msg
RETURN 0
