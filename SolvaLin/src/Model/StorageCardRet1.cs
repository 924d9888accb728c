/*
 * A response envelope with resultCode, logicCode and resultMsg strings that start as empty. Its
 * basePlatformResponseData is created at construction and in turn creates a StorageCardInfo as
 * baseMapResponse.
 */
namespace SolvaLin.Model
{
    public class StorageCardRet1
    {
        StorageCardRetData _basePlatformResponseData = new StorageCardRetData();
        public StorageCardRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        string _resultCode = string.Empty;
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        string _resultMsg = string.Empty;
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    public class StorageCardRetData
    {
        /// <summary>
        /// The StorageCardInfo is created eagerly. It is replaced only when a caller assigns a new
        /// one, and that can be null.
        /// </summary>
        StorageCardInfo _baseMapResponse = new StorageCardInfo();
        public StorageCardInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }


    }
}
