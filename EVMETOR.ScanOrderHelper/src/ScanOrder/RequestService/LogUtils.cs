/*
 * Appends timestamped lines to a per-day UTF-8 text file under Log\SMLog\qrLog in the application
 * base directory. Every public Log overload turns its value into a string and forwards it to one
 * of two WriteLog methods; the variant with the bool flag set writes to a separate file whose name
 * starts with "global-".
 */
using System.IO;
using System.Text;

using Newtonsoft.Json;

namespace Assistant.ScanOrder.RequestService {
	public class LogUtils {
		/// <summary>
		/// 写日志
		/// </summary>
		/// <param name="str"></param>
		private static void WriteLog(string str) {
			// Any I/O error, such as a locked file, is swallowed so logging never throws to the
			// caller.
			try {
				string _dir = System.AppDomain.CurrentDomain.BaseDirectory + @"Log\SMLog\qrLog\\";
				if(!Directory.Exists(_dir)) {
					Directory.CreateDirectory(_dir);
				}
				// The file name is the local date as yyyyMMdd followed by MQ.txt, so each day
				// starts a new file; FileMode.Append creates it if absent.
				string _path = _dir + System.DateTime.Now.ToString("yyyyMMdd") + "MQ.txt";
				FileStream fs = new FileStream(_path, FileMode.Append);
				StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
				// Each line starts with the time to milliseconds and four dashes before the text.
				sw.WriteLine(System.DateTime.Now.ToString("HH:mm:ss.fff") + "----" + str);
				sw.Close();
				fs.Close();
			}
			catch { }
		}
		/// <summary>
		/// 写日志
		/// </summary>
		/// <param name="str"></param>
		private static void WriteLog(string str, bool isglobal) {
			try {
				string _dir = System.AppDomain.CurrentDomain.BaseDirectory + @"Log\SMLog\qrLog\\";
				if(!Directory.Exists(_dir)) {
					Directory.CreateDirectory(_dir);
				}

				string file_name = System.DateTime.Now.ToString("yyyyMMdd") + "MQ.txt";
				if(isglobal) {
					file_name = "global-" + file_name;
				}
				string _path = _dir + file_name;

				FileStream fs = new FileStream(_path, FileMode.Append);
				StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
				sw.WriteLine(System.DateTime.Now.ToString("HH:mm:ss.fff") + "----" + str);
				sw.Close();
				fs.Close();
			}
			catch { }
		}

		public static void Log(string str, bool isglobal) {
			WriteLog(str, isglobal);
		}
		public static void Log(string str) {
			WriteLog(str);
		}

		public static void Log(short n) {
			WriteLog(n.ToString());
		}
		public static void Log(int n) {
			WriteLog(n.ToString());
		}
		public static void Log(long n) {
			WriteLog(n.ToString());
		}
		public static void Log(decimal n) {
			WriteLog(n.ToString());
		}
		public static void Log(float n) {
			WriteLog(n.ToString());
		}
		public static void Log(double n) {
			WriteLog(n.ToString());
		}

		public static void Log(bool bl) {
			WriteLog(bl.ToString());
		}

		/// <summary>
		/// Objects are written as their Newtonsoft JSON text.
		/// </summary>
		public static void Log(object obj) {
			WriteLog(JsonConvert.SerializeObject(obj));
		}

	}
}
