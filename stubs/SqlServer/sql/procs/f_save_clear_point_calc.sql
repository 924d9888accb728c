-- Stand-in for the POS's SQL Server: f_save_clear_point_calc, the points a settled bill earns by an amount rule: int_calc points
-- for each whole num_amount of the bill's cost (calc type 1) or of what was paid under the pay number (2), added to clear_point.
CREATE FUNCTION f_save_clear_point_calc(@clear_point decimal(18,2), @ch_tableno varchar(4), @ch_billno varchar(15), @ch_payno varchar(15),
  @vch_memberno varchar(20), @ch_typeno varchar(2), @ch_area_flag varchar(1), @ch_calc_type varchar(1), @num_amount decimal(18,2),
  @int_calc_time int, @int_calc int, @ch_spec_calc varchar(1))
RETURNS decimal(18,2)
AS
BEGIN
  RETURN @clear_point + CASE WHEN @num_amount > 0 THEN CAST(CASE WHEN @ch_calc_type = '2'
      THEN COALESCE((SELECT SUM(num_realamount) FROM selrofen_u_checkout_detail WHERE ch_payno = @ch_payno), 0)
      ELSE COALESCE((SELECT SUM(num_cost) FROM selrofen_u_tmp_table WHERE ch_billno = @ch_billno), 0) END / @num_amount AS int) * @int_calc ELSE 0 END
END
