-- Stand-in for the POS's SQL Server: pr_wct_kz_delete_bill_ml, clears a bill's rounding-off (the stand-in's bills keep none):
-- answers whether the bill is open, as pr_wct_kz_table_wait_balance does.
CREATE PROCEDURE pr_wct_kz_delete_bill_ml @billno varchar(15), @tableno varchar(10)
AS
EXEC pr_wct_kz_table_wait_balance @billno, @tableno
RETURN 0
