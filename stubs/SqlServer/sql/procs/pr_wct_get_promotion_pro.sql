-- Stand-in for the POS's SQL Server: pr_wct_get_promotion_pro, the amount tiers (spend, amount off) of this branch's full-amount promotions, for the KZ upload.
CREATE PROCEDURE pr_wct_get_promotion_pro
AS
SELECT r.ch_promotionno AS promotion_no, r.num_amount AS amount, r.num_favour AS favour
FROM selrofen_bt_promotion_pro r JOIN selrofen_bt_promotion p ON p.ch_promotionno = r.ch_promotionno
WHERE p.dt_end >= GETDATE() AND r.ch_promotionno IN (SELECT ch_promotionno FROM selrofen_bt_promotion_branch
  WHERE RTRIM(ch_branchno) = (SELECT TOP 1 RTRIM(ch_branchno) FROM selrofen_sys_company))
ORDER BY r.ch_promotionno, r.num_amount
RETURN 0
