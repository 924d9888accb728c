-- Stand-in for the POS's SQL Server: pr_wxsf_order_dish_proc_mid, takes a downloaded scan order in (is_proc 1) once it has dish lines.
CREATE PROCEDURE pr_wxsf_order_dish_proc_mid @orderno varchar(30)
AS
IF NOT EXISTS (SELECT 1 FROM wxsf_order_detail WHERE orderno = @orderno)
BEGIN
  RAISERROR('订单没有菜品', 16, 1)
  RETURN 1
END
UPDATE wxsf_order_dish SET is_proc = '1' WHERE orderno = @orderno
RETURN 0
