-- Stand-in for the POS's SQL Server: pr_wxsf_order_detail_memo_mid_soh, keeps one cooking memo (its price is the line's extra) of a sent dish line.
CREATE PROCEDURE pr_wxsf_order_detail_memo_mid_soh @shopid varchar(50), @openid varchar(50), @orderno varchar(30), @itemno varchar(20),
  @item_name varchar(100), @item_spec varchar(50), @memo_no varchar(10), @memo_name varchar(50), @num_memo decimal(18,2), @num_price decimal(18,2),
  @ch_type varchar(1), @sortno int
AS
INSERT INTO wxsf_order_detail_memo_mid (orderno, itemno, sortno, memo_no, memo_name, num_memo, num_price)
  VALUES (@orderno, @itemno, @sortno, @memo_no, @memo_name, @num_memo, @num_price)
RETURN 0
