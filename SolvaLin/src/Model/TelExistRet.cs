/*
 * Models the reply to a phone existence check in the same envelope shape as the other reply
 * models, ending in a TelExistRetDataRows that holds one rows string. Each level is created up
 * front, so basePlatformResponseData.baseMapResponse.rows reads as an empty string on a new
 * object.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    public class TelExistRet
    {
        private TelExistRetData _basePlatformResponseData = new TelExistRetData();
        public TelExistRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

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

    public class TelExistRetData
    {
        private TelExistRetDataRows _baseMapResponse = new TelExistRetDataRows();
        public TelExistRetDataRows baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    
    public class TelExistRetDataRows
    {
        /// <summary>
        /// rows is a single string, not a collection, so the caller must parse any structure inside
        /// it.
        /// </summary>
        private string _rows = "";
        public string rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
    }
}
