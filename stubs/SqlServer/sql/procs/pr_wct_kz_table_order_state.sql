-- Stand-in for the POS's SQL Server: pr_wct_kz_table_order_state, the state of a table's bill for a KZ order (0 open, 1 settled).
CREATE PROCEDURE pr_wct_kz_table_order_state @tableno varchar(10), @kzorderno varchar(40)
AS
SELECT ch_tableno AS tableno, ch_billno AS billno, ISNULL(ch_payno, '') AS payno, ch_state FROM selrofen_kz_table
WHERE ch_tableno = @tableno AND vch_kzorderno = @kzorderno
RETURN 0
