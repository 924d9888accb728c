-- Stand-in for the POS's SQL Server: f_wx_get_parameter(branch, parameter, default), a WeChat parameter's value.
CREATE FUNCTION f_wx_get_parameter(@ch_branchno varchar(10), @vch_parameter varchar(50), @vch_default varchar(500))
RETURNS varchar(500)
AS
BEGIN
  RETURN ISNULL((SELECT vch_value FROM selrofen_wx_parameter WHERE vch_parameter = @vch_parameter), @vch_default)
END
