-- Stand-in for the POS's SQL Server: pr_wxsf_card_point_yd, credits a member card with the points its takeout order earns
-- (f_get_point_card) and records them as payment points (t_m_point type 2).
CREATE PROCEDURE pr_wxsf_card_point_yd @card_id varchar(30), @orderno varchar(30), @amount decimal(18,2), @branch_no varchar(10), @branch_name varchar(100)
AS
DECLARE @point decimal(18,2)
SET @point = dbo.f_get_point_card(@card_id, @amount)
IF @point = 0
  RETURN 0
UPDATE t_m_curamount SET num_point = num_point + @point WHERE vch_memberno = @card_id
INSERT INTO t_m_point (vch_memberno, ch_type, num_point, dt_operdate) VALUES (@card_id, '2', @point, GETDATE())
RETURN 0
