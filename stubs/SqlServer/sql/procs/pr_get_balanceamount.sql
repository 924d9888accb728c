-- Stand-in for the POS's SQL Server: pr_get_balanceamount, the amount due on a table's open bill (its discounts are already in num_cost).
CREATE PROCEDURE pr_get_balanceamount @ch_tableno varchar(4), @ch_discounts_type varchar(10), @vch_operID varchar(10)
AS
DECLARE @ch_billno varchar(15)
SELECT @ch_billno = MAX(ch_billno) FROM selrofen_u_tmp_table WHERE ch_tableno = @ch_tableno AND ch_state = '1' AND ISNULL(ch_payno, '') = ''
IF @ch_billno IS NULL
BEGIN
  SELECT 'N' AS retcode, '桌台[' + @ch_tableno + ']未开台' AS msg, 0 AS receivable
  RETURN 0
END
SELECT 'Y' AS retcode, '' AS msg, SUM(num_cost) AS receivable FROM selrofen_u_tmp_table WHERE ch_billno = @ch_billno
RETURN 0
