-- Stand-in for the POS's SQL Server: pr_wct_get_promotion_upload, the full-amount promotions of this shop's branch not yet ended, for the KZ upload.
CREATE PROCEDURE pr_wct_get_promotion_upload
AS
SELECT p.ch_promotionno AS promotion_no, p.vch_promotionname AS promotion_name, p.dt_begin AS begin_date, p.dt_end AS end_date
FROM selrofen_bt_promotion p
WHERE p.dt_end >= GETDATE() AND p.ch_promotionno IN (SELECT ch_promotionno FROM selrofen_bt_promotion_branch
  WHERE RTRIM(ch_branchno) = (SELECT TOP 1 RTRIM(ch_branchno) FROM selrofen_sys_company))
ORDER BY p.ch_promotionno
RETURN 0
