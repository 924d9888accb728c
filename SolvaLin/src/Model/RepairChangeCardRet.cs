/*
 * Holds the three status strings of a reply, the result code, logic code and message, each a plain
 * get/set over a field that starts as string.Empty.
 */
namespace SolvaLin.Model
{
    public class RepairChangeCardRet
    {

        public string resultCode
        {
            set
            {
                _resultCode = value;
            }
            get
            {
                return _resultCode;
            }
        }
        public string logicCode
        {
            set
            {
                _logicCode = value;
            }
            get
            {
                return _logicCode;
            }
        }
        public string resultMsg
        {
            set
            {
                _resultMsg = value;
            }
            get
            {
                return _resultMsg;
            }
        }





        /// <summary>
        /// Defaults keep the getters from returning null unless null is assigned.
        /// </summary>
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
    }
}
