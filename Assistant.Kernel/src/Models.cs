namespace Assistant.Kernel
{
    /// <summary>A shop registration record of the ISS assistant (RegIssmstj6Context), kept as JSON.</summary>
    public class RegRecordItem
    {
        public string MerchantCode { get; set; }
        public string AssistantCode { get; set; }
        public string DBName { get; set; }
    }
}

namespace Assistant.Kernel.ProxyConfig
{
    /// <summary>Argument of the assistant's service calls (IAssistantService, IAssistantClientService).</summary>
    public class AssistantInvokeParameter
    {
    }
}
