-- Stand-in for the POS's SQL Server: MT_Get_Table_Inf, the tables (code, name) for the handheld terminal.
CREATE PROCEDURE MT_Get_Table_Inf @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT ch_tableno AS cCode, vch_tablename AS cName FROM selrofen_bt_table ORDER BY ch_tableno
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no tables' END
RETURN 0
