-- Stand-in for the POS's SQL Server: pr_wxsf_member_point_detail, a card's point entries, newest first.
CREATE PROCEDURE pr_wxsf_member_point_detail @card_id varchar(20)
AS
SELECT p.vch_memberno AS card_id, m.vch_cardno AS card_no, CONVERT(varchar(19), p.dt_operdate, 120) AS ope_date, p.vch_flowno AS flow_no,
  CAST(p.num_consum AS varchar(20)) AS consum_amt, CAST(p.num_point AS varchar(20)) AS acc_num, p.vch_memo AS oper_des
  FROM t_m_point p LEFT JOIN t_m_member m ON m.vch_memberno = p.vch_memberno WHERE p.vch_memberno = @card_id ORDER BY p.dt_operdate DESC, p.int_flowID DESC
RETURN 0
