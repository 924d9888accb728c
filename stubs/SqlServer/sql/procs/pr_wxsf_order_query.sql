-- Stand-in for the POS's SQL Server: pr_wxsf_order_query, a downloaded scan order and its state as order_status (1 used by the POS, 2 cancelled).
CREATE PROCEDURE pr_wxsf_order_query @orderno varchar(30)
AS
SELECT orderno, tableno, total_cost, state, state AS order_status FROM wxsf_order_dish WHERE orderno = @orderno
RETURN 0
