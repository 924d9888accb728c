-- Stand-in for the POS's SQL Server: MT_Get_Sort_Info, the dish series (code, name) for the handheld terminal.
CREATE PROCEDURE MT_Get_Sort_Info @sBase varchar(1), @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT ch_seriesno AS cSortCode, vch_seriesname AS cSortName FROM selrofen_bt_dish_series ORDER BY ch_seriesno
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no series' END
RETURN 0
