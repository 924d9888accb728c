using Newtonsoft.Json.Linq;

namespace JALVINO.Client
{
    /// <summary>The shop's services that the cloud's socket server calls by interface and method name.</summary>
    public interface IClientServiceContainer
    {
        /// <summary>Runs the method with the call's JSON arguments; "[ERR:]" / "[MSG:]" answers report failures.</summary>
        object GetServiceResult(string interfaceName, string methodName, params JToken[] pars);

        /// <summary>Whether the cloud answers at all: the manager connects only then.</summary>
        bool CheckServerOnline();
    }
}
