/*
 * Carries the reply to a table-number print request. It holds a result code, a business response
 * code, a message and the label text, each a string that starts empty and is read and written
 * without checks.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 打印桌号返回参数
    /// </summary>
    public class PrintdeskResult
    {
        public PrintdeskResult()
        {
        }

        /// <summary>
        /// Starts as an empty string, so an unset code reads as "" rather than null; compare it as
        /// text, not as a number.
        /// </summary>
        private string _resultCode = string.Empty;
        /// <summary>
        /// 0：成功;非0：失败
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private string _logicCode = string.Empty;
        /// <summary>
        /// 业务结果响应码（反馈字段，如：ER）
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        /// <summary>
        /// 响应信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }

        private string _erPrinter = string.Empty;
        /// <summary>
        /// 标签文本（base64,account+fid+gwid；打印内容中需要包含桌台ID/桌号）
        /// </summary>
        public string erPrinter
        {
            get { return _erPrinter; }
            set { _erPrinter = value; }
        }
    }
}
