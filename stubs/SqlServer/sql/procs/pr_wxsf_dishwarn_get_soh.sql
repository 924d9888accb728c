-- Stand-in for the POS's SQL Server: pr_wxsf_dishwarn_get_soh, the dish warnings not yet pushed to the scan-order cloud.
CREATE PROCEDURE pr_wxsf_dishwarn_get_soh
AS
SELECT int_flowID AS flowid, ch_dishno AS dishno, vch_spec AS spec, num_warn, num_sale, dt_operdate AS warn_begin, dt_end AS warn_end, ch_state AS warn_status
  FROM selrofen_u_dish_warn WHERE int_flowID NOT IN (SELECT int_flowID FROM wxsf_dishwarn_up) ORDER BY int_flowID
RETURN 0
