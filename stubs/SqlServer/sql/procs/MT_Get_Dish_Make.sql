-- Stand-in for the POS's SQL Server: MT_Get_Dish_Make, the cooking memos each dish offers, with their prices.
CREATE PROCEDURE MT_Get_Dish_Make @sBase varchar(1), @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT RIGHT(d.ch_dishno, 5) AS cDishCode, d.ch_no AS cMakeCode, m.num_price AS fPrice
FROM selrofen_cp_dish_memo d JOIN selrofen_cp_memo m ON m.ch_no = d.ch_no ORDER BY d.ch_dishno, d.ch_no
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no dish memos' END
RETURN 0
