/*
 * Response shape whose payload is a single string. QRCodeRet holds the three status strings and a
 * QRCodeRetData, whose baseMapResponse is plain text rather than the nested object the other
 * result types carry.
 */
namespace SolvaLin.Model
{
    public class QRCodeRet
    {
        private QRCodeRetData _basePlatformResponseData = new QRCodeRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        public QRCodeRetData basePlatformResponseData
        {
            get
            {
                return _basePlatformResponseData;
            }
            set
            {
                _basePlatformResponseData = value;
            }
        }
        public string resultCode
        {
            get
            {
                return _resultCode;
            }
            set
            {
                _resultCode = value;
            }
        }
        public string logicCode
        {
            get
            {
                return _logicCode;
            }
            set
            {
                _logicCode = value;
            }
        }
        public string resultMsg
        {
            get
            {
                return _resultMsg;
            }
            set
            {
                _resultMsg = value;
            }
        }
    }
    public class QRCodeRetData
    {
        /// <summary>
        /// Initialized to an empty literal, so a fresh response yields an empty string, not null.
        /// </summary>
        private string _baseMapResponse = "";
        public string baseMapResponse
        {
            get
            {
                return _baseMapResponse;
            }
            set
            {
                _baseMapResponse = value;
            }
        }
    }
}
