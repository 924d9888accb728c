-- Stand-in for the POS's SQL Server: pr_wct_get_promotion_omtype, the dish types left out of this branch's full-amount promotions, for the KZ upload.
CREATE PROCEDURE pr_wct_get_promotion_omtype
AS
SELECT t.ch_promotionno AS promotion_no, t.ch_typeno AS type_no
FROM selrofen_bt_promotion_type t JOIN selrofen_bt_promotion p ON p.ch_promotionno = t.ch_promotionno
WHERE p.dt_end >= GETDATE() AND t.ch_promotionno IN (SELECT ch_promotionno FROM selrofen_bt_promotion_branch
  WHERE RTRIM(ch_branchno) = (SELECT TOP 1 RTRIM(ch_branchno) FROM selrofen_sys_company))
ORDER BY t.ch_promotionno, t.ch_typeno
RETURN 0
