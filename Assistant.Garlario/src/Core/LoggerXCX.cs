/*
 * Writes timestamped text entries to daily log files in an xcxLog folder under the application
 * base directory, plus a separate quick-trace file. QrError and WriteScanOrderLog follow the same
 * steps: build the day's file name, create the folder if needed, move the file aside once it
 * reaches 5 MB, then append a dashed separator line with the current time followed by the message.
 * Only WriteScanOrderLog takes the shared lock and catches failures; QrError lets I/O exceptions
 * reach its caller.
 */
namespace Assistant.Garlario.Core
{
    using System;

    /// <summary>
    /// 信息日志类
    /// </summary>
    public static class LoggerXCX
    {
        static LoggerXCX()
        {
            _lock_log = new object();
        }

        /// <summary>
        /// Shared monitor for WriteScanOrderLog, so concurrent callers neither roll the same file
        /// twice nor interleave their entries.
        /// </summary>
        private static object _lock_log;

        public static void QrError(Exception ex)
        {
            // Logs the full exception text, including type, message and stack trace, through the
            // string overload.
            QrError(ex.ToString());
        }

        public static void QrError(string str)
        {
            var filepath = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"{0}", @"Log\\xcxLog\");
            // One error file per day, named from the yyyyMMdd stamp, so entries written after
            // midnight go to a new file.
            string fileName = string.Format(@"{0}\{1}ErrLog.log"
                                , filepath
                                , DateTime.Now.ToString("yyyyMMdd"));
            if (!System.IO.Directory.Exists(filepath))
            {
                System.IO.Directory.CreateDirectory(filepath);
            }
            if (System.IO.File.Exists(fileName))
            {
                var fInfo = new System.IO.FileInfo(fileName);
                // Bytes are converted to megabytes as a float. For example, 5,767,168 / 1,048,576
                // = 5.5, which meets the 5 limit and moves the file aside.
                var size = (fInfo.Length / (1024.0f * 1024));

                if (size >= 5f)
                {
                    //日志大于5M，则备启该文件
                    var cEName = string.Format(@"{0}\{1}ErrLog.log"
                                     , filepath
                                     , DateTime.Now.ToString("yyyyMMddHHmm"));
                    // The backup name adds hours and minutes, and overwrite is allowed, so a
                    // second move within the same minute replaces the earlier backup. Deleting the
                    // original lets the append below start an empty file.
                    System.IO.File.Copy(fileName, cEName, true);
                    System.IO.File.Delete(fileName);
                }
            }

            // Append mode creates the file when it is absent and writes at its end, so existing
            // entries are kept.
            System.IO.FileStream strm1 = System.IO.File.Open(fileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
            string log = "--------------------------------" + DateTime.Now +
              "\r\n";
            log = log + str;
            System.IO.StreamWriter strmWriter = new System.IO.StreamWriter(strm1);
            strmWriter.Write(log + "\r\n");
            strmWriter.Flush();
            strmWriter.Close();//自动关闭基础流strm1
        }

        public static void WriteScanOrderLog(string str)
        {
            System.IO.FileStream strm = default(System.IO.FileStream);
            System.IO.StreamWriter strmWriter = default(System.IO.StreamWriter);
            string filepath = string.Empty;
            string fileName = string.Empty;
            lock (_lock_log)
            {
                try
                {
                    filepath = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"{0}", @"Log\\xcxLog\");
                    fileName = string.Format(@"{0}\{1}Log.log"
                                    , filepath
                                    , DateTime.Now.ToString("yyyyMMdd"));
                    if (!System.IO.Directory.Exists(filepath))
                    {
                        System.IO.Directory.CreateDirectory(filepath);
                    }
                    // Any attribute set other than exactly Normal, such as Archive alone, is reset
                    // to Normal, not only ReadOnly.
                    if (System.IO.File.Exists(fileName))
                    {
                        //设置只读文件为普通可写文件，否则会以API权限不足原因无法写入日志
                        if (System.IO.File.GetAttributes(fileName) != System.IO.FileAttributes.Normal)
                        { System.IO.File.SetAttributes(fileName, System.IO.FileAttributes.Normal); }
                    }
                    if (System.IO.File.Exists(fileName))
                    {
                        var fInfo = new System.IO.FileInfo(fileName);
                        var size = (fInfo.Length / (1024.0f * 1024));

                        if (size >= 5f)
                        {
                            //日志大于5M，则备启该文件
                            var cEName = string.Format(@"{0}\{1}Log.log"
                                             , filepath
                                             , DateTime.Now.ToString("yyyyMMddHHmm"));
                            System.IO.File.Copy(fileName, cEName, true);
                            System.IO.File.Delete(fileName);
                        }
                    }

                    strm = System.IO.File.Open(fileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    string log = "--------------------------------" + DateTime.Now + "\r\n";
                    log = log + str;
                    strmWriter = new System.IO.StreamWriter(strm);
                    strmWriter.Write(log + "\r\n");
                    strmWriter.Flush();
                    strmWriter.Close();//自动关闭基础流strm
                }
                catch
                {
                    // Any failure above ends here: the writer and stream are closed if they were
                    // created, and nothing is rethrown, so a logging error never reaches the
                    // caller.
                    if (strmWriter != null)
                    {
                        strmWriter.Close();
                    }
                    if (strm != null)
                    {
                        strm.Close();
                    }
                }
            }
        }

        public static void Log(string str)
        {
            // Appends a millisecond time line and the message to a fixed path, with no lock and no
            // folder creation; failures are not caught here.
            System.IO.File.AppendAllText(@"D:\test.txt", DateTime.Now.ToString("HH:mm:ss,fff") + Environment.NewLine + str + Environment.NewLine);
        }
    }
}
