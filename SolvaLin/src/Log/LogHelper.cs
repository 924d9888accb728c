/*
 * Appends a timestamped entry to a per-day log file under the working directory's KzLogs folder,
 * unless the config key "Log" is "0". It returns "0" when logging is off or the write succeeds,
 * and the exception message plus stack trace on failure.
 */
using System;
using System.IO;

namespace SolvaLin.Log
{
    class LogHelper
    {
#pragma warning disable
        public string WriteInfoFile(string input)
        {
            try
            {
                if (SolvaLin.Global.GlobalResource.BaseConfig["Log"].ToString() == "0") return "0";
                if (!Directory.Exists(Directory.GetCurrentDirectory() + @"\KzLogs"))
                {
                    Directory.CreateDirectory(Directory.GetCurrentDirectory() + @"\KzLogs");
                }
                //每天一个日志
                string path = Directory.GetCurrentDirectory() + @"\KzLogs\" + @"LogFile(" + DateTime.Now.Date.ToString("yyyy-MM-dd") + ").txt";
                FileInfo file = new FileInfo(path);
                if (!file.Exists)
                {
                    FileStream fsNew = File.Create(path);
                    fsNew.Close();
                    file = new FileInfo(path);
                }
                // The size is checked before writing, so a file may end a little over 10,485,760
                // bytes. Past that size the file is renamed with a GUID, and OpenWrite below
                // creates a fresh file at the dated path.
                if (file.Length > 10 * 1024 * 1024)//10M
                {
                    File.Move(path, Directory.GetCurrentDirectory() + @"\KzLogs\" + @"LogFile{" + Guid.NewGuid() + "}" + @".txt");
                }
                using (FileStream fs = file.OpenWrite())
                {
                    StreamWriter sw = new StreamWriter(fs);
                    // OpenWrite starts at position 0, so without this seek the entry would
                    // overwrite the start of the log.
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.Write("\n\rLog Entry : ");
                    sw.Write("{0} {1} \n\r", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
                    sw.Write(input + "\n\r");
                    sw.Flush();
                    sw.Close();
                    return "0";
                }
            }
            catch(Exception e)
            {
                return e.Message + e.StackTrace;
            }
        }
#pragma warning restore
    }
}
