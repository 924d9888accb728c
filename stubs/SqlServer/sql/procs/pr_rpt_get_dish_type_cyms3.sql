-- Stand-in for the POS's SQL Server: pr_rpt_get_dish_type_cyms3, the dish types for the boss report's filters (boss report 13).
CREATE PROCEDURE pr_rpt_get_dish_type_cyms3 @p_shopid varchar(50), @p_branchno varchar(10)
AS
SELECT ch_typeno AS type_no, vch_typename AS type_name FROM selrofen_bt_dish_type ORDER BY ch_typeno
RETURN 0
