-- Stand-in for the POS's SQL Server: pr_wxsf_order_takeout_write_mid, keeps a takeout order's header (customer, address, pay and
-- member card state) until pr_wxsf_order_takeout_proc_mid takes it in; an order already kept stays as it is.
CREATE PROCEDURE pr_wxsf_order_takeout_write_mid @shopid varchar(50), @branchno varchar(10), @openid varchar(50), @orderno varchar(30),
  @total_cost decimal(18,2), @address varchar(200), @orderman varchar(50), @telephone varchar(30), @telephone1 varchar(30), @memo varchar(200),
  @operdate datetime, @state varchar(1), @deliverdate datetime, @payflag varchar(1), @paymode varchar(10), @wxpayno varchar(50), @upflag varchar(1),
  @userno varchar(20), @memberno varchar(30), @card_remain decimal(18,2), @card_point decimal(18,2), @point decimal(18,2), @ch_getfoodno varchar(20) = ''
AS
IF EXISTS (SELECT 1 FROM wxsf_order_takeout WHERE orderno = @orderno)
  RETURN 0
INSERT INTO wxsf_order_takeout (orderno, shopid, branchno, openid, total_cost, address, orderman, telephone, telephone1, memo, operdate, state,
  deliverdate, payflag, paymode, wxpayno, upflag, userno, memberno, card_remain, card_point, point, ch_getfoodno)
  VALUES (@orderno, @shopid, @branchno, @openid, @total_cost, @address, @orderman, @telephone, @telephone1, @memo, @operdate, @state,
  @deliverdate, @payflag, @paymode, @wxpayno, @upflag, @userno, @memberno, @card_remain, @card_point, @point, @ch_getfoodno)
RETURN 0
