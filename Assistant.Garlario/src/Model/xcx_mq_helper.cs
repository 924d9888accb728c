/*
 * Holds one registration record as plain string properties: shop and account details, the
 * activation code and state, and the database server, name, user, password, connection string and
 * product name that match the settings Program loads into SqlEnvironment.
 */
using System.Security.Cryptography;

namespace Assistant.Garlario.Model
{
    /// <summary>
    /// 食通天总部助手注册实体
    /// </summary>
    public class xcx_mq_helper
    {
        public string ShopId { get; set; }

        public string UserName { get; set; }

        public string PassWord { get; set; }

        public string PhoneNo { get; set; }

        public string AutoCode { get; set; }

        public string ActiveState { get; set; }

        public string ConnectionString { get; set; }

        public string DbServer { get; set; }

        public string DbName { get; set; }

        public string DbUser { get; set; }

        public string DbPass { get; set; }

        public string ProductName { get; set; }
    }
}
