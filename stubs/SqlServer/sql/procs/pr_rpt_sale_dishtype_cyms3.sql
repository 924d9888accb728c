-- Stand-in for the POS's SQL Server: pr_rpt_sale_dishtype_cyms3, the takings of the paid bills between two days by dish type,
-- ranked by amount (boss report 3; the first itemnum, all when 0).
CREATE PROCEDURE pr_rpt_sale_dishtype_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_ranktype varchar(1), @p_itemnum int,
  @p_ishot varchar(1), @p_operid varchar(10)
AS
SELECT TOP (CASE WHEN @p_itemnum > 0 THEN @p_itemnum ELSE 100000 END) d.ch_typeno AS type_no, t.vch_typename AS type_name,
  SUM(o.num_num - o.num_back) AS num, SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE (o.num_num - o.num_back) * o.num_price * o.int_discount / 100.0 END) AS money,
  ROW_NUMBER() OVER (ORDER BY SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE (o.num_num - o.num_back) * o.num_price * o.int_discount / 100.0 END) DESC, d.ch_typeno) AS orderby
  FROM selrofen_u_tmp_orderdish o JOIN selrofen_u_checkout_master m ON m.ch_payno = o.ch_payno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt)
  GROUP BY d.ch_typeno, t.vch_typename ORDER BY orderby
RETURN 0
