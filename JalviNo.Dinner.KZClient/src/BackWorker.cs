/*
 * Runs five endless background loops, each on its own task, that call one notice or upload job and
 * then sleep between rounds. StartBackWork first reads four wait intervals from appSettings into
 * the static fields at the bottom, then starts the tasks. All the loops share the one static
 * token. Each loop logs and swallows exceptions from its job, so a failing job is retried after
 * the next wait and the loop keeps going. Whether startup succeeded is published through
 * ClientContext.Current.IsCreateWorkJob.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using JalviNo.Dinner.WCT3.KZClientService.Notice;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientService;
using System.Configuration;

namespace JalviNo.Dinner.KZClient
{
    public class BackWorker
    {
        /// <summary>
        /// Created as a default token, which has no CancellationTokenSource behind it, so nothing
        /// in this class can cancel it and the ThrowIfCancellationRequested checks in the loops do
        /// not throw.
        /// </summary>
        static CancellationToken token;

        /// <summary>
        /// 执行后台任务
        /// </summary>
        public static void StartBackWork()
        {
            try
            {
                token = new CancellationToken();
                // Each setting is optional: a missing or empty value keeps the 300-second default
                // from the fields below. A non-numeric value makes Convert.ToInt32 throw before
                // any task is started, so control goes to the catch with no loop running.
                var noticeWaitSecond_ = ConfigurationManager.AppSettings["NoticeWaitSecond"];
                var uploadData_ = ConfigurationManager.AppSettings["UploadDataWaitSecond"];
                var dishWarnWaitSecond_ = ConfigurationManager.AppSettings["DishWarnWaitSecond"];
                var toDaySaleDataWaitSecond_ = ConfigurationManager.AppSettings["ToDaySaleDataWaitSecond"];
                if (!string.IsNullOrEmpty(noticeWaitSecond_))
                {
                    noticeWaitSecond = Convert.ToInt32(noticeWaitSecond_);
                }
                if (!string.IsNullOrEmpty(uploadData_))
                {
                    uploadData = Convert.ToInt32(uploadData_);
                }
                if (!string.IsNullOrEmpty(dishWarnWaitSecond_))
                {
                    dishWarnWaitSecond = Convert.ToInt32(dishWarnWaitSecond_);
                }
                if (!string.IsNullOrEmpty(toDaySaleDataWaitSecond_))
                {
                    toDaySaleDataWaitSecond = Convert.ToInt32(toDaySaleDataWaitSecond_);
                }

                // The tasks are started one after another and never awaited, so StartBackWork
                // returns as soon as the last Start call is made. Each task body blocks its thread
                // in Thread.Sleep for as long as it runs.
                Task taskOrderNotice = new Task(PushOrderNotice, token);
                taskOrderNotice.Start();

                Task taskDaysSumTotal = new Task(GetDaysSumTotal, token);
                taskDaysSumTotal.Start();

                Task taskUploadData = new Task(UploadData, token);
                taskUploadData.Start();

                //推送估清消息
                Task taskDishWarnNotice = new Task(PushDishWarnNotice, token);
                taskDishWarnNotice.Start();

                //推送今日销售统计任务
                Task taskTaskToDaySaleDataNotice = new Task(PushToDaySaleDataNotice, token);
                taskTaskToDaySaleDataNotice.Start();

            }
            catch
            {
                // On failure IsCreateWorkJob stays false and the success flag below is skipped.
                ClientContext.Current.IsCreateWorkJob = false;
                return;
            }
            ClientContext.Current.IsCreateWorkJob = true;
        }

        /// <summary>
        /// 推送数据
        /// </summary>
        public static void PushOrderNotice()
        {
            while (true)
            {
                //可以在合适的位置监控token的状态
                token.ThrowIfCancellationRequested();
                try
                {
                    OrderNotice.WorkOnce();
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("推送客至订单状态消息失败！", ex);
                }
                finally
                {
                    // A configured value of 5 gives a 5000 ms wait between pushes. Because the wait
                    // sits in the finally block, a failed push is retried after the same
                    // delay.
                    Thread.Sleep(noticeWaitSecond * 1000);
                }
            }
        }

        /// <summary>
        /// Runs the daily summary job once right at startup and then once every 24 hours. This
        /// interval is fixed and is not read from configuration.
        /// </summary>
        public static void GetDaysSumTotal()
        {
            while (true)
            {
                //可以在合适的位置监控token的状态
                token.ThrowIfCancellationRequested();
                try
                {
                    DaySumNotice.WorkOnce();
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("推送日结数据失败！", ex);
                }
                finally
                {
                    Thread.Sleep(TimeSpan.FromDays(1));
                }
            }
        }

        /// <summary>
        /// Assigned from outside this class. While it is null the upload loop only sleeps, so it
        /// can be set after StartBackWork and is picked up on the next round.
        /// </summary>
        public static Action UploadAction = null;
        public static void UploadData()
        {
            while (true)
            {
                //可以在合适的位置监控token的状态
                token.ThrowIfCancellationRequested();
                try
                {
                    if (UploadAction != null)
                    {
                        UploadAction();
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("食通天8定时上传数据失败！！", ex);
                }
                finally
                {
                    // Uses the UploadDataWaitSecond setting, which defaults to 300 seconds.
                    Thread.Sleep(uploadData * 1000);
                }
            }
        }

        /// <summary>
        /// 推送估清提醒
        /// </summary>
        public static void PushDishWarnNotice()
        {
            while (true)
            {
                //可以在合适的位置监控token的状态
                token.ThrowIfCancellationRequested();
                try
                {
                    DishWarnNotice.WorkOnce();
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("估清定时上传数据失败！！", ex);
                }
                finally
                {
                    Thread.Sleep(dishWarnWaitSecond * 1000);
                }
            }
        }

        /// <summary>
        /// 推送今日销售数据
        /// </summary>
        public static void PushToDaySaleDataNotice()
        {
            while (true)
            {
                //可以在合适的位置监控token的状态
                token.ThrowIfCancellationRequested();
                try
                {
                    DaySalesStatisticsNotice.WorkOnce();
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("销售数据定时上传数据失败！！", ex);
                }
                finally
                {
                    Thread.Sleep(toDaySaleDataWaitSecond * 1000);
                }
            }
        }

        /// <summary>
        /// Intervals are in seconds and are multiplied by 1000 for Thread.Sleep, so the default of
        /// 300 means one round every five minutes. Values must stay below 2,147,484 for the
        /// millisecond product to fit in an int.
        /// </summary>
        private static int noticeWaitSecond = 300;         // 推送订单状态消息时间间隔
        private static int uploadData = 300;               // 食通天8上传数据
        private static int dishWarnWaitSecond = 300;       // 推送估清提醒时间间隔
        private static int toDaySaleDataWaitSecond = 300;  // 推送今日销售统计数据时间间隔


    }
}
