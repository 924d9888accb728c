-- Stand-in for the POS's SQL Server: pr_wct_kz_notice_cnt, counts one try of a KZ order notice.
CREATE PROCEDURE pr_wct_kz_notice_cnt @int_flowID int
AS
UPDATE selrofen_kz_order_notice SET int_cnt = int_cnt + 1 WHERE int_flowID = @int_flowID
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
