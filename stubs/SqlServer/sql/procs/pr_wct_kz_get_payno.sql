-- Stand-in for the POS's SQL Server: pr_wct_kz_get_payno, the next pay number.
CREATE PROCEDURE pr_wct_kz_get_payno @type varchar(1)
AS
SELECT 'Y' AS issuccess, '' AS ret_message,
  'P' + RIGHT('0000000000' + CAST((SELECT COUNT(*) + 1 FROM selrofen_kz_table WHERE ISNULL(ch_payno, '') <> '') AS varchar(10)), 10) AS ret_value
RETURN 0
