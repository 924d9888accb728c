-- Stand-in for the POS's SQL Server: f_save_clear_point_calc_type, the points the dishes of one series (area flag 3) or dish type (5)
-- paid under a pay number earn: num_calc points for each whole num_amount of their takings (present dishes left out).
CREATE FUNCTION f_save_clear_point_calc_type(@ch_payno varchar(15), @ch_type varchar(2), @num_amount decimal(18,2), @num_calc int,
  @ch_spec_calc varchar(1), @ch_calc_type varchar(1), @ch_area_flag varchar(1))
RETURNS decimal(18,2)
AS
BEGIN
  RETURN CASE WHEN @num_amount > 0 THEN CAST(COALESCE((SELECT SUM(((o.num_num - o.num_back) * o.num_price + o.num_price_add) * o.int_discount / 100.0)
      FROM selrofen_u_tmp_orderdish o JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
      WHERE o.ch_payno = @ch_payno AND o.ch_presentflag = 'N'
        AND CASE WHEN @ch_area_flag = '3' THEN d.ch_seriesno ELSE d.ch_typeno END = @ch_type), 0) / @num_amount AS int) * @num_calc ELSE 0 END
END
