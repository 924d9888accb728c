-- Stand-in for the POS's SQL Server: pr_wxsf_dishwarn_writeback_soh, marks a dish warning as pushed to the scan-order cloud.
CREATE PROCEDURE pr_wxsf_dishwarn_writeback_soh @int_flowid varchar(20)
AS
INSERT INTO wxsf_dishwarn_up (int_flowID, dt_up) VALUES (@int_flowid, GETDATE())
RETURN 0
