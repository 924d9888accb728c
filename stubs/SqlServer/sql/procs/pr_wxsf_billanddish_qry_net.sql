-- Stand-in for the POS's SQL Server: pr_wxsf_billanddish_qry_net(table, branch), the open bill on a table with its dishes
-- for the mini-program's pay page (issuccess 'Y' a row); a table without an open bill answers issuccess 'N' and why.
-- A line's amount is the bill's: quantity times price, plus the line's cooking-memo charge once, at the line's discount.
CREATE PROCEDURE pr_wxsf_billanddish_qry_net @tableNo varchar(4), @ch_branchno varchar(3)
AS
DECLARE @billno varchar(15)
SET @billno = dbo.f_get_opentable_billno(@tableNo)
IF @billno = ''
BEGIN
  SELECT 'N' AS issuccess, '错误指定桌台没有开台' AS ret_message
  RETURN 0
END
SELECT 'Y' AS issuccess, '' AS ret_message, o.ch_billno, o.ch_dishno, d.vch_dishname AS ch_dishname, o.vch_spec, o.num_num - o.num_back AS num_num,
  o.num_price, o.num_price_add, o.int_discount, t.int_person, '' AS vch_billmemo,
  ((o.num_num - o.num_back) * o.num_price + o.num_price_add) * o.int_discount / 100.0 AS num_amt
  FROM selrofen_u_tmp_orderdish o LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno LEFT JOIN selrofen_bt_table t ON t.ch_tableno = o.ch_tableno
  WHERE o.ch_billno = @billno
RETURN 0
