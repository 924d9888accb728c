/*
 * Carries the inputs for an employee password check: a lookup condition, the password, merchant
 * and shop ids, keyt, operator, terminal and time. Each is a string property over a private field
 * that starts empty.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    /// <summary>
    /// 验证员工密码
    /// </summary>
    public class MemberBusinessPswCheck
    {
        /// <summary>
        /// 卡ID、卡号、员工ID、员工手机号、员工编码、工号
        /// </summary>
        public string condition
        {
            // A single string with no companion field saying which kind of identifier it is, so
            // the value alone must identify it.
            get
            {
                return this._condition;
            }
            set
            {
                this._condition = value;
            }
        }
        /// <summary>
        /// The initializer gives string.Empty, so an unset property reads as "" rather than null.
        /// </summary>
        private string _condition = string.Empty;
        /// <summary>
        /// 密码
        /// </summary>
        public string passWord
        {
            // The setter stores the password exactly as given, with no hashing, trimming or length
            // check in this class.
            get
            {
                return this._passWord;
            }
            set
            {
                this._passWord = value;
            }
        }
        private string _passWord = string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get
            {
                return this._merchantId;
            }
            set
            {
                this._merchantId = value;
            }
        }
        private string _merchantId = string.Empty;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string shopId
        {
            get
            {
                return this._shopId;
            }
            set
            {
                this._shopId = value;
            }
        }
        private string _shopId = string.Empty;
        /// <summary>
        /// keyt
        /// </summary>
        public string keyt
        {
            // Stored as given; this class neither builds nor checks it.
            get
            {
                return this._keyt;
            }
            set
            {
                this._keyt = value;
            }
        }
        private string _keyt = string.Empty;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string operId
        {
            get
            {
                return this._operId;
            }
            set
            {
                this._operId = value;
            }
        }
        private string _operId = string.Empty;
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string operName
        {
            // Set separately from operId; nothing here checks that the name belongs to that id.
            get
            {
                return this._operName;
            }
            set
            {
                this._operName = value;
            }
        }
        private string _operName = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            // Stored as a string; no format is enforced here.
            get
            {
                return this._terminalNo;
            }
            set
            {
                this._terminalNo = value;
            }
        }
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 操作时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string time
        {
            // Kept as a string, so nothing enforces the documented format; a value without seconds
            // would be stored unchanged.
            get
            {
                return this._time;
            }
            set
            {
                this._time = value;
            }
        }
        private string _time = string.Empty;
    }
}
