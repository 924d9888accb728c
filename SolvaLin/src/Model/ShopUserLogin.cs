/*
 * Gathers the values for a user login: credentials, merchant code, key, merchant parameter name,
 * shop and store IDs, login type and terminal number. All of them are strings; every one starts
 * empty except type, which starts as "1".
 */
using System.Management;

namespace SolvaLin.Model
{
    /// <summary>
    /// 用户登录实体类
    /// </summary>
    public class ShopUserLogin
    {
        /// <summary>
        /// 登录用户名
        /// </summary>
        private string _loginId = string.Empty;
        public string loginId
        {
            get { return _loginId; }
            set { _loginId = value; }
        }

        /// <summary>
        /// 登录密码
        /// </summary>
        private string _loginPwd = string.Empty;
        public string loginPwd
        {
            get { return _loginPwd; }
            set { _loginPwd = value; }
        }

        /// <summary>
        /// 商户编码
        /// </summary>
        private string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        /// <summary>
        /// key值
        /// </summary>
        private string _key = string.Empty;
        /// <summary>
        /// The public property is keyt while its field is _key, so both names refer to the same
        /// value.
        /// </summary>
        public string keyt
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// 商户参数名
        /// </summary>
        private string _merId = string.Empty;
        public string merId
        {
            get { return _merId; }
            set { _merId = value; }
        }

        /// <summary>
        /// 商户ID
        /// </summary>
        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 专卖店ID
        /// </summary>
        private string _kzParamShopId = string.Empty;
        public string kzParamShopId
        {
            get { return _kzParamShopId; }
            set { _kzParamShopId = value; }
        }

        /// <summary>
        /// 登录类型 1：PC登录，2：移动设备登录，0：默认登录
        /// </summary>
        private string _type = "1";
        /// <summary>
        /// The default "1" marks a new object as a PC login until the caller sets 2 or 0. The
        /// setter also accepts any other string.
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 当前设备终端号
        /// </summary>
        private string _terminalNo = "";
        /// <summary>
        /// Here "" is the same as string.Empty in the other fields, so an unset terminal number
        /// reads as empty, not null.
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
    }
}
