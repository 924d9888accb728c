-- Stand-in for the POS's SQL Server: pr_mobile_dishwarn_add, sets a dish's sold-out count for a period (the latest row per dish and spec counts);
-- the dish by its number or the terminal's 5-character code.
CREATE PROCEDURE pr_mobile_dishwarn_add @ch_dishno varchar(7), @vch_spec varchar(50), @num_warn decimal(18,2), @num_warn_inform decimal(18,2),
  @dt_operdate datetime, @dt_end datetime, @vch_operID varchar(10)
AS
SELECT @ch_dishno = ch_dishno FROM selrofen_bt_dish WHERE RIGHT(ch_dishno, 5) = RIGHT(@ch_dishno, 5)
IF NOT EXISTS (SELECT 1 FROM selrofen_bt_dish WHERE ch_dishno = @ch_dishno)
BEGIN
  SELECT 'N' AS retcode, '菜品[' + @ch_dishno + ']不存在' AS msg
  RETURN 0
END
INSERT INTO selrofen_u_dish_warn (ch_dishno, vch_spec, num_warn, num_sale, num_warn_inform, dt_operdate, dt_end, ch_state, vch_operID, dt_up)
  VALUES (@ch_dishno, ISNULL(@vch_spec, ''), @num_warn, 0, @num_warn_inform, @dt_operdate, @dt_end, '1', @vch_operID, GETDATE())
SELECT 'Y' AS retcode, '' AS msg
RETURN 0
