/*
 * Writes timestamped text entries to day-named log files under Log\XCXLog beneath the application
 * base, keeping informational and error entries in separate files. Info and Error follow the same
 * steps under one shared lock: build the path, create the folder, move aside a file that has
 * reached 5 MB, then append a dashed separator line with the time, followed by the message. Info
 * swallows write failures, while Error lets them reach the caller. Log instead appends to a fixed
 * path with no lock and no rotation.
 */
using System;
using System.IO;
using System.Linq;

namespace Assistant.Garlario
{
    public static class LoggerXCX
    {
        /// <summary>
        /// Serialises Info and Error writes so concurrent callers do not interleave or collide when rolling
        /// the daily file.
        /// </summary>
        private static object _lock_log;

        static LoggerXCX()
        {
            _lock_log = new object();
        }

        /// <summary>
        /// Forwards the text unchanged to Error, since ToString on a string returns the same text;
        /// a null argument throws here, before Error is reached.
        /// </summary>
        public static void QrError(string ex)
        {
            Error(ex.ToString());
        }

        /// <summary>
        /// Runs under the same lock as Info but without a try block, so a failing write surfaces
        /// to the caller.
        /// </summary>
        public static void Error(string str)
        {
            lock (_lock_log)
            {

                // Resolves to the application base followed by Log\XCXLog; the yyyyMMdd prefix in
                // the file name below starts a new ErrLog.log file each calendar day.
                var folder = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", "Log\\XCXLog");
                var fileName = string.Format("{0}\\{1}ErrLog.log", folder, DateTime.Now.ToString("yyyyMMdd"));

                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                if (File.Exists(fileName))
                {
                    var fileInfo = new FileInfo(fileName);
                    // Converts bytes to megabytes in floating point: 5,242,880 bytes gives 5.0 and
                    // triggers rotation, while 5,000,000 bytes gives about 4.77 and does not.
                    var size = fileInfo.Length / 1024f / 1024f;

                    if (size >= 5)
                    {
                        // The archive name adds hours and minutes, and the copy overwrites, so a
                        // second rotation within the same minute replaces the earlier archive. The
                        // delete lets the append below start a fresh file.
                        var newFile = string.Format("{0}\\{1}ErrLog.log", folder, DateTime.Now.ToString("yyyyMMddHHmm"));
                        File.Copy(fileName, newFile, true);
                        File.Delete(fileName);
                    }
                }
                FileStream file = File.Open(fileName, FileMode.Append, FileAccess.Write);

                var logInfo = "--------------------------------" + DateTime.Now + "\r\n";
                logInfo += str; ;
                StreamWriter writer = new StreamWriter(file);
                writer.Write(logInfo + "\r\n");
                writer.Flush();
                writer.Close();
            }

        }

        public static void Info(string str)
        {


            FileStream file = null;
            StreamWriter writer = null;
            try
            {
                lock (_lock_log)
                {
                    var folder = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", "Log\\XCXLog");
                    var fileName = string.Format("{0}\\{1}Log.log", folder, DateTime.Now.ToString("yyyyMMdd"));

                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    // Any attribute set other than exactly Normal, such as ReadOnly, is reset so
                    // that the append and the rotation delete are not refused.
                    if (File.Exists(fileName) && File.GetAttributes(fileName) != FileAttributes.Normal)
                    {
                        File.SetAttributes(fileName, FileAttributes.Normal);
                    }

                    if (File.Exists(fileName))
                    {
                        var fileInfo = new FileInfo(fileName);
                        var size = fileInfo.Length / 1024f / 1024f;

                        if (size >= 5)
                        {
                            var newFile = string.Format("{0}\\{1}Log.log", folder, DateTime.Now.ToString("yyyyMMddHHmm"));
                            File.Copy(fileName, newFile, true);
                            File.Delete(fileName);
                        }
                    }
                    file = File.Open(fileName, FileMode.Append, FileAccess.Write);

                    var logInfo = "--------------------------------" + DateTime.Now + "\r\n";
                    logInfo += str; ;
                    writer = new StreamWriter(file);
                    writer.Write(logInfo + "\r\n");
                    writer.Flush();
                    writer.Close();

                }
            }
            catch
            {
                // Any failure in the locked body lands here and is not rethrown; whichever of the
                // writer or stream was opened before the failure is closed, so no file handle is
                // kept.
                if (writer != null)
                {
                    writer.Close();
                }
                if (file != null)
                {
                    file.Close();
                }
            }

        }

        public static void Log(string str)
        {
            // Appends to a fixed file outside the log folder with no lock and no size check,
            // writing the time stamp on its own line before the text.
            File.AppendAllText("D:\\test.txt", DateTime.Now.ToString("HH:mm:ss,ms") + Environment.NewLine + str + Environment.NewLine);
        }
    }
}
