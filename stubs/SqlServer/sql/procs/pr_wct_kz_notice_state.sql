-- Stand-in for the POS's SQL Server: pr_wct_kz_notice_state, records the cloud's answer to a KZ order notice (1 sent, 0 not).
CREATE PROCEDURE pr_wct_kz_notice_state @int_flowID int, @ch_state varchar(1), @vch_msg nvarchar(200)
AS
UPDATE selrofen_kz_order_notice SET ch_state = @ch_state, vch_msg = @vch_msg WHERE int_flowID = @int_flowID
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
