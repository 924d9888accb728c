/*
 * Response type for a QR code reply whose payload is a file reference. YXQRCodeRet holds the
 * status strings and a YXQRCodeRetData, which holds one YXQRCodeInFo with a fileUrl and a
 * fileName. Each level is created at construction, so
 * basePlatformResponseData.baseMapResponse.fileUrl reads as an empty string on a fresh instance.
 */
namespace SolvaLin.Model
{
    public class YXQRCodeRet
    {
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        private YXQRCodeRetData _basePlatformResponseData = new YXQRCodeRetData();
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
        public YXQRCodeRetData basePlatformResponseData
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
    }
    public class YXQRCodeRetData
    {
        private YXQRCodeInFo _baseMapResponse = new YXQRCodeInFo();
        public YXQRCodeInFo baseMapResponse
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
    /// <summary>
    /// Both strings are stored as given; the class does not check that fileUrl is a well-formed URL
    /// or that fileName matches it.
    /// </summary>
    public class YXQRCodeInFo
    {
        private string _fileUrl = string.Empty;
        private string _fileName = string.Empty;
        public string fileUrl
        {
            get
            {
                return _fileUrl;
            }
            set
            {
                _fileUrl = value;
            }
        }
        public string fileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
    }

}
