-- Stand-in for the POS's SQL Server: pr_table_waitbalance(opertype, table, bill): 1 clears a table whose bills are settled,
-- 2 moves an open bill to another (free) table.
CREATE PROCEDURE pr_table_waitbalance @opertype varchar(10), @tableno varchar(10), @billno varchar(15)
AS
IF NOT EXISTS (SELECT 1 FROM selrofen_bt_table WHERE ch_tableno = @tableno)
BEGIN
  SELECT 'N' AS retcode, '桌台[' + @tableno + ']不存在' AS msg
  RETURN 0
END
IF @opertype = '1'
BEGIN
  IF dbo.f_get_opentable_billno(@tableno) <> ''
  BEGIN
    SELECT 'N' AS retcode, '桌台[' + @tableno + ']有未结账单' AS msg
    RETURN 0
  END
  UPDATE selrofen_bt_table SET state = '0', ch_billno = NULL WHERE ch_tableno = @tableno
  SELECT 'Y' AS retcode, '清台成功' AS msg
  RETURN 0
END
IF @opertype = '2'
BEGIN
  IF NOT EXISTS (SELECT 1 FROM selrofen_u_tmp_table WHERE ch_billno = @billno AND ch_state = '1' AND ISNULL(ch_payno, '') = '')
  BEGIN
    SELECT 'N' AS retcode, '账单[' + @billno + ']不是未结账单' AS msg
    RETURN 0
  END
  IF dbo.f_get_opentable_billno(@tableno) <> ''
  BEGIN
    SELECT 'N' AS retcode, '桌台[' + @tableno + ']已开台' AS msg
    RETURN 0
  END
  UPDATE selrofen_bt_table SET ch_billno = NULL WHERE ch_billno = @billno
  UPDATE selrofen_u_tmp_table SET ch_tableno = @tableno WHERE ch_billno = @billno
  UPDATE selrofen_u_tmp_orderdish SET ch_tableno = @tableno WHERE ch_billno = @billno
  UPDATE selrofen_bt_table SET ch_billno = @billno WHERE ch_tableno = @tableno
  SELECT 'Y' AS retcode, '换台成功' AS msg
  RETURN 0
END
SELECT 'N' AS retcode, '操作类型[' + ISNULL(@opertype, '') + ']无效' AS msg
RETURN 0
