-- Stand-in for the POS's SQL Server: f_save_clear_point_calc_mul(member, points), the points times the member type's multiple at head office.
CREATE FUNCTION f_save_clear_point_calc_mul(@vch_memberno varchar(20), @clear_point decimal(18,2))
RETURNS decimal(18,2)
AS
BEGIN
  RETURN @clear_point * COALESCE((SELECT t.num_point_mul FROM t_hq_m_member m JOIN t_hq_m_member_type t ON t.ch_typeno = m.ch_typeno
    WHERE m.vch_memberno = @vch_memberno), 1)
END
