using System;
using System.IO;

namespace JALVINO.Client
{
    /// <summary>The socket link's log: one file a day under SocketLog beside the program.</summary>
    public static class SocketLogger
    {
        static readonly object Gate = new object();

        public static void Info(string message)
        {
            lock (Gate)
            {
                var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SocketLog");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now.ToString("HH:mm:ss.fff ") + message + Environment.NewLine);
            }
        }
    }
}
