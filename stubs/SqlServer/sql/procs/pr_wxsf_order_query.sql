-- Stand-in for the POS's SQL Server: pr_wxsf_order_query, a downloaded scan order and whether the POS has used it (order_status 1).
CREATE PROCEDURE pr_wxsf_order_query @orderno varchar(30)
AS
SELECT orderno, tableno, total_cost, state, CASE WHEN state = '1' THEN '1' ELSE '0' END AS order_status FROM wxsf_order_dish WHERE orderno = @orderno
RETURN 0
