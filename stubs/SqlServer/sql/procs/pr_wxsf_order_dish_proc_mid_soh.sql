-- Stand-in for the POS's SQL Server: pr_wxsf_order_dish_proc_mid_soh, takes a sent order onto its table's open bill, opening the table when it has none;
-- a downloaded order of that number then reads used (state 1).
CREATE PROCEDURE pr_wxsf_order_dish_proc_mid_soh @orderno varchar(30), @old_orderno varchar(30) = ''
AS
DECLARE @tableno varchar(10)
DECLARE @billno varchar(40)
DECLARE @opened varchar(1)
SELECT @tableno = tableno, @billno = ch_billno FROM wxsf_order_dish_mid WHERE orderno = @orderno
IF @tableno IS NULL
BEGIN
  SELECT 'N' AS result, '订单[' + @orderno + ']不存在' AS return_message, 'N' AS is_opentable
  RETURN 0
END
IF @billno IS NOT NULL
BEGIN
  SELECT 'N' AS result, '订单[' + @orderno + ']已落单' AS return_message, 'N' AS is_opentable
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM selrofen_bt_table WHERE ch_tableno = @tableno)
BEGIN
  SELECT 'N' AS result, '桌台[' + @tableno + ']不存在' AS return_message, 'N' AS is_opentable
  RETURN 0
END
IF NOT EXISTS (SELECT 1 FROM wxsf_order_detail_mid WHERE orderno = @orderno)
BEGIN
  SELECT 'N' AS result, '订单没有菜品' AS return_message, 'N' AS is_opentable
  RETURN 0
END
SET @opened = 'N'
SELECT @billno = MAX(ch_billno) FROM selrofen_u_tmp_table WHERE ch_tableno = @tableno AND ch_state = '1' AND ISNULL(ch_payno, '') = ''
IF @billno IS NULL
BEGIN
  SET @billno = 'B' + @orderno
  SET @opened = 'Y'
  INSERT INTO selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost, dt_operdate) VALUES (@billno, @tableno, 0, GETDATE())
  UPDATE selrofen_bt_table SET ch_billno = @billno WHERE ch_tableno = @tableno
END
INSERT INTO selrofen_u_tmp_orderdish (ch_billno, ch_tableno, ch_dishno, vch_spec, num_num, num_price, num_price_add, num_price_org, ch_suitflag)
  SELECT @billno, @tableno, d.itemno, ISNULL(d.item_spec, ''), d.ordernum, d.saleprice,
    ISNULL((SELECT SUM(m.num_price) FROM wxsf_order_detail_memo_mid m WHERE m.orderno = d.orderno AND m.sortno = d.sortno), 0),
    d.saleprice_org, CASE WHEN d.suitflag = 'Y' THEN 'Y' ELSE 'N' END
  FROM wxsf_order_detail_mid d WHERE d.orderno = @orderno ORDER BY d.sortno
UPDATE selrofen_u_tmp_table SET num_cost = (SELECT SUM((num_num - num_back) * num_price + num_price_add) FROM selrofen_u_tmp_orderdish
  WHERE ch_billno = @billno) WHERE ch_billno = @billno
UPDATE wxsf_order_dish_mid SET ch_billno = @billno WHERE orderno = @orderno
UPDATE wxsf_order_dish SET state = '1' WHERE orderno = @orderno
SELECT 'Y' AS result, '落单成功' AS return_message, @opened AS is_opentable
RETURN 0
