/*
 * General result holder made of six string properties that each start as string.Empty, plus an
 * auto-property retCode.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// retCode has no initializer, so unlike every other property here it stays null until
    /// something assigns it; test it for null, not only for an empty string.
    /// </summary>
    public class Result
    {
        private string _returnTrue = string.Empty;
        private string _returnFlag = string.Empty;
        private string _result = string.Empty;
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        public string returnTrue
        {
            get { return _returnTrue; }
            set { _returnTrue = value; }
        }

        public string returnFlag
        {
            get { return _returnFlag; }
            set { _returnFlag = value; }
        }

        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }

        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>The bank bridge's answer code: "0" when resultCode is "200" (set by PaymentMethod).</summary>
        public string retCode { get; set; }
    }
}
