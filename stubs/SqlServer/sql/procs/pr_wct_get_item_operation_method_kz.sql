-- Stand-in for the POS's SQL Server: pr_wct_get_item_operation_method_kz, each dish's cooking methods for the KZ upload.
CREATE PROCEDURE pr_wct_get_item_operation_method_kz
AS
SELECT dm.ch_dishno AS item_no, m.ch_no AS ch_memono, m.vch_print_memo AS vch_memo, m.num_price, m.ch_qtyflag AS qtyflag,
  m.ch_typeno AS ch_memotypeno, ISNULL(mt.vch_typename, '') AS ch_memotypename
FROM selrofen_cp_dish_memo dm JOIN selrofen_cp_memo m ON m.ch_no = dm.ch_no LEFT JOIN selrofen_cp_memo_type mt ON mt.ch_typeno = m.ch_typeno
ORDER BY dm.ch_dishno, m.ch_no
RETURN 0
