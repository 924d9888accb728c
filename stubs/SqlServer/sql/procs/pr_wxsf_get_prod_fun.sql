-- Stand-in for the POS's SQL Server: pr_wxsf_get_prod_fun, whether the POS has a function: 1 when t_sys_system holds
-- prod_fun_<key> with value 1, else 0.
CREATE PROCEDURE pr_wxsf_get_prod_fun @fun_key varchar(50)
AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM t_sys_system WHERE sys_var_id = 'prod_fun_' + @fun_key AND sys_var_value = '1') THEN '1' ELSE '0' END AS fun_support
RETURN 0
