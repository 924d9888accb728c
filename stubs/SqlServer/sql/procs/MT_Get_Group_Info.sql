-- Stand-in for the POS's SQL Server: MT_Get_Group_Info, the set-meal groups (set, group, dish, spec, add-on price, quantity, default) for the handheld terminal.
CREATE PROCEDURE MT_Get_Group_Info @sBase varchar(1), @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT RIGHT(ch_suitno, 5) AS cGroupCode, int_suititem AS cGroupNo, RIGHT(ch_dishno, 5) AS cDishCode, vch_spec AS cStrSpec, num_price_add AS fAddPrice, num_num AS fDishQty,
  CASE WHEN ch_default = 'Y' THEN 1 ELSE 0 END AS fDefGroup
FROM selrofen_bt_dish_suit ORDER BY ch_suitno, int_suititem, int_flowID
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no groups' END
RETURN 0
