-- Stand-in for the POS's SQL Server: pr_wxsf_order_dish_write_mid, keeps a scan order's header (wxsf_order_dish) until
-- pr_wxsf_order_dish_proc_mid takes it in; an order already kept stays as it is.
CREATE PROCEDURE pr_wxsf_order_dish_write_mid @shopid varchar(50), @branchno varchar(10), @openid varchar(50), @orderno varchar(30),
  @total_cost decimal(18,2), @memo varchar(200), @operdate datetime, @tableorderno varchar(30), @tableno varchar(10), @state varchar(1),
  @deliverdate datetime, @payflag varchar(1), @paymode varchar(10), @wxpayno varchar(50), @upflag varchar(1), @old_orderno varchar(30),
  @online_payno varchar(50), @card_id varchar(30) = '', @card_remain decimal(18,2) = 0, @personnum int = 1
AS
IF EXISTS (SELECT 1 FROM wxsf_order_dish WHERE orderno = @orderno)
  RETURN 0
INSERT INTO wxsf_order_dish (shopid, branchno, openid, orderno, total_cost, memo, operdate, tableorderno, tableno, state, deliverdate, payflag,
  paymode, wxpayno, upflag, card_id, card_remain, personnum)
  VALUES (@shopid, @branchno, @openid, @orderno, @total_cost, @memo, @operdate, @tableorderno, @tableno, @state, @deliverdate, @payflag,
  @paymode, @wxpayno, @upflag, @card_id, @card_remain, @personnum)
RETURN 0
