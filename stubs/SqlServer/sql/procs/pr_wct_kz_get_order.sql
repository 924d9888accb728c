-- Stand-in for the POS's SQL Server: pr_wct_kz_get_order, the open bill of a table to pay online: its dish lines with the bill head
-- (its KZ order number, else the one passed).
CREATE PROCEDURE pr_wct_kz_get_order @tableno varchar(10), @type varchar(1), @billno varchar(15), @isprint varchar(1), @shopmode varchar(1),
  @kzorderno varchar(40), @thirdorderno varchar(40)
AS
SELECT 'Y' AS issuccess, '' AS ret_message, '2' AS ch_type, (SELECT MAX(ch_branchno) FROM selrofen_sys_company) AS branchno, t.ch_billno, t.ch_tableno, ISNULL(b.vch_tablename, '') AS ch_tablename,
  t.int_person, CONVERT(varchar(19), t.dt_operdate, 120) AS kd_date, t.vch_memo AS vch_billmemo, ISNULL(NULLIF(t.vch_kzorderno, ''), @kzorderno) AS kzorderno, @thirdorderno AS fExtOrderNum,
  t.num_service AS fServiceFee, o.int_id, o.int_flowid, o.vch_kz_flowid AS kz_flowid, o.ch_dishno, d.vch_dishname AS ch_dishname, o.vch_spec, d.ch_typeno,
  ISNULL(dt.vch_typename, '') AS vch_typename, o.num_num, o.num_price AS num_price2, o.num_price_org, o.num_price_add,
  CAST(0 AS decimal(18,2)) AS num_price_add_tmp,
  CAST(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE o.num_num * o.num_price + o.num_price_add END AS decimal(18,2)) AS num_amt,
  o.ch_presentflag, CAST(0 AS decimal(18,2)) AS fTicketSplitMoney, CAST(0 AS decimal(18,2)) AS fTicketSplitMoneyOfPos
FROM selrofen_kz_table t JOIN selrofen_kz_orderdish o ON o.ch_billno = t.ch_billno JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
  LEFT JOIN selrofen_bt_dish_type dt ON dt.ch_typeno = d.ch_typeno LEFT JOIN selrofen_bt_table b ON b.ch_tableno = t.ch_tableno
WHERE t.ch_tableno = @tableno AND t.ch_state = '0'
ORDER BY o.int_id
RETURN 0
