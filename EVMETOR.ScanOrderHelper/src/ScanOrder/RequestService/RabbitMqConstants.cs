using Assistant.Kernel;

namespace Assistant.ScanOrder.RequestService
{
    public class RabbitMqConstants
    {
        
        public const string UserName = "diancan";
        public const string Password = "<RABBITMQ_PASSWORD>";

		public static bool IsTest = GlobalEnvironment.Current.IsSMTest;
		public static readonly string RabbitMqUri = SqlEnvironment.GetSetting("ScanOrderMqUri") != "" ? SqlEnvironment.GetSetting("ScanOrderMqUri") : IsTest ? "rabbitmq://testmq.example/diancan" : "rabbitmq://mq.example/diancan";
	}
}
