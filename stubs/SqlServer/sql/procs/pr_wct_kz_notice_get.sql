-- Stand-in for the POS's SQL Server: pr_wct_kz_notice_get, the KZ order notices still to send (at most 3 tries each).
CREATE PROCEDURE pr_wct_kz_notice_get
AS
SELECT int_flowID, vch_fOrderNum, vch_fTableCode, vch_fOrderState, vch_billno, ISNULL(vch_payno, '') AS vch_payno
FROM selrofen_kz_order_notice WHERE ch_state = '0' AND int_cnt < 3 ORDER BY int_flowID
RETURN 0
