-- Stand-in for the POS's SQL Server: pr_wxsf_member_voucher_query, a card's unused coupons within their dates.
CREATE PROCEDURE pr_wxsf_member_voucher_query @card_id varchar(20)
AS
SELECT a.ch_ticketno AS typeno, b.vch_ticketname AS typename, a.ch_ticketno AS ticketno, a.vch_memberno AS memberno, a.num_ticket, a.num_amt,
  CONVERT(varchar(10), a.dt_begin, 120) AS begindate, CONVERT(varchar(10), a.dt_end, 120) AS enddate
  FROM t_m_member_ticket a LEFT JOIN t_m_member_ticket_master b ON a.ch_ticketno = b.ch_ticketno
  WHERE a.vch_memberno = @card_id AND a.ch_flag = 'N' AND CONVERT(varchar(10), a.dt_end, 120) >= CONVERT(varchar(10), GETDATE(), 120)
RETURN 0
