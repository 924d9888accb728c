/*
 * Holds three strings, fOrderNumber, fOrderType and fBuildTime, each starting empty. fBuildTime is
 * kept as text, so any date parsing is left to the caller.
 */
namespace SolvaLin.Model.Professional
{
    public class OrderMainInfo
    {
        private string _fOrderNumber = string.Empty;

        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }

        private string _fOrderType = string.Empty;

        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }

        private string _fBuildTime = string.Empty;

        public string fBuildTime
        {
            get { return _fBuildTime; }
            set { _fBuildTime = value; }
        }
    }
}
