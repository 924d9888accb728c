-- Stand-in for the POS's SQL Server: pr_wxsf_member_query, the store members with this card number or this mobile, with their card type.
CREATE PROCEDURE pr_wxsf_member_query @card_id varchar(20), @mobile varchar(30)
AS
SELECT m.vch_memberno AS card_id, m.ch_typeno AS card_type, t.vch_typename AS type_name, m.vch_member AS name, m.vch_handtel AS mobile,
  m.vch_openid AS openid, m.vch_sex AS sex, CONVERT(varchar(10), m.dt_birthday, 120) AS birthday
  FROM t_m_member m LEFT JOIN t_m_member_type t ON t.ch_typeno = m.ch_typeno
  WHERE m.vch_memberno = @card_id OR m.vch_handtel = @mobile ORDER BY m.vch_memberno
RETURN 0
