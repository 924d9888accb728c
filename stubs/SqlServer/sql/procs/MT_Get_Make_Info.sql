-- Stand-in for the POS's SQL Server: MT_Get_Make_Info, the cooking memos (code, name, priced per quantity or not, price) for the handheld terminal.
CREATE PROCEDURE MT_Get_Make_Info @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT ch_no AS cCode, vch_print_memo AS cName, CASE WHEN ch_qtyflag = 'Y' THEN '1' ELSE '0' END AS iFunValue, num_price AS fPrice
FROM selrofen_cp_memo ORDER BY ch_no
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no memos' END
RETURN 0
