-- Stand-in for the POS's SQL Server: pr_wct_kz_get_billno, the open bill of a table for a KZ order, opened when the table has none.
CREATE PROCEDURE pr_wct_kz_get_billno @tableno varchar(10), @dishpicture varchar(1), @changetable varchar(1), @ch_resv varchar(1), @extorderno varchar(40)
AS
DECLARE @billno varchar(15)
SELECT @billno = ch_billno FROM selrofen_kz_table WHERE ch_tableno = @tableno AND ch_state = '0'
IF ISNULL(@billno, '') = ''
BEGIN
  SET @billno = 'K' + RIGHT('0000000000' + CAST((SELECT COUNT(*) + 1 FROM selrofen_kz_table) AS varchar(10)), 10)
  INSERT INTO selrofen_kz_table (ch_billno, ch_tableno, int_person, ch_state, dt_operdate, vch_memo, vch_kzorderno, num_service)
    VALUES (@billno, @tableno, 0, '0', GETDATE(), '', '', 0)
END
SELECT 'Y' AS issuccess, '' AS ret_message, @billno AS ret_value
RETURN 0
