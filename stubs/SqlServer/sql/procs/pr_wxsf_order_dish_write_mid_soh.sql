-- Stand-in for the POS's SQL Server: pr_wxsf_order_dish_write_mid_soh, keeps a sent order's header until pr_wxsf_order_dish_proc_mid_soh takes it in.
CREATE PROCEDURE pr_wxsf_order_dish_write_mid_soh @shopid varchar(50), @branchno varchar(10), @openid varchar(50), @orderno varchar(30),
  @total_cost decimal(18,2), @memo varchar(200), @operdate datetime, @tableorderno varchar(30), @tableno varchar(10), @state varchar(1),
  @deliverdate datetime, @payflag varchar(1), @paymode varchar(10), @wxpayno varchar(50), @upflag varchar(1), @old_orderno varchar(30),
  @online_payno varchar(50), @card_id varchar(30) = '', @card_remain decimal(18,2) = 0, @personnum int = 1
AS
IF EXISTS (SELECT 1 FROM wxsf_order_dish_mid WHERE orderno = @orderno)
  RETURN 0
INSERT INTO wxsf_order_dish_mid (orderno, shopid, branchno, openid, total_cost, memo, operdate, tableorderno, tableno, state, payflag, paymode, wxpayno,
  upflag, old_orderno, online_payno, card_id, card_remain, personnum)
  VALUES (@orderno, @shopid, @branchno, @openid, @total_cost, @memo, @operdate, @tableorderno, @tableno, @state, @payflag, @paymode, @wxpayno,
  @upflag, @old_orderno, @online_payno, @card_id, @card_remain, @personnum)
RETURN 0
