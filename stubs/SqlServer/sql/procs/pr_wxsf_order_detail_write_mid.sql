-- Stand-in for the POS's SQL Server: pr_wxsf_order_detail_write_mid, keeps one dish line of a takeout or scan order (wxsf_order_detail)
-- with the check text the POS signs each line with (vch_chktext) and the line's cooking note.
CREATE PROCEDURE pr_wxsf_order_detail_write_mid @shopid varchar(50), @openid varchar(50), @orderno varchar(30), @itemno varchar(20),
  @item_name varchar(100), @ordernum decimal(18,2), @item_unit varchar(20), @item_spec varchar(50), @saleprice decimal(18,2),
  @saleprice_org decimal(18,2), @type varchar(10), @add_suit decimal(18,2), @suitflag varchar(10), @suitno varchar(20), @special varchar(200),
  @operdate datetime, @sortno int, @old_orderno varchar(30), @vch_chktext varchar(200), @vch_dish_memo varchar(200) = ''
AS
INSERT INTO wxsf_order_detail (shopid, openid, orderno, itemno, item_name, ordernum, item_unit, item_spec, saleprice, saleprice_org, type, add_suit,
  suitflag, suitno, special, operdate, vch_chktext, vch_dish_memo)
  VALUES (@shopid, @openid, @orderno, @itemno, @item_name, @ordernum, @item_unit, @item_spec, @saleprice, @saleprice_org, @type, @add_suit,
  @suitflag, @suitno, @special, @operdate, @vch_chktext, @vch_dish_memo)
RETURN 0
