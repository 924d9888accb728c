-- Stand-in for the POS's SQL Server: pr_wct_get_item_specia_price, the special prices in force (dish, spec, price, member price,
-- dates, hours, weekdays Sunday first) for the KZ upload.
CREATE PROCEDURE pr_wct_get_item_specia_price
AS
SELECT ch_dishno AS item_no, vch_spec AS item_spec, num_price1 AS special_price, num_m_price1 AS special_m_price, dt_begin AS begin_date,
  dt_end AS end_date, dt_starttime AS begin_time, dt_endtime AS end_time, RTRIM(ch_sun) + RTRIM(ch_mon) + RTRIM(ch_tues) + RTRIM(ch_wed) + RTRIM(ch_thurs) + RTRIM(ch_friday) + RTRIM(ch_sat) AS weeks
FROM selrofen_bt_dish_special WHERE ch_stopflag = 'N' AND dt_end >= GETDATE() ORDER BY int_flowID
RETURN 0
