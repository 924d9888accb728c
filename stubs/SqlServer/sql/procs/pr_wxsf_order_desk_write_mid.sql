-- Stand-in for the POS's SQL Server: pr_wxsf_order_desk_write_mid, keeps a table booking (guest, party, date, table) until
-- pr_wxsf_order_desk_proc_mid takes it in; a booking already kept stays as it is.
CREATE PROCEDURE pr_wxsf_order_desk_write_mid @shopid varchar(50), @branchno varchar(10), @openid varchar(50), @orderno varchar(30),
  @orderman varchar(50), @telephone varchar(30), @sex varchar(10), @personnum int, @dishdate datetime, @tabletype varchar(10), @memo varchar(200),
  @operdate datetime, @deliverdate datetime, @tableno varchar(10), @state varchar(1), @distributiondate datetime
AS
IF EXISTS (SELECT 1 FROM wxsf_order_desk WHERE orderno = @orderno)
  RETURN 0
INSERT INTO wxsf_order_desk (orderno, shopid, branchno, openid, orderman, telephone, sex, personnum, dishdate, tabletype, memo, operdate,
  deliverdate, tableno, state, distributiondate)
  VALUES (@orderno, @shopid, @branchno, @openid, @orderman, @telephone, @sex, @personnum, @dishdate, @tabletype, @memo, @operdate,
  @deliverdate, @tableno, @state, @distributiondate)
RETURN 0
