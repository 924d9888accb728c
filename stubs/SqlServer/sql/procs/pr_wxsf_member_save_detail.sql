-- Stand-in for the POS's SQL Server: pr_wxsf_member_save_detail, a card's top-ups, newest first.
CREATE PROCEDURE pr_wxsf_member_save_detail @card_id varchar(20)
AS
SELECT s.card_id, m.vch_cardno AS card_no, s.branch_no, CONVERT(varchar(19), s.oper_date, 120) AS ope_date, s.flow_no,
  CAST(s.amt AS varchar(20)) AS consum_amt
  FROM wxsf_member_save_list s LEFT JOIN t_m_member m ON m.vch_memberno = s.card_id WHERE s.card_id = @card_id ORDER BY s.oper_date DESC
RETURN 0
