/*
 * An upgrade class named by version, following the SqlUpgrade_ pattern that SqlUpgradeFactory
 * looks up by reflection.
 */
using System.Web;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    public partial class SqlUpgrade_1_0_0_1 : SqlUpgradeBase, IDatabaseUpgrade
    {
        public SqlUpgrade_1_0_0_1()
        {
        }
    }
}
