-- Stand-in for the POS's SQL Server: pr_mobile_dishwarn_del, ends a dish's sold-out setting (the dish by its number or the terminal's 5-character code).
CREATE PROCEDURE pr_mobile_dishwarn_del @ch_dishno varchar(7), @vch_spec varchar(50), @vch_operID varchar(10)
AS
SELECT @ch_dishno = ch_dishno FROM selrofen_bt_dish WHERE RIGHT(ch_dishno, 5) = RIGHT(@ch_dishno, 5)
IF NOT EXISTS (SELECT 1 FROM selrofen_u_dish_warn WHERE ch_dishno = @ch_dishno AND vch_spec = ISNULL(@vch_spec, '') AND ch_state = '1')
BEGIN
  SELECT 'N' AS retcode, '菜品[' + @ch_dishno + ']未沽清' AS msg
  RETURN 0
END
UPDATE selrofen_u_dish_warn SET ch_state = '0', vch_operID = @vch_operID, dt_up = GETDATE()
  WHERE ch_dishno = @ch_dishno AND vch_spec = ISNULL(@vch_spec, '') AND ch_state = '1'
SELECT 'Y' AS retcode, '' AS msg
RETURN 0
