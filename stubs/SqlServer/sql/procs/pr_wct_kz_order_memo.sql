-- Stand-in for the POS's SQL Server: pr_wct_kz_order_memo, the cooking notes of a bill's dish lines (int_id).
CREATE PROCEDURE pr_wct_kz_order_memo @billno varchar(20), @tableno varchar(10)
AS
SELECT ch_billno, @tableno AS ch_tableno, int_id, ch_no AS memo_no, vch_print_memo AS memo_name, num_num AS memo_num, num_price AS memo_price
FROM selrofen_kz_orderdish_memo WHERE ch_billno = @billno ORDER BY int_id
RETURN 0
