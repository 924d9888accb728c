/*
 * Holds the fields sent with a table-number print request: table name, customer type, customer
 * code and store identifier, each a plain string that defaults to empty.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 打印桌号请求参数
    /// </summary>
    public class PrintdeskSend
    {
        public PrintdeskSend()
        {
        }

        #region 成员变量
        private string _fShopCode = string.Empty;
        private string _cusCode = string.Empty;
        private string _cusType = string.Empty;
        private string _deskName = string.Empty;
        #endregion

        /// <summary>
        /// 桌号名称
        /// </summary>
        public string deskName
        {
            get { return _deskName; }
            set { _deskName = value; }
        }

        /// <summary>
        /// 1、系统客户编码（店面决定是系统客户还是自定义客户） 2、自定义客户
        /// </summary>
        public string cusType
        {
            // The type is a code held as text, so callers pass "1" or "2"; the setter stores any
            // value unchanged.
            get { return _cusType; }
            set { _cusType = value; }
        }

        /// <summary>
        /// 客户对应编码（合作商客户编码；店面服务客户编码） 当客户类型为自定义客户时 传对应的fId
        /// </summary>
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }

        /// <summary>
        /// 门店唯一标识,有管理中心生成同步至接口
        /// </summary>
        public string shopUniqueId
        {
            // The store identifier is exposed as shopUniqueId but kept in _fShopCode; anything
            // that maps this request by property name sees only shopUniqueId.
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }

    }
}
