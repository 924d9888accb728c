/*
 * Response holder for card entries: GetSelfDeliveryOrderCardCodeListRet carries three status
 * strings and a data object. That object's baseMapResponse is a list of CardInfo, each a pair of
 * strings, fCardCode and fDarkCode. The list and every string start empty, so a default instance
 * reads as zero entries rather than null.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    public class GetSelfDeliveryOrderCardCodeListRet
    {
        private GetSelfDeliveryOrderCardCodeListRetData _basePlatformResponseData = new GetSelfDeliveryOrderCardCodeListRetData();
        public GetSelfDeliveryOrderCardCodeListRetData basePlatformResponseData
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
    public class GetSelfDeliveryOrderCardCodeListRetData
    {
        private List<CardInfo> _baseMapResponse = new List<CardInfo>();
        public List<CardInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    /// <summary>
    /// Keeps the two codes as independent strings; nothing requires both to be set or checks their
    /// format.
    /// </summary>
    public class CardInfo
    {
        private string _fCardCode = string.Empty;
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        private string _fDarkCode = string.Empty;
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }
    }
}
