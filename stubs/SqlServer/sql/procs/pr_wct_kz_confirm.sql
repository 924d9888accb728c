-- Stand-in for the POS's SQL Server: pr_wct_kz_confirm, sets an ordered bill's guests and KZ order number.
CREATE PROCEDURE pr_wct_kz_confirm @billno varchar(15), @person int, @kzorderno varchar(40)
AS
UPDATE selrofen_kz_table SET int_person = @person, vch_kzorderno = @kzorderno WHERE ch_billno = @billno
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
