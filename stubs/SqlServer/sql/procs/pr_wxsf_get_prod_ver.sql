-- Stand-in for the POS's SQL Server: pr_wxsf_get_prod_ver, the POS product (code, kind, version, name) from the system settings.
CREATE PROCEDURE pr_wxsf_get_prod_ver
AS
SELECT c.sys_var_value AS prod_code, 'POS' AS prod_kind, v.sys_var_value AS prod_ver, n.sys_var_value AS prod_name
FROM t_sys_system c, t_sys_system v, t_sys_system n WHERE c.sys_var_id = 'prod_code' AND v.sys_var_id = 'prod_ver' AND n.sys_var_id = 'prod_name'
RETURN 0
