-- Stand-in for the POS's SQL Server: pr_wct_get_Item_promotion_master, the approved dish promotion sheets of this shop's branch
-- not yet ended, for the KZ upload.
CREATE PROCEDURE pr_wct_get_Item_promotion_master
AS
SELECT a.ch_sheetno AS sheet_no, a.vch_memo AS memo, a.dt_begin AS begin_date, a.dt_end AS end_date
FROM selrofen_bt_dish_promotion_master a JOIN cyhq_bt_dish_promotion_branch b ON b.ch_sheetno = a.ch_sheetno
WHERE b.ch_branchno = (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AND a.ch_state = 'Y' AND a.dt_end >= GETDATE()
ORDER BY a.ch_sheetno
RETURN 0
