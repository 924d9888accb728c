// JalviNo.Dinner.WCT3.KZClientMiddleWare: the KZ client's shared context, settings and helpers (016 and 018 use them).
using System.Collections.Generic;

namespace JalviNo.Dinner.WCT3.KZClientMiddleWare
{
    public enum ClientDBType
    {
        SqlServer
    }

    /// <summary>The KZ client's settings for the process: database, cloud addresses, shop code, socket links.</summary>
    public class ClientContext
    {
        public static readonly ClientContext instance = new ClientContext();
        public static ClientContext Current { get { return instance; } }

        public ClientDBType DBType { get; set; }
        /// <summary>How the service helper is linked ("2", "3").</summary>
        public string HelperMode { get; set; }
        public string ProductCode { get; set; }
        public string ConnectionString { get; set; }
        public string InitialCatalog { get; set; }
        public string ShopId { get { return KzShopCode; } }
        public string RealBranchNo { get; set; }
        public string APIUrl { get; set; }
        public string KZAPIUrl { get; set; }
        public string KZAPIUrl2 { get; set; }
        public string KZAPIUrl3 { get; set; }
        public string KZSocketServerIP { get; set; }
        public int KZSocketServerPort { get; set; }
        /// <summary>The KZ merchant number.</summary>
        public string KzShopCode { get; set; }
        /// <summary>True when a host handed in its own service assembly.</summary>
        public bool UseOutService { get; set; }
        public bool IsCreateWorkJob { get; set; }
        /// <summary>The socket managers linked to the cloud.</summary>
        public List<object> SocketMgrs { get; } = new List<object>();
    }

    /// <summary>Addresses of the environment.</summary>
    public static class JalviNoEnv
    {
        /// <summary>The WCT API root, ending in "/".</summary>
        public static string Wct_Url { get; set; }
    }
}
