/*
 * Wraps a project reply. QueryProjectRet carries the status strings and basePlatformResponseData,
 * whose baseMapResponse is directly a list of QueryProjectRetInfo, with no separate total. The
 * wrapper and the list are created up front, so a fresh reply reads zero entries instead of null.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    public class QueryProjectRet
    {
        public QueryProjectRetDatat basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        private QueryProjectRetDatat _basePlatformResponseData = new QueryProjectRetDatat();
        
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private string _resultCode = string.Empty;
        
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        private string _logicCode = string.Empty;
        
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
        private string _resultMsg = string.Empty;
    }

    /// <summary>
    /// Its baseMapResponse is a list, not an object with total and rows as in the other replies, so
    /// code that handles those replies does not fit this one unchanged.
    /// </summary>
    public class QueryProjectRetDatat
    {
        public List<QueryProjectRetInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        private List<QueryProjectRetInfo> _baseMapResponse = new List<QueryProjectRetInfo>();
    }

    /// <summary>
    /// Every field is a string, fTotalNum and fPrice included, so they must be parsed before any
    /// comparison or sum. int.Parse on the empty default throws FormatException.
    /// </summary>
    public class QueryProjectRetInfo
    {
        public string fTotalNum
        {
            get { return _fTotalNum; }
            set { _fTotalNum = value; }
        }
        private string _fTotalNum = string.Empty;

        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
        private string _fId = string.Empty;

        public string fProjectName
        {
            get { return _fProjectName; }
            set { _fProjectName = value; }
        }
        private string _fProjectName = string.Empty;

        public string fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        private string _fPrice = string.Empty;
    }
}
