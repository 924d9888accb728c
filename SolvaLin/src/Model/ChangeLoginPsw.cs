/*
 * Holds the merchant, store, token, operator, member-card and password values for a password
 * change as plain strings, each behind a backing field, with no logic between them.
 */
namespace SolvaLin.Model
{
    public class ChangeLoginPsw
    {
        #region//属性
        /// <summary>
        /// Every backing field starts as an empty string, so a new instance returns "" rather than
        /// null. The setters check nothing, so an assigned null is stored and later read back as
        /// null.
        /// </summary>
        string _merchantId = string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        string _shopId = string.Empty;
        /// <summary>
        /// 门店Id
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        string _keyt = string.Empty;
        /// <summary>
        /// 令牌
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        string _operId = string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        string _cusCode = string.Empty;
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }
        string _pwd = string.Empty;
        /// <summary>
        /// 密码
        /// </summary>
        public string pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        #endregion
    }
}
