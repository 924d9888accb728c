/*
 * Resolves RabbitMQ connection settings once at type initialization, preferring configured values
 * and falling back to built-in defaults when a setting is empty.
 */
using Assistant.Kernel;

namespace Assistant.ScanOrder.RequestService
{
    public class RabbitMqConstants
    {
        
        public static readonly string UserName = SqlEnvironment.GetSetting("ScanOrderMqUserName") != "" ? SqlEnvironment.GetSetting("ScanOrderMqUserName") : "diancan";
        public static readonly string Password = SqlEnvironment.GetSetting("ScanOrderMqPassword") != "" ? SqlEnvironment.GetSetting("ScanOrderMqPassword") : "<RABBITMQ_PASSWORD>";

		/// <summary>
		/// Declared before RabbitMqUri because static fields initialize in text order; moved below
		/// it, the URI would see IsTest as false.
		/// </summary>
		public static bool IsTest = GlobalEnvironment.Current.IsSMTest;
		public static readonly string RabbitMqUri = SqlEnvironment.GetSetting("ScanOrderMqUri") != "" ? SqlEnvironment.GetSetting("ScanOrderMqUri") : IsTest ? "rabbitmq://testmq.example/diancan" : "rabbitmq://mq.example/diancan";
	}
}
