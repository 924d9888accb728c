-- Stand-in for the POS's SQL Server: pr_wxsf_member_update, changes a card's name, mobile, sex and birthday (those given).
CREATE PROCEDURE pr_wxsf_member_update @card_id varchar(20), @name nvarchar(50), @mobile varchar(30), @sex varchar(1), @birthday varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM t_m_member WHERE vch_memberno = @card_id)
BEGIN
  SELECT '0' AS retcode, '无此会员' AS msg
  RETURN 0
END
UPDATE t_m_member SET vch_member = ISNULL(@name, vch_member), vch_handtel = ISNULL(@mobile, vch_handtel), vch_sex = ISNULL(@sex, vch_sex),
  dt_birthday = ISNULL(@birthday, dt_birthday) WHERE vch_memberno = @card_id
SELECT '1' AS retcode, '' AS msg
RETURN 0
