-- Stand-in for the POS's SQL Server: pr_wxsf_gift_query, the gifts members redeem with points, less those numbered in the comma list given.
CREATE PROCEDURE pr_wxsf_gift_query @expt_gift_no_array varchar(4000)
AS
SELECT ch_giftno AS vg_no, vch_giftname AS vg_name, num_point AS vg_vip_num FROM t_m_gift
  WHERE CHARINDEX(',' + ch_giftno + ',', ',' + ISNULL(@expt_gift_no_array, '') + ',') = 0 ORDER BY ch_giftno
RETURN 0
