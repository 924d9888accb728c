-- Stand-in for the POS's SQL Server: pr_wxsf_member_unbind, removes the open id from the card it is bound to.
CREATE PROCEDURE pr_wxsf_member_unbind @card_id varchar(20), @openid varchar(50), @mobile varchar(30)
AS
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id AND vch_openid = @openid)
BEGIN
  SELECT '0' AS retcode, '无此会员' AS msg
  RETURN 0
END
UPDATE t_m_member SET vch_openid = '' WHERE vch_memberno = @card_id
SELECT '1' AS retcode, '' AS msg
RETURN 0
