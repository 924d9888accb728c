-- Stand-in for the POS's SQL Server: pr_wxsf_billnoopentable_qry_soh(table), the dishes of the scan orders on a table that the POS
-- has not taken onto a bill yet (downloaded, on no bill, not cancelled); an unknown table answers retcode 'N'.
CREATE PROCEDURE pr_wxsf_billnoopentable_qry_soh @tableNo varchar(10)
AS
IF NOT EXISTS (SELECT 1 FROM selrofen_bt_table WHERE ch_tableno = @tableNo)
BEGIN
  SELECT 'N' AS retcode, '桌台[' + @tableNo + ']不存在' AS msg
  RETURN 0
END
SELECT 'Y' AS retcode, '' AS msg, o.tableno, o.orderno, l.itemno AS ch_dishno, l.item_name AS ch_dishname, d.ch_seriesno, s.vch_seriesname,
  d.ch_typeno, t.vch_typename, l.ordernum AS num_num, l.saleprice AS num_price, l.ordernum * l.saleprice AS num_amt,
  ISNULL(l.vch_dish_memo, '') AS vch_print_memo
  FROM wxsf_order_dish o JOIN wxsf_order_detail l ON l.orderno = o.orderno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = l.itemno
  LEFT JOIN selrofen_bt_dish_series s ON s.ch_seriesno = d.ch_seriesno LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno
  WHERE o.tableno = @tableNo AND o.state = '0' AND NOT EXISTS (SELECT 1 FROM wxsf_order_dish_mid m WHERE m.orderno = o.orderno AND ISNULL(m.ch_billno, '') <> '')
  ORDER BY o.orderno, l.int_flowid
RETURN 0
