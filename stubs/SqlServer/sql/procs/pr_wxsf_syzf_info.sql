-- Stand-in for the POS's SQL Server: pr_wxsf_syzf_info, the cooking methods of a dish (all dishes when none is named), one row per method.
CREATE PROCEDURE pr_wxsf_syzf_info @as_opera_ch varchar(20)
AS
SELECT (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AS ch_branchno, d.ch_dishno, d.vch_dishname, '1' AS ch_type, m.ch_typeno,
  ISNULL(t.vch_typename, '') AS ch_typename, m.ch_no AS ch_memono, m.vch_print_memo AS vch_memo, ISNULL(m.num_price, 0) AS num_price
  FROM selrofen_cp_dish_memo dm JOIN selrofen_bt_dish d ON d.ch_dishno = dm.ch_dishno JOIN selrofen_cp_memo m ON m.ch_no = dm.ch_no
  LEFT JOIN selrofen_cp_memo_type t ON t.ch_typeno = m.ch_typeno
  WHERE ISNULL(@as_opera_ch, '') = '' OR dm.ch_dishno = @as_opera_ch
  ORDER BY d.ch_dishno, m.ch_no
RETURN 0
