/*
 * Writes diagnostic output in three ways. Debug goes through a log4net logger that Init fetches.
 * Info appends timestamped lines to a daily .log file. Error appends formatted exception details
 * to a daily .txt file and then prunes old .txt files. Init must run first, because it sets both
 * the logger and _basePath, and the Log\kz folder under the assembly's directory is built from
 * _basePath. Info and Error share one lock, so file rollover, writes and pruning don't interleave
 * within the process. When Info fails it reports through Error, which swallows its own failures,
 * so logging never throws to callers.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using log4net;
using log4net.Config;
using System.Reflection;



namespace JalviNo.Dinner.WCT3.KZClientService
{
    public static class ClientLogger
    {
        /// <summary>
        /// Stays null until Init runs, so calling Debug before Init throws a
        /// NullReferenceException.
        /// </summary>
        static ILog infolog = null;
        /// <summary>
        /// Directory holding the executing assembly; it stays empty until Init sets it, and both
        /// Info and Error build their paths from it.
        /// </summary>
        public static string _basePath = string.Empty;
        #region Methods

        public static void Init()
        {
            infolog = LogManager.GetLogger("Logger.Info");
            // CodeBase is a file URI, so it is parsed and its path unescaped (for example %20 back
            // to a space) before the file name is stripped to leave the folder.
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            _basePath = Path.GetDirectoryName(path);
        }
        /// <summary>
        /// Guards all file work in Info and Error; Info calls Error from inside this lock when it
        /// fails, which works because a C# lock is re-entrant on the same thread.
        /// </summary>
        private static object _lock_log = new object();



        /// <summary>
        /// 写入调试信息
        /// </summary>
        /// <param name="message"></param>
        public static void Debug(string message,Exception ex=null)
        {

            if (ex==null)
            {
                infolog.Debug(message);
            }
            else
            {
                infolog.Debug(message, ex);
            }
        }

        /// <summary>
        /// 写入info日志
        /// </summary>
        /// <param name="message"></param>
        public static void Info(string message)
        {
            try
            {
                lock (_lock_log)
                {
                    // Info logs live in Log\kz under the base path, one file per day named with
                    // the yyyyMMdd date followed by Log.log.
                    string path = System.IO.Path.Combine(_basePath, "Log", "kz");
                    var logPath = string.Format("{0}\\{1}Log.log", path, DateTime.Now.ToString("yyyyMMdd"));
                    //创建日志目录，按天存储日志信息
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    //如果日志文件大于5M 转移文件并按时间重命名文件
                    if (File.Exists(logPath))
                    {
                        FileInfo info = new FileInfo(logPath);

                        // Size in megabytes; a file of 5,242,880 bytes gives exactly 5.0 and
                        // triggers the rollover.
                        float fileSize = info.Length / (1024.0f * 1024.0f);

                        //5M文件添加
                        if (fileSize >= 5)
                        {
                            // The full file is copied to a name that adds the hour and minute
                            // (yyyyMMddHHmm plus Log.log) and is then deleted, so the Open below
                            // starts a fresh daily file; a second rollover within the same minute
                            // overwrites the earlier copy.
                            string dateStr1 = string.Format("{0}\\{1}Log.log", path, DateTime.Now.ToString("yyyyMMddHHmm"));
                            File.Copy(logPath, dateStr1, true);
                            File.Delete(logPath);
                        }
                    }


                    //使用是log写法
                    var fs = File.Open(logPath, FileMode.Append, FileAccess.Write);
                    ////加入的信息
                    string msg = " 时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    // The message follows the timestamp with no separator, and the extra \r\n
                    // written below leaves a blank line between entries.
                    msg += message + "\r\n";

                    var m_streamWriter = new StreamWriter(fs);
                    m_streamWriter.Write(msg + "\r\n");
                    m_streamWriter.Flush();
                    m_streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // Error swallows its own exceptions, so a failure to write the info log doesn't
                // escape to the caller.
                Error("客至日志记录失败", ex);
            }


        }
        /// <summary>
        /// 写入错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public static void Error(string message,Exception ex=null)
        {
            try
            {
                // The exception block is built only when ex is given; otherwise only the timestamp
                // and message are written.
                StringBuilder strBuilder = new StringBuilder();
                if (ex != null)
                {
                    strBuilder.Append("*************************************** \n");
                    strBuilder.AppendFormat(" 异常发生时间： {0} \n", DateTime.Now);
                    strBuilder.AppendFormat(" 异常类型： {0} \n", ex.GetType().ToString());
                    strBuilder.AppendFormat(" 导致当前异常的 Exception 实例： {0} \n", ex.InnerException);
                    strBuilder.AppendFormat(" 导致异常的应用程序或对象的名称： {0} \n", ex.Source);
                    strBuilder.AppendFormat(" 引发异常的方法： {0} \n", ex.TargetSite);
                    strBuilder.AppendFormat(" 异常堆栈信息： {0} \n", ex.StackTrace);
                    strBuilder.AppendFormat(" 异常消息： {0} \n", ex.Message);
                    strBuilder.Append("***************************************");
                }



                lock (_lock_log)
                {
                    if (!Directory.Exists(_basePath + "\\Log\\kz"))
                    {
                        Directory.CreateDirectory(_basePath + "\\Log\\kz");
                    }

                    // Error files are named with the yyyy-MM-dd date followed by Error.txt, a
                    // different date format and extension from Info's daily .log files.
                    var path = _basePath + "\\Log\\kz\\" + DateTime.Now.ToString("yyyy-MM-dd") + "Error.txt";


                    StreamWriter sw = null;
                    try
                    {
                        // Opens in append mode with UTF-8 encoding and creates the file if it is
                        // absent.
                        using (sw = new StreamWriter(path, true, Encoding.UTF8))
                        {
                            sw.WriteLine("时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + message + ":" + (ex != null ? strBuilder.ToString() : "") + Environment.NewLine);
                        }


                        DirectoryInfo dir = new DirectoryInfo(_basePath + "\\Log\\kz");

                        //获取日志目录下的所有txt文件
                        var fileInfos = dir.GetFiles("*.txt").OrderBy(p => p.CreationTime).ToList();

                        //判断文件是不是大于5
                        if (fileInfos != null && fileInfos.Count > 5)
                        {
                            // Keeps the five newest files by creation time: with 7 files, Take(2)
                            // selects the two oldest for deletion.
                            var filepaths = fileInfos.Take(fileInfos.Count - 5).ToList();


                            foreach (var item in filepaths)
                            {
                                item.Delete();
                            }
                        }
                    }
                    finally
                    {
                        if (sw != null)
                        {
                            sw.Close();
                            sw = null;
                        }
                    }
                }


            }
            catch (Exception)
            {


            }
        }
        #endregion
    }
}
