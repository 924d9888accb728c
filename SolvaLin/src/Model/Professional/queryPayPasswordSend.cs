/*
 * A settable data holder for one request: six shared fields name the merchant, shop and operator
 * plus the keyt string, and five request fields carry the customer's phone, name, code and old and
 * new password. Every property reads and writes its backing field directly, with no validation.
 */
namespace SolvaLin.Model.Professional {
    /// <summary>
    /// 发送查询支付密码接口类
    /// </summary>
    public class queryPayPasswordSend {
        /// <summary>
        /// All backing fields start as string.Empty, so an unset property reads as an empty string,
        /// never null, unless a caller assigns null.
        /// </summary>
        private string _merchantId = string.Empty;          // 服务商户
        private string _shopId = string.Empty;              // 操作门店
        private string _operId = string.Empty;              // 操作员
        private string _operName = string.Empty;            // 操作员名称
        private string _keyt = string.Empty;                // 校验参数
        private string _shopName = string.Empty;            // 门店名称

        // 请求参数
        private string _fPhone = string.Empty;              // 手机号
        private string _fCusName = string.Empty;            // 客户姓名
        /// <summary>
        /// Both passwords are stored as the plain strings the caller sets; nothing here hashes,
        /// trims or compares them.
        /// </summary>
        private string _oldfPassword = string.Empty;        // 原始密码
        private string _fCusCode = string.Empty;            // 客户编号
        private string _fNewPassword = string.Empty;        // 新密码

        #region 公共信息
        /// <summary>
        /// 服务商户
        /// </summary>
        public string merchantId {
            get { return this._merchantId; }
            set { this._merchantId = value; }
        }

        /// <summary>
        /// 操作门店
        /// </summary>
        public string shopId {
            // shopId and shopName are stored separately, and nothing keeps them consistent with
            // each other.
            get { return this._shopId; }
            set { this._shopId = value; }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string operId {
            get { return this._operId; }
            set { this._operId = value; }
        }

        /// <summary>
        /// 操作员名称
        /// </summary>
        public string operName {
            get { return this._operName; }
            set { this._operName = value; }
        }

        /// <summary>
        /// 验证串
        /// </summary>
        public string keyt {
            get { return this._keyt; }
            set { this._keyt = value; }
        }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string shopName {
            get { return this._shopName; }
            set { this._shopName = value; }
        }
        #endregion

        #region 请求参数
        /// <summary>
        /// 客户手机号
        /// </summary>
        public string fPhone {
            get { return this._fPhone; }
            set { this._fPhone = value; }
        }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string fCusName {
            get { return this._fCusName; }
            set { this._fCusName = value; }
        }

        /// <summary>
        /// 原密码
        /// </summary>
        public string oldfPassword {
            get { return this._oldfPassword; }
            set { this._oldfPassword = value; }
        }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string fCusCode {
            get { return this._fCusCode; }
            set { this._fCusCode = value; }
        }

        /// <summary>
        /// 新密码
        /// </summary>
        public string fNewPassword {
            // Nothing here checks that fNewPassword differs from oldfPassword or that either one
            // is non-empty.
            get { return this._fNewPassword; }
            set { this._fNewPassword = value; }
        }
        #endregion
    }
}
