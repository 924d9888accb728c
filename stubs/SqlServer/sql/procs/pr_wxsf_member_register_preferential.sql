-- Stand-in for the POS's SQL Server: pr_wxsf_member_register_preferential, what a member's card type gives: its discount and the coupons
-- the member holds unused.
CREATE PROCEDURE pr_wxsf_member_register_preferential @memberno varchar(20)
AS
SELECT t.ch_typeno AS vip_typeno, t.vch_typename AS vip_typename, ISNULL(t.int_discount, 100) AS vip_discount,
  (SELECT ISNULL(SUM(k.num_ticket), 0) FROM t_m_member_ticket k WHERE k.vch_memberno = m.vch_memberno AND k.ch_flag = 'N') AS vip_sendticket_amt
  FROM t_m_member m JOIN t_m_member_type t ON t.ch_typeno = m.ch_typeno WHERE m.vch_memberno = @memberno
RETURN 0
