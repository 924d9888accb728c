/*
 * Status-only response with the same three strings as the other result types, resultCode,
 * logicCode and resultMsg, each starting empty, and no data payload.
 */
namespace SolvaLin.Model
{
    public class ReturnCardRet
    {
        private string _resultCode = string.Empty;
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }
}
