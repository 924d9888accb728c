-- Stand-in for the POS's SQL Server: MT_Get_Shop_Info, the shop's name and phone for the handheld terminal.
CREATE PROCEDURE MT_Get_Shop_Info @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT vch_company AS cCompName, vch_tel AS cPhone FROM selrofen_sys_company
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no company' END
RETURN 0
