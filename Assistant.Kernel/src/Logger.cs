using System;
using System.IO;

namespace Assistant.Kernel
{
    /// <summary>One entry for Logger.Add: an Error entry when Error is set, an Info entry otherwise.</summary>
    public class LogData
    {
        public string Message { get; set; }
        public Exception Error { get; set; }
    }

    /// <summary>
    /// Appends to dated files under the program's Log folder: Log\{area}\yyyyMMdd.log
    /// (areas: XCX for the mini-program, DCB for the order terminals, Pos, Error, Info).
    /// Logging never throws to the caller.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();

        public static void XCXLog(string message) { Write("XCX", message, null); }

        public static void XCXError(string message) { Write("XCX", "[Error] " + message, null); }

        public static void DCB(string message) { Write("DCB", message, null); }

        public static void DCB(string message, Exception ex) { Write("DCB", message, ex); }

        public static void Pos(string message) { Write("Pos", message, null); }

        public static void Error(string message) { Write("Error", message, null); }

        public static void Error(string message, Exception ex) { Write("Error", message, ex); }

        public static void Info(string message, Exception ex) { Write("Info", message, ex); }

        public static void Add(LogData data)
        {
            Write(data.Error == null ? "Info" : "Error", data.Message, data.Error);
        }

        private static void Write(string area, string message, Exception ex)
        {
            try
            {
                lock (_lock)
                {
                    string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", area);
                    Directory.CreateDirectory(folder);
                    string text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message
                        + (ex == null ? "" : Environment.NewLine + ex) + Environment.NewLine;
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"), text);
                }
            }
            catch
            {
            }
        }
    }
}
