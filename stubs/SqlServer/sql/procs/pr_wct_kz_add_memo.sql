-- Stand-in for the POS's SQL Server: pr_wct_kz_add_memo, writes one cooking note of an online dish line (int_id 0: the order's remark).
CREATE PROCEDURE pr_wct_kz_add_memo @billno varchar(15), @int_id int, @no varchar(3), @print_memo nvarchar(50), @num decimal(18,2), @price decimal(18,2)
AS
INSERT INTO selrofen_kz_orderdish_memo (ch_billno, int_id, ch_no, vch_print_memo, num_num, num_price) VALUES (@billno, @int_id, @no, @print_memo, @num, @price)
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
