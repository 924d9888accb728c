/*
 * Appends timestamped entries to per-day files in Log\SMLog under the application base directory,
 * one general file and one error file, under one shared static lock; before writing, a file of 5
 * MB or more is moved to a minute-stamped backup. Log instead writes to a fixed path with neither
 * lock nor rotation.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
namespace Assistant.ScanOrderHelper
{
    public static class LoggerSM
    {
        /// <summary>
        /// Created in the static constructor before any member runs; Log never takes it.
        /// </summary>
        private static object _lock_log;
        static LoggerSM()
        {
            _lock_log=new object();
        }
        public static void QrError(Exception ex)
        {
            QrError(ex.ToString());
        }
        /// <summary>
        /// Uses the same folder as the scan-order log but a separate ErrLog file per day, under the
        /// same lock as WriteScanOrderLog.
        /// </summary>
        public static void QrError(string str)
        {
            lock (_lock_log)
            {
                string path = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", @"Log\SMLog");
                string filepath = string.Format(@"{0}\{1}ErrLog.log", path, DateTime.Now.ToString("yyyyMMdd"));
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                if (File.Exists(filepath))
                {
                    FileInfo f = new FileInfo(filepath);
                    var size = f.Length / 1024f / 1024f;
                    // Length becomes megabytes as a float, so a 5,242,880-byte file gives 5.0 and
                    // rotates; the check runs before writing, so a file can pass 5 MB by one
                    // entry.
                    if (size >= 5)
                    {
                        string backupfilepath = string.Format(@"{0}\{1}ErrLog.log", path, DateTime.Now.ToString("yyyyMMddHHmm"));
                        // Copy with overwrite, then delete; the Append open below recreates an
                        // empty file. A second rotation in the same minute overwrites that
                        // minute's backup.
                        File.Copy(filepath, backupfilepath, true);
                        File.Delete(filepath);
                    }
                }
                FileStream fs = System.IO.File.Open(filepath, FileMode.Append, FileAccess.Write);

                // The verbatim string embeds the source file's line break plus four spaces, so
                // each message begins indented on the line after the dashed timestamp.
                string strTemp = "--------------------------------" + DateTime.Now+@"
    ";
                strTemp += str;
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(strTemp + @"
    ");

                sw.Flush();
                sw.Close();
            }
        }
        public static void WriteScanOrderLog(string str)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            lock (_lock_log)
            {
                try
                {
                    string path = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", @"Log\SMLog");
                    string filepath = string.Format(@"{0}\{1}Log.log", path, DateTime.Now.ToString("yyyyMMdd"));
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    // Compares the whole attribute set to Normal, so flags such as ReadOnly or
                    // Archive are cleared, and clearing ReadOnly lets the later delete and append
                    // succeed.
                    if (File.Exists(filepath) && File.GetAttributes(filepath) != FileAttributes.Normal)
                    {
                        File.SetAttributes(filepath, FileAttributes.Normal);
                    }

                    if (File.Exists(filepath))
                    {
                        FileInfo f = new FileInfo(filepath);
                        var size = f.Length / 1024f / 1024f;
                        if (size >= 5)
                        {
                            string backupfilepath = string.Format(@"{0}\{1}Log.log", path, DateTime.Now.ToString("yyyyMMddHHmm"));
                            File.Copy(filepath, backupfilepath, true);
                            File.Delete(filepath);
                        }
                    }

                    fs = System.IO.File.Open(filepath, FileMode.Append, FileAccess.Write);

                    string strTemp = "--------------------------------" + DateTime.Now + @"
";
                    strTemp += str;
                    sw = new StreamWriter(fs);
                    sw.Write(strTemp + @"
");

                    sw.Flush();
                    sw.Close();
                }
                catch (Exception)
                {
                    // Every failure ends here after closing what was opened, so the entry is
                    // dropped silently, whereas QrError lets IO exceptions reach its caller.
                    if (sw != null)
                        sw.Close();
                    if (fs != null)
                        fs.Close();
                }
            }
        }

        public static void Log(string str) 
        {
            // Writes to a fixed absolute path with no lock and a time-only stamp such as
            // 14:03:07,125; AppendAllText creates the file but throws if the drive or folder is
            // missing.
            File.AppendAllText("D:\\test.txt", DateTime.Now.ToString("HH:mm:ss,fff") + Environment.NewLine + str + Environment.NewLine);
        }
    }
}
