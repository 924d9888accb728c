-- Stand-in for the POS's SQL Server: MT_Get_Make_Index, the cooking memos by their memo type for the handheld terminal's search.
CREATE PROCEDURE MT_Get_Make_Index @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT ch_typeno AS cIndexCode, ch_no AS cMakeCode FROM selrofen_cp_memo ORDER BY ch_typeno, ch_no
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no memos' END
RETURN 0
