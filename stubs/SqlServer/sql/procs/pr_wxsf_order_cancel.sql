-- Stand-in for the POS's SQL Server: pr_wxsf_order_cancel, cancels a downloaded scan order the POS has not used (state 2).
CREATE PROCEDURE pr_wxsf_order_cancel @orderno varchar(30)
AS
UPDATE wxsf_order_dish SET state = '2' WHERE orderno = @orderno AND state <> '1'
RETURN 0
