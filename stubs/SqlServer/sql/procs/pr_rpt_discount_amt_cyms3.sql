-- Stand-in for the POS's SQL Server: pr_rpt_discount_amt_cyms3, the paid bills between two days that were paid below their cost:
-- cost, paid and the discount (boss report 5).
CREATE PROCEDURE pr_rpt_discount_amt_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_operid varchar(10)
AS
SELECT m.ch_billno AS order_no, m.dt_operdate AS date, m.num_cost AS expenditure, m.num_realamount AS money, m.num_cost - m.num_realamount AS discountmoney
  FROM selrofen_u_checkout_master m WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt) AND m.num_cost > m.num_realamount ORDER BY m.dt_operdate
RETURN 0
