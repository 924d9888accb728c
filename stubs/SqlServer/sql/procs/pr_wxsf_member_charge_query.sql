-- Stand-in for the POS's SQL Server: pr_wxsf_member_charge_query, the scan-order top-up with this flow number and whether the POS booked it.
CREATE PROCEDURE pr_wxsf_member_charge_query @flow_no varchar(30)
AS
SELECT flow_no, card_id, is_proc FROM wxsf_member_save_list WHERE flow_no = @flow_no
RETURN 0
