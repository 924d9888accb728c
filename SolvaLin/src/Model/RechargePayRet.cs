namespace SolvaLin.Model
{
    /// <summary>
    /// Reply to a recharge payment. It carries result codes only, with no data object.
    /// </summary>
    public class RechargePayRet
    {
        /// <summary>
        /// 回复编码， 000000表失败， 001000表成功
        /// </summary>
        private string _resultCode = string.Empty;
        /// <summary>
        /// 业务详细码，000000表失败， 001000表成功
        /// </summary>
        private string _logicCode = string.Empty;
        /// <summary>
        /// 回复结果描述，返回具体的出错原因。如果成功则为空
        /// </summary>
        private string _resultMsg = string.Empty;

        /// <summary>
        /// 回复编码， 000000表失败， 001000表成功
        /// </summary>
        public string resultCode
        {
            // Kept as a string so leading zeros survive; compare it as text, e.g. "001000" for
            // success.
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// 业务详细码，000000表失败， 001000表成功
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        /// <summary>
        /// 回复结果描述，返回具体的出错原因。如果成功则为空
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }
}
