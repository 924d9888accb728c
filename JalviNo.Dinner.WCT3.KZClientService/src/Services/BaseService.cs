/*
 * Base for services that copies the connection string, shop id, real branch number and catalog
 * from ClientContext.instance when constructed; later context changes are not seen by an existing
 * instance, and the connection is created but not opened.
 */
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using System.Data.SqlClient;

namespace JalviNo.Dinner.WCT3.KZClientService.Services
{
    public class BaseService
    {
        public SqlConnection Conn;

        public string ShopId { get; set; }
        public string BranchNo { get; set; }
        public string InitialCatalog { get; set; }
        public BaseService()
        {
            Conn = new SqlConnection(ClientContext.instance.ConnectionString);
            ShopId = ClientContext.instance.ShopId;
            BranchNo = ClientContext.instance.RealBranchNo;
            InitialCatalog = ClientContext.instance.InitialCatalog;

        }
    }
}
