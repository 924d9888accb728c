-- Stand-in for the POS's SQL Server: f_wx_get_parameter_soh(parameter), a WeChat parameter's value ('' when unset).
CREATE FUNCTION f_wx_get_parameter_soh(@vch_parameter varchar(50))
RETURNS varchar(500)
AS
BEGIN
  RETURN ISNULL((SELECT vch_value FROM selrofen_wx_parameter WHERE vch_parameter = @vch_parameter), '')
END
