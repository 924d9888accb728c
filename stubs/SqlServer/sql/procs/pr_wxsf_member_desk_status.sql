-- Stand-in for the POS's SQL Server: pr_wxsf_member_desk_status, a table and its open bill (state 1 open, 0 free).
CREATE PROCEDURE pr_wxsf_member_desk_status @tableNo varchar(10), @ch_branchno varchar(10)
AS
SELECT '1' AS retcode, '' AS msg, @ch_branchno AS ch_branchno, u.ch_billno, t.ch_tableno, t.vch_tablename,
  CASE WHEN u.ch_billno IS NULL THEN '0' ELSE '1' END AS ch_state, CASE WHEN u.ch_billno IS NULL THEN '0' ELSE '1' END AS state,
  CONVERT(varchar(19), u.dt_operdate, 120) AS open_date
  FROM selrofen_bt_table t LEFT JOIN selrofen_u_tmp_table u ON u.ch_tableno = t.ch_tableno AND u.ch_state = '1'
  WHERE t.ch_tableno = @tableNo
RETURN 0
