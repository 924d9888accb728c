-- Stand-in for the POS's SQL Server: pr_wxsf_branch_get, the branches (oper_type 0) or one branch (oper_type 1, branch_no).
CREATE PROCEDURE pr_wxsf_branch_get @oper_type varchar(10), @branch_no varchar(10)
AS
SELECT ch_branchno AS branch_no, vch_branchname AS branch_name, '' AS provice, '' AS city, ISNULL(vch_address, '') AS branch_address,
  ISNULL(vch_tel, '') AS tel
  FROM selrofen_hq_branch_info WHERE ISNULL(ch_stopflag, 'N') <> 'Y' AND (@oper_type <> '1' OR ch_branchno = @branch_no)
  ORDER BY ch_branchno
RETURN 0
