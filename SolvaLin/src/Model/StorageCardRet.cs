/*
 * Holds a stored-value card reply with retCode, msg and logicCode at the top and the payload
 * directly in result. It skips the basePlatformResponseData nesting used by other replies. result
 * is created at construction, so it is non-null on a new object.
 */
namespace SolvaLin.Model
{
   public class StorageCardRet
    {
        private string _retCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
        public string retCode
        {
            get { return _retCode; }
            set { _retCode = value; }
        }

        private string _msg = string.Empty;
        /// <summary>
        /// 描述信息
        /// </summary>
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        /// <summary>
        /// Assigned a new StorageCardInfo up front; the setter can later replace it with null.
        /// </summary>
        private StorageCardInfo _result = new StorageCardInfo();
        
        public StorageCardInfo result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
    }
}
