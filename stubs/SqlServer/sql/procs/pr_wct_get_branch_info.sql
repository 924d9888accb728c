-- Stand-in for the POS's SQL Server: pr_wct_get_branch_info, this shop (selrofen_sys_company) with its branch name for the KZ upload.
CREATE PROCEDURE pr_wct_get_branch_info
AS
SELECT TOP 1 c.ch_branchno AS branch_no, ISNULL(b.vch_branchname, c.vch_company) AS branch_name, c.vch_company AS company, c.vch_address AS address,
  c.vch_tel AS tel
FROM selrofen_sys_company c LEFT JOIN selrofen_hq_branch_info b ON b.ch_branchno = c.ch_branchno
RETURN 0
