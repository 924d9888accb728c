-- Stand-in for the POS's SQL Server: pr_wct_kz_table_amt, every table's state (1 open bill, 0 free), guests and open amount in cents.
CREATE PROCEDURE pr_wct_kz_table_amt
AS
SELECT b.ch_tableno AS fTableCode, CASE WHEN t.ch_billno IS NULL THEN '0' ELSE '1' END AS fTableState, ISNULL(t.int_person, 0) AS fPeopleCount,
  CAST(ISNULL((SELECT SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE o.num_num * o.num_price + o.num_price_add END)
    FROM selrofen_kz_orderdish o WHERE o.ch_billno = t.ch_billno), 0) * 100 AS int) AS fOrderMoney
FROM selrofen_bt_table b LEFT JOIN selrofen_kz_table t ON t.ch_tableno = b.ch_tableno AND t.ch_state = '0'
ORDER BY b.ch_tableno
RETURN 0
