-- Stand-in for the POS's SQL Server: pr_wxsf_member_add_point, points for a consumption: a t_m_point entry (type 2, pay points) and the
-- card's point total.
CREATE PROCEDURE pr_wxsf_member_add_point @card_id varchar(20), @oper_date varchar(20), @flow_no varchar(30), @consum_amt decimal(18,2),
  @acc_num decimal(18,2), @oper_des nvarchar(100)
AS
IF NOT EXISTS (SELECT 1 FROM t_m_curamount WHERE vch_memberno = @card_id)
BEGIN
  SELECT '0' AS retcode, '无此会员' AS msg
  RETURN 0
END
INSERT INTO t_m_point (vch_memberno, ch_type, num_point, dt_operdate, vch_flowno, num_consum, vch_memo)
  VALUES (@card_id, '2', @acc_num, ISNULL(@oper_date, GETDATE()), @flow_no, @consum_amt, @oper_des)
UPDATE t_m_curamount SET num_point = num_point + @acc_num WHERE vch_memberno = @card_id
SELECT '1' AS retcode, '' AS msg
RETURN 0
