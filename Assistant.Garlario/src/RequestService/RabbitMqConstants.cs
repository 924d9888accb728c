/*
 * Holds the RabbitMQ credentials and the broker URI, chosen once between a test host and a
 * production host from the IsTest app setting.
 */
using System.Configuration; 

namespace Assistant.Garlario.RequestService
{
    public class RabbitMqConstants
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public const string UserName = "diancan";

        /// <summary>
        /// 密码
        /// </summary>
        public const string Password = "RABBITMQ_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// The setting must equal lowercase true exactly. IsTest is declared before RabbitMqUri so
        /// it is set first, and later changes to IsTest do not alter the URI already computed.
        /// </summary>
        public static bool IsTest = ConfigurationManager.AppSettings["IsTest"] == "true";

        /// <summary>
        /// 链接字符串
        /// </summary>
        public static readonly string RabbitMqUri = IsTest ? "rabbitmq://testmq.mq-host.example/diancan" : "rabbitmq://mq.mq-host.example/diancan";
    }
}
