-- Stand-in for the POS's SQL Server: pr_wct_m_get_bustype_kz, the business times (lunch, dinner ...) for the KZ upload.
CREATE PROCEDURE pr_wct_m_get_bustype_kz
AS
SELECT ch_bustype, vch_name, dt_begin FROM selrofen_bt_bustype ORDER BY ch_bustype
RETURN 0
