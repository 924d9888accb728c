using Dapper;
using System.Web;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    /// <summary>
    /// Common base for the upgrade steps.
    /// </summary>
    public partial class SqlUpgradeBase
    {
    }
}
