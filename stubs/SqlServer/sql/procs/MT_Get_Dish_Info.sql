-- Stand-in for the POS's SQL Server: MT_Get_Dish_Info, the dishes on sale (5-character code, series, name, spell code, unit, price, flags) for the handheld terminal.
CREATE PROCEDURE MT_Get_Dish_Info @sBase varchar(1), @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT RIGHT(d.ch_dishno, 5) AS cCode, d.ch_seriesno AS cSortCode, d.vch_dishname AS cName, d.vch_spell AS cCodeIndex, u.vch_unitname AS cUnit, d.num_price1 AS fPrice,
  CASE WHEN d.ch_suitflag = 'Y' THEN 1 ELSE 0 END AS bGroupFlag, CASE WHEN d.ch_curflag = 'Y' THEN 1 ELSE 0 END AS bNowPriceFlag, 0 AS bRecommendFlag,
  CASE WHEN EXISTS (SELECT 1 FROM selrofen_bt_dish_spec s WHERE s.ch_dishno = d.ch_dishno) THEN 1 ELSE 0 END AS bSpecFlag,
  CASE WHEN d.ch_editnumflag = 'Y' THEN 1 ELSE 0 END AS bDbUnit
FROM selrofen_bt_dish d LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
WHERE ISNULL(d.ch_stopflag, 'N') <> 'Y' ORDER BY d.ch_dishno
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no dishes' END
RETURN 0
