/*
 * Holds the reply of a completion request as nested objects: CompletionRet carries the resultCode,
 * logicCode and resultMsg strings beside basePlatformResponseData, whose baseMapResponse holds a
 * CompletionRetInfo payload. Each field starts as an empty string or a new object, so a fresh
 * instance can be walked to its payload without null checks until a setter stores null.
 */
namespace SolvaLin.Model
{
    public class CompletionRet
    {
        private CompletionRetData _basePlatformResponseData = new CompletionRetData();

        private string _resultCode = string.Empty;

        private string _logicCode = string.Empty;

        private string _resultMsg = string.Empty;
        public CompletionRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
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
    }

    /// <summary>
    /// CompletionRetData is only a wrapper level, so the payload path is
    /// basePlatformResponseData.baseMapResponse.
    /// </summary>
    public class CompletionRetData
    {



        private CompletionRetInfo _baseMapResponse=new CompletionRetInfo();
        public CompletionRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
}
