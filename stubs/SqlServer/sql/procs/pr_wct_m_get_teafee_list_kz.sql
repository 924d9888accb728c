-- Stand-in for the POS's SQL Server: pr_wct_m_get_teafee_list_kz, the fixed charges (tea/water fees) for the KZ upload.
CREATE PROCEDURE pr_wct_m_get_teafee_list_kz
AS
SELECT ch_feeno, vch_feename, num_price FROM selrofen_bt_teafee ORDER BY ch_feeno
RETURN 0
