-- Stand-in for the POS's SQL Server: pr_balance_xj, cash settlement of a table: the cash taken must cover the amount due.
CREATE PROCEDURE pr_balance_xj @ch_tableno varchar(4), @vch_operID varchar(10), @num_amount decimal(18,2), @num_realamount decimal(18,2),
  @num_change decimal(18,2), @vch_memo varchar(100)
AS
DECLARE @num_cost decimal(18,2)
SELECT @num_cost = SUM(num_cost) FROM selrofen_u_tmp_table WHERE ch_tableno = @ch_tableno AND ch_state = '1' AND ISNULL(ch_payno, '') = ''
IF @num_cost IS NOT NULL AND @num_realamount - @num_change < @num_cost
BEGIN
  SELECT 'N' AS retcode, '实收金额不足' AS msg
  RETURN 0
END
EXEC pr_table_balance @ch_tableno, @vch_operID, '', 'XJ', @vch_memo, ''
RETURN 0
