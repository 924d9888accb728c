-- Stand-in for the POS's SQL Server: pr_rpt_sale_dishtype_cyms3, the takings of the paid bills between two days ranked by amount
-- (boss report 3; the first itemnum, all when 0): by dish type (ranktype 0), by store (1: this shop) or by store region (2: the
-- shop's selrofen_hq_branch_area); sold-out dishes only (ishot 1).
CREATE PROCEDURE pr_rpt_sale_dishtype_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_ranktype varchar(1), @p_itemnum int,
  @p_ishot varchar(1), @p_operid varchar(10)
AS
SELECT TOP (CASE WHEN @p_itemnum > 0 THEN @p_itemnum ELSE 100000 END) k.type_no, k.type_name, SUM(k.num) AS num, SUM(k.money) AS money,
  ROW_NUMBER() OVER (ORDER BY SUM(k.money) DESC, k.type_no) AS orderby
  FROM (SELECT CASE @p_ranktype WHEN '1' THEN b.ch_branchno WHEN '2' THEN b.ch_areano ELSE d.ch_typeno END AS type_no,
      CASE @p_ranktype WHEN '1' THEN b.vch_branchname WHEN '2' THEN a.vch_areaname ELSE t.vch_typename END AS type_name, o.num_num - o.num_back AS num,
      CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE (o.num_num - o.num_back) * o.num_price * o.int_discount / 100.0 END AS money
    FROM selrofen_u_tmp_orderdish o JOIN selrofen_u_checkout_master m ON m.ch_payno = o.ch_payno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
      LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno LEFT JOIN selrofen_hq_branch_info b ON b.ch_branchno = (SELECT MAX(ch_branchno) FROM selrofen_sys_company)
      LEFT JOIN selrofen_hq_branch_area a ON a.ch_areano = b.ch_areano
    WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt)
      AND (@p_ishot <> '1' OR EXISTS (SELECT 1 FROM selrofen_u_dish_warn w WHERE w.ch_dishno = o.ch_dishno AND w.ch_state = '1' AND w.num_warn - w.num_sale <= 0))) k
  GROUP BY k.type_no, k.type_name ORDER BY orderby
RETURN 0
