-- Stand-in for the POS's SQL Server: MT_Get_Disc_Plan, the discount plans (code, name) for the handheld terminal.
CREATE PROCEDURE MT_Get_Disc_Plan @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT ch_projectno AS cCode, vch_projectname AS cName FROM selrofen_bt_project ORDER BY ch_projectno
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no plans' END
RETURN 0
