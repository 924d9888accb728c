-- Stand-in for the POS's SQL Server: pr_wxsf_item_stockquery, whether a dish (and spec) is sold out now (is_warn 1): a current
-- sold-out warning whose sales reached its quantity.
CREATE PROCEDURE pr_wxsf_item_stockquery @oper_type varchar(10), @item_no varchar(20), @branch_no varchar(10), @item_clsno varchar(10),
  @item_spec nvarchar(50)
AS
SELECT d.ch_dishno AS item_no, @item_spec AS item_spec,
  CASE WHEN EXISTS (SELECT 1 FROM selrofen_u_dish_warn w WHERE w.ch_dishno = d.ch_dishno AND ISNULL(w.vch_spec, '') = @item_spec AND w.ch_state = '1'
    AND w.num_warn - w.num_sale <= 0 AND w.dt_operdate <= GETDATE() AND w.dt_end >= GETDATE()) THEN '1' ELSE '0' END AS is_warn
  FROM selrofen_bt_dish d WHERE d.ch_dishno = @item_no
RETURN 0
