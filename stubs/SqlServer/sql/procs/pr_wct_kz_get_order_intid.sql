-- Stand-in for the POS's SQL Server: pr_wct_kz_get_order_intid, the next dish line id of a bill.
CREATE PROCEDURE pr_wct_kz_get_order_intid @billno varchar(15), @tableno varchar(10)
AS
SELECT 'Y' AS issuccess, '' AS ret_message, ISNULL(MAX(int_id), 0) + 1 AS ret_value FROM selrofen_kz_orderdish WHERE ch_billno = @billno
RETURN 0
