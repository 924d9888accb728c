-- Stand-in for the POS's SQL Server: pr_wxsf_billanddish_qry_soh(table, branch, member, query type), the open bill on a table with
-- its dishes (retcode 'Y', one row a dish); a table without an open bill answers retcode 'N' and why.
CREATE PROCEDURE pr_wxsf_billanddish_qry_soh @tableNo varchar(4), @ch_branchno varchar(3), @vch_memberno varchar(20), @qry_type varchar(10)
AS
DECLARE @billno varchar(15)
SET @billno = dbo.f_get_opentable_billno(@tableNo)
IF @billno = ''
BEGIN
  SELECT 'N' AS retcode, '桌台[' + @tableNo + ']没有开台' AS msg
  RETURN 0
END
SELECT 'Y' AS retcode, '' AS msg, (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AS ch_branchno, o.ch_billno AS billno, o.ch_tableno AS tableno,
  o.ch_dishno AS dishno, d.vch_dishname, o.num_num - o.num_back AS num_num, o.num_price,
  CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE ((o.num_num - o.num_back) * o.num_price + o.num_price_add) * o.int_discount / 100.0 END AS num_amt,
  '' AS vch_print_memo, d.ch_seriesno, s.vch_seriesname, d.ch_typeno, t.vch_typename, @qry_type AS qry_type, '' AS payno,
  ISNULL((SELECT MAX(m.orderno) FROM wxsf_order_dish_mid m WHERE m.ch_billno = o.ch_billno), '') AS orderno
  FROM selrofen_u_tmp_orderdish o LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
  LEFT JOIN selrofen_bt_dish_series s ON s.ch_seriesno = d.ch_seriesno LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno
  WHERE o.ch_billno = @billno ORDER BY o.int_flowID
RETURN 0
