-- Stand-in for the POS's SQL Server: MT_Get_Code_Index, the spell codes the handheld terminal searches dishes by.
CREATE PROCEDURE MT_Get_Code_Index @sBase varchar(1), @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT vch_spell AS cCodeIndex, RIGHT(ch_dishno, 5) AS cDishCode FROM selrofen_bt_dish WHERE ISNULL(ch_stopflag, 'N') <> 'Y' AND ISNULL(vch_spell, '') <> '' ORDER BY vch_spell
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no codes' END
RETURN 0
