-- Stand-in for the POS's SQL Server: MT_Get_Special_Inf, the special prices in force (dish, dates, hours, weekdays Sunday first, price) for the handheld terminal.
CREATE PROCEDURE MT_Get_Special_Inf @iMTNo varchar(10), @iResult int OUTPUT, @strResult varchar(200) OUTPUT
AS
SELECT RIGHT(ch_dishno, 5) AS cCode, vch_spec AS cSpec, 1 AS fQty, '0' AS bType, dt_begin AS dtBegin, dt_end AS dtEnd, dt_starttime AS TimeBegin, dt_endtime AS TimeEnd,
  RTRIM(ch_sun) + RTRIM(ch_mon) + RTRIM(ch_tues) + RTRIM(ch_wed) + RTRIM(ch_thurs) + RTRIM(ch_friday) + RTRIM(ch_sat) AS WeekFlag,
  RIGHT(ch_dishno, 5) AS cSpecialCode, vch_spec AS cSpecialSpec, '1' AS bSpecialFlag, 1 AS fSpecialQty, num_price1 AS fSpecialPrice
FROM selrofen_bt_dish_special WHERE ch_stopflag = 'N' AND dt_end >= GETDATE() ORDER BY int_flowID
SET @iResult = @@ROWCOUNT
SET @strResult = CASE WHEN @iResult > 0 THEN 'OK' ELSE 'no specials' END
RETURN 0
