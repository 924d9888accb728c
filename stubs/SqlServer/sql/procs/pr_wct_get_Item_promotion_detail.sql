-- Stand-in for the POS's SQL Server: pr_wct_get_Item_promotion_detail, the dish lines (dish, spec, price) of the sheets
-- pr_wct_get_Item_promotion_master gives, for the KZ upload.
CREATE PROCEDURE pr_wct_get_Item_promotion_detail
AS
SELECT d.ch_sheetno AS sheet_no, d.ch_dishno AS item_no, d.vch_spec AS item_spec, d.num_price AS price
FROM selrofen_bt_dish_promotion_master a JOIN selrofen_bt_dish_promotion_detail d ON d.ch_sheetno = a.ch_sheetno
  JOIN cyhq_bt_dish_promotion_branch b ON b.ch_sheetno = a.ch_sheetno
WHERE b.ch_branchno = (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AND a.ch_state = 'Y' AND a.dt_end >= GETDATE()
ORDER BY d.ch_sheetno, d.ch_dishno
RETURN 0
