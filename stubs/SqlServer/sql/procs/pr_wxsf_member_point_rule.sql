-- Stand-in for the POS's SQL Server: pr_wxsf_member_point_rule(member), a chain member's card and its type's point rule at head office.
CREATE PROCEDURE pr_wxsf_member_point_rule @vch_memberno varchar(20)
AS
SELECT m.vch_memberno, m.vch_cardno, t.ch_typeno, t.ch_area_flag, t.ch_calc_type, c.ch_spec_calc, COALESCE(c.num_amount, 0) AS num_amount,
  COALESCE(c.int_calc_time, 0) AS int_calc_time, COALESCE(c.int_calc, 0) AS int_calc, c.ch_calc
FROM t_hq_m_member m JOIN t_hq_m_member_type t ON t.ch_typeno = m.ch_typeno JOIN t_hq_m_member_calc c ON c.ch_typeno = m.ch_typeno
WHERE m.vch_memberno = @vch_memberno
RETURN 0
