using Assistant.Kernel;
using System;

namespace Assistant.Service
{
    /// <summary>
    /// The takeout log: entries go to the kernel's log, tagged with their module.
    /// </summary>
    public static class WaiMaiLog
    {
        public static void WriteLog(string message, string module)
        {
            Logger.Add(new LogData { Message = "[" + module + "] " + message });
        }

        public static void RecordException(Exception ex, string module, string message)
        {
            Logger.Add(new LogData { Message = "[" + module + "] " + message, Error = ex });
        }
    }
}
