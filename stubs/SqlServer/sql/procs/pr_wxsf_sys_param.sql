-- Stand-in for the POS's SQL Server: pr_wxsf_sys_param, sets a WeChat parameter (read back by f_wx_get_parameter).
CREATE PROCEDURE pr_wxsf_sys_param @oper_type varchar(10), @sys_var_id varchar(50), @sys_var_name nvarchar(200), @sys_var_value nvarchar(500)
AS
IF EXISTS (SELECT 1 FROM selrofen_wx_parameter WHERE vch_parameter = @sys_var_id)
  UPDATE selrofen_wx_parameter SET vch_value = @sys_var_value, vch_explain = @sys_var_name WHERE vch_parameter = @sys_var_id
ELSE
  INSERT INTO selrofen_wx_parameter (vch_parameter, vch_value, vch_explain) VALUES (@sys_var_id, @sys_var_value, @sys_var_name)
RETURN 0
