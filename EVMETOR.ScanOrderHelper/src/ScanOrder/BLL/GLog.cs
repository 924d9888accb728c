/*
 * Appends timestamped lines to one text file per day under the application's base directory. Push
 * entries go to a separate file for the same day. Both public entry points share one private
 * writer and one lock.
 */
using System;
using System.IO;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// The scan-order log: Log\SMLog\GLog\yyyyMMdd.txt for the requests, yyyyMMddPush.txt for the dish-warn push.
    /// Logging never throws to the caller.
    /// </summary>
    public static class GLog
    {
        private static readonly object _lock = new object();

        public static void WriteLog(string str)
        {
            Write("", str);
        }

        public static void WritePushLog(string str)
        {
            Write("Push", str);
        }

        private static void Write(string kind, string str)
        {
            try
            {
                // The lock serialises writers within the process, so lines from concurrent callers
                // neither interleave nor collide on the same file.
                lock (_lock)
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "SMLog", "GLog");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + kind + ".txt"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + "----" + str + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
