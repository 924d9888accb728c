-- Stand-in for the POS's SQL Server: MT_Get_Dish_Spec, the dishes' specs with their prices (the first spec of a dish is its default).
CREATE PROCEDURE MT_Get_Dish_Spec @sBase varchar(1), @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT RIGHT(s.ch_dishno, 5) AS cDishCode, s.vch_spec AS cSpecCode, s.num_price1 AS fPrice,
  CASE WHEN s.vch_spec = (SELECT MIN(x.vch_spec) FROM selrofen_bt_dish_spec x WHERE x.ch_dishno = s.ch_dishno) THEN 1 ELSE 0 END AS fDefSpec
FROM selrofen_bt_dish_spec s ORDER BY s.ch_dishno, s.vch_spec
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no specs' END
RETURN 0
