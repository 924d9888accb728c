-- Stand-in for the POS's SQL Server: pr_rpt_sale_dishorder_cyms3, the dishes of the paid bills between two days ranked by quantity
-- (boss report 2): the first itemnum (all when 0), single dishes (item_type 0) or set meals (1), sold-out ones only (ishot 1).
CREATE PROCEDURE pr_rpt_sale_dishorder_cyms3 @p_shopid varchar(50), @p_branchno varchar(10), @p_sdt varchar(20), @p_edt varchar(20), @p_itemnum int, @p_ishot varchar(1),
  @p_item_type varchar(1), @p_operid varchar(10)
AS
SELECT TOP (CASE WHEN @p_itemnum > 0 THEN @p_itemnum ELSE 100000 END) o.ch_dishno AS item_no, d.vch_dishname AS item_name,
  SUM(o.num_num - o.num_back) AS num, SUM(CASE WHEN o.ch_presentflag = 'Y' THEN 0 ELSE (o.num_num - o.num_back) * o.num_price * o.int_discount / 100.0 END) AS money,
  ROW_NUMBER() OVER (ORDER BY SUM(o.num_num - o.num_back) DESC, o.ch_dishno) AS orderby
  FROM selrofen_u_tmp_orderdish o JOIN selrofen_u_checkout_master m ON m.ch_payno = o.ch_payno LEFT JOIN selrofen_bt_dish d ON d.ch_dishno = o.ch_dishno
  WHERE m.dt_operdate >= @p_sdt AND m.dt_operdate < DATEADD(day, 1, @p_edt)
    AND (@p_item_type NOT IN ('0', '1') OR (@p_item_type = '1' AND d.ch_suitflag = 'Y') OR (@p_item_type = '0' AND ISNULL(d.ch_suitflag, 'N') <> 'Y'))
    AND (@p_ishot <> '1' OR EXISTS (SELECT 1 FROM selrofen_u_dish_warn w WHERE w.ch_dishno = o.ch_dishno AND w.ch_state = '1' AND w.num_warn - w.num_sale <= 0))
  GROUP BY o.ch_dishno, d.vch_dishname ORDER BY num DESC, o.ch_dishno
RETURN 0
