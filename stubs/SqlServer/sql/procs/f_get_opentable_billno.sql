-- Stand-in for the POS's SQL Server: f_get_opentable_billno(table), the open bill on a table ('' when none).
CREATE FUNCTION f_get_opentable_billno(@ch_tableno varchar(4))
RETURNS varchar(15)
AS
BEGIN
  RETURN ISNULL((SELECT MAX(ch_billno) FROM selrofen_u_tmp_table WHERE ch_tableno = @ch_tableno AND ch_state = '1' AND ISNULL(ch_payno, '') = ''), '')
END
