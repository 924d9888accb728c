-- Stand-in for the POS's SQL Server: pr_wxsf_item_query, the dishes on sale for the scan-order page: oper_type 0 one dish
-- (item_no), 1 all dishes, 2 the dishes of a type (item_clsno); prices, type and unit from the dish tables.
CREATE PROCEDURE pr_wxsf_item_query @oper_type varchar(10), @item_no varchar(20), @branch_no varchar(10), @item_clsno varchar(10)
AS
SELECT d.ch_dishno AS item_no, d.vch_dishname AS item_name, d.ch_typeno AS type_no, ISNULL(t.vch_typename, '') AS type_name,
  ISNULL(u.vch_unitname, '') AS item_unit, ISNULL(d.vch_spec, '') AS item_spec, ISNULL(d.vch_spell, '') AS item_spell, '' AS item_desc,
  (SELECT TOP 1 ch_branchno FROM selrofen_sys_company) AS branch_no, ISNULL(d.num_price1, 0) AS item_price, ISNULL(d.num_m_price1, 0) AS item_mprice,
  ISNULL(d.num_price1, 0) AS item_oldprice
  FROM selrofen_bt_dish d LEFT JOIN selrofen_bt_dish_type t ON t.ch_typeno = d.ch_typeno LEFT JOIN selrofen_bt_unit u ON u.ch_unitno = d.ch_unitno
  WHERE ISNULL(d.ch_stopflag, 'N') <> 'Y'
    AND (@oper_type = '1' OR (@oper_type = '0' AND d.ch_dishno = @item_no) OR (@oper_type = '2' AND d.ch_typeno = @item_clsno))
  ORDER BY d.ch_dishno
RETURN 0
