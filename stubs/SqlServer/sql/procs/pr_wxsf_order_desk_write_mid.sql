-- Stand-in for the POS's SQL Server: pr_wxsf_order_desk_write_mid, stages a table booking sent from the scan-order page.
CREATE PROCEDURE pr_wxsf_order_desk_write_mid @shopid varchar(50), @branchno varchar(10), @openid varchar(50), @orderno varchar(30),
  @orderman nvarchar(50), @telephone varchar(30), @sex varchar(10), @personnum int, @dishdate datetime, @tabletype varchar(10), @memo nvarchar(200),
  @operdate datetime, @deliverdate datetime, @tableno varchar(10), @state varchar(1), @distributiondate datetime, @payflag varchar(1) = '',
  @paymode varchar(10) = '', @reservemoney decimal(18,2) = 0, @card_id varchar(30) = '', @card_remain decimal(18,2) = 0, @moneyflag int = 0
AS
DELETE FROM wxsf_order_desk_mid WHERE orderno = @orderno
INSERT INTO wxsf_order_desk_mid (orderno, shopid, branchno, openid, orderman, telephone, sex, personnum, dishdate, tabletype, memo, operdate,
  deliverdate, tableno, state, distributiondate, payflag, paymode, reservemoney, card_id, card_remain, moneyflag)
  VALUES (@orderno, @shopid, @branchno, @openid, @orderman, @telephone, @sex, @personnum, @dishdate, @tabletype, @memo, @operdate,
  @deliverdate, @tableno, @state, @distributiondate, @payflag, @paymode, @reservemoney, @card_id, @card_remain, @moneyflag)
RETURN 0
