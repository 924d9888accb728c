-- Stand-in for the POS's SQL Server: pr_wct_kz_add_dish, writes one online dish line to its bill (the dish must exist).
CREATE PROCEDURE pr_wct_kz_add_dish @billno varchar(15), @int_id int, @dishno varchar(7), @spec nvarchar(50), @num decimal(18,2), @price decimal(18,2),
  @price_org decimal(18,2), @price_add decimal(18,2), @presentflag varchar(1), @kz_flowid varchar(40)
AS
IF NOT EXISTS (SELECT 1 FROM selrofen_bt_dish WHERE ch_dishno = @dishno)
BEGIN
  SELECT 'N' AS issuccess, '菜品[' + @dishno + ']不存在' AS ret_message
  RETURN 0
END
INSERT INTO selrofen_kz_orderdish (ch_billno, int_id, ch_dishno, vch_spec, num_num, num_price, num_price_org, num_price_add, ch_presentflag, vch_kz_flowid)
  VALUES (@billno, @int_id, @dishno, ISNULL(@spec, ''), @num, @price, @price_org, @price_add, @presentflag, @kz_flowid)
SELECT 'Y' AS issuccess, '' AS ret_message
RETURN 0
