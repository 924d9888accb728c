-- Stand-in for the POS's SQL Server: pr_wxsf_order_dish_point_deal, posts the points a chain member earned in a shop to head office:
-- the account's points grow and the points are recorded with their type and branch (002 sends type 2, payment points).
CREATE PROCEDURE pr_wxsf_order_dish_point_deal @oper_type varchar(1), @vch_memberno varchar(20), @ch_payno varchar(15), @num_point decimal(18,2),
  @num_pay decimal(18,2), @vch_memo varchar(100), @ch_type varchar(1), @ch_branchno varchar(3), @p_wxsf_pay_clear varchar(100)
AS
UPDATE t_hq_m_curamount SET num_point = num_point + @num_point WHERE vch_memberno = @vch_memberno
INSERT INTO t_hq_m_point (vch_memberno, ch_branchno, ch_type, num_point, dt_operdate) VALUES (@vch_memberno, @ch_branchno, @ch_type, @num_point, GETDATE())
RETURN 0
