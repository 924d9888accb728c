-- Stand-in for the POS's SQL Server: pr_wxsf_member_card_type, the store's member card types.
CREATE PROCEDURE pr_wxsf_member_card_type
AS
SELECT ch_typeno AS card_type, vch_typename AS type_name FROM t_m_member_type ORDER BY ch_typeno
RETURN 0
