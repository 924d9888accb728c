/*
 * Base contract with one initialisation call that takes invocation parameters and returns a bool.
 */
using Assistant.Kernel.ProxyConfig;

namespace Assistant.Service.Services
{
    public interface IAssistantService
    {

        bool AssistantInit(AssistantInvokeParameter args);
    }
}
