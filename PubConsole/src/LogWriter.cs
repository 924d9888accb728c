/*
 * Appends each exception, prefixed with the local time, to one file per day in a Log folder beside
 * the program. Days are split by the file name.
 */
using System;
using System.IO;

namespace PubConsole
{
    /// <summary>
    /// 错误日志: 写入程序目录下 Log\yyyyMMdd.log
    /// </summary>
    public static class LogWriter
    {
        private static readonly object _lock = new object();

        public static void WriteErrLog(Exception e)
        {
            // Any failure, such as denied access or a full disk, is swallowed so logging never
            // throws to the caller.
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
