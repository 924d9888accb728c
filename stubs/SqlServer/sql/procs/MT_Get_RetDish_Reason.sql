-- Stand-in for the POS's SQL Server: MT_Get_RetDish_Reason, the reasons for returning a dish (code, name) for the handheld terminal.
CREATE PROCEDURE MT_Get_RetDish_Reason @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT int_flowID AS cCode, vch_reason AS cName FROM selrofen_bt_reason WHERE vch_type = '退菜' ORDER BY int_flowID
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no reasons' END
RETURN 0
