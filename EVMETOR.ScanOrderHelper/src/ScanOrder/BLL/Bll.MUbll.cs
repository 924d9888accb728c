/*
 * Turns an exception into readable text for logs, giving its type name, message and stack trace,
 * plus the same three fields for the immediate inner exception if there is one.
 */
using System;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using System.Runtime.Serialization.Json;
using System.Diagnostics;
using Dapper;
using MassTransit;
using Newtonsoft.Json;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;

namespace Assistant.ScanOrder.BLL
{
    public class MU
    {
        /// <summary>
        /// 递归获取异常详细信息
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GED(Exception ex)
        {
            // A null exception yields this empty string.
            string message = string.Empty;
            if (ex == null)
                return message;

            try
            {
                message = string.Format(
                    "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                    ex.GetType().Name, ex.Message, ex.StackTrace);

                // Only the direct InnerException is appended; exceptions nested deeper than that
                // are not walked.
                if (ex.InnerException != null)
                    message += string.Format(
                        "InnerException异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                        ex.InnerException.GetType().Name, ex.InnerException.Message, ex.InnerException.StackTrace);
            }
            catch { }

            // The empty catch means that if formatting throws, the method returns whatever text
            // was built before the failure.
            return message;
        }

    }

}
