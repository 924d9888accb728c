-- Stand-in for the POS's SQL Server: pr_wxsf_member_write_evaluate, a member's appraisal of an order; one per order.
CREATE PROCEDURE pr_wxsf_member_write_evaluate @orderno varchar(30), @dt_appraise varchar(20), @dt_orderdate varchar(20), @vch_memberno varchar(20),
  @mobile varchar(30), @vch_appraise nvarchar(200), @num_amount decimal(18,2), @vch_paymode nvarchar(20), @vch_memo nvarchar(200), @vch_memo1 nvarchar(200)
AS
IF EXISTS (SELECT 1 FROM wxsf_vip_appraise WHERE orderno = @orderno)
BEGIN
  SELECT '0' AS return_num, '此单已评价' AS errorMessage
  RETURN 0
END
INSERT INTO wxsf_vip_appraise (orderno, dt_appraise, dt_orderdate, vch_memberno, mobile, vch_appraise, num_amount, vch_paymode, vch_memo, vch_memo1)
  VALUES (@orderno, ISNULL(@dt_appraise, GETDATE()), @dt_orderdate, @vch_memberno, @mobile, @vch_appraise, @num_amount, @vch_paymode, @vch_memo, @vch_memo1)
SELECT '1' AS return_num, '' AS errorMessage
RETURN 0
