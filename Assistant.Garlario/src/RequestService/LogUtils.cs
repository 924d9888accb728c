/*
 * Appends single timestamped lines to day-named text files under the application's Log folder,
 * writing either to the plain daily file or to a global- prefixed one. The public Log overloads
 * convert numbers and bools with ToString, serialize other objects to JSON, and pass the text to
 * one of two private writers. Every failure inside the writers is swallowed, so logging never
 * throws to the caller.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Assistant.Garlario.RequestService
{
    public class LogUtils
    {
        private static void WriteLog(string str)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Log\\\\xcxLog\\";
                //检查是否存在文件夹 
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The name is a day stamp plus MQ.txt, so each calendar day gets its own file and
                // a new day starts a new one without any rotation.
                string fileName = DateTime.Now.ToString("yyyyMMdd") + "MQ.txt"; //文件名
                string strPath = path + fileName;
                // FileMode.Append creates the file if it is missing and writes at its end; each
                // call opens and closes the file, so no handle is kept between lines.
                var stream = new FileStream(strPath, FileMode.Append);
                StreamWriter sw = new StreamWriter(stream, Encoding.UTF8);
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "----" + str);
                sw.Close();
                //关闭文件流
                stream.Close();
            }
            catch
            {

            }
        }

        private static void WriteLog(string str, bool isglobal)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Log\\\\xcxLog\\";
                //检查是否存在文件夹 
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string fileName = DateTime.Now.ToString("yyyyMMdd") + "MQ.txt"; //文件名
                // The global flag only prefixes the name, so yyyyMMddMQ.txt becomes
                // global-yyyyMMddMQ.txt in the same folder.
                if (isglobal) fileName = "global-" + fileName;
                string strPath = path + fileName;
                var stream = new FileStream(strPath, FileMode.Append);
                StreamWriter sw = new StreamWriter(stream, Encoding.UTF8);
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "----" + str);
                sw.Close();
                //关闭文件流
                stream.Close();
            }
            catch
            {

            }
        }



        public static void Log(string str, bool isglobal)
        {
            WriteLog(str, isglobal);
        }

        public static void Log(string str)
        {
            WriteLog(str);
        }

        public static void Log(short n)
        {
            WriteLog(n.ToString());
        }

        public static void Log(int n)
        {
            WriteLog(n.ToString());
        }

        public static void Log(long n)
        {
            WriteLog(n.ToString());
        }

        public static void Log(decimal n)
        {
            // ToString uses the current culture, so decimal and floating-point values may be
            // written with a comma as the decimal separator.
            WriteLog(n.ToString());
        }

        public static void Log(float n)
        {
            WriteLog(n.ToString());
        }

        public static void Log(double n)
        {
            WriteLog(n.ToString());
        }

        public static void Log(bool bl)
        {
            WriteLog(bl.ToString());
        }

        /// <summary>
        /// A string argument binds to Log(string), so only other types reach this JSON path; a null
        /// object is written as the text null.
        /// </summary>
        public static void Log(object obj)
        {
            WriteLog(JsonConvert.SerializeObject(obj));
        }
    }
}
