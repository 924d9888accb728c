/*
 * Models the project list response as three levels. QueryProjectInfoRet holds a result code, logic
 * code, message and a data object; that object holds a list; each list entry gives one project's
 * id, name and price as strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    /// <summary>
    /// 项目列表 返回类
    /// </summary>
    public class QueryProjectInfoRet
    {
        public QueryProjectInfoRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        /// <summary>
        /// Initialized eagerly, so basePlatformResponseData.baseMapResponse can be read on a fresh
        /// instance without a null check, unless a caller sets it to null.
        /// </summary>
        QueryProjectInfoRetData _basePlatformResponseData = new QueryProjectInfoRetData();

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
    public class QueryProjectInfoRetData
    {
        public List<QueryProjectInfoRetInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        /// <summary>
        /// Starts as an empty list, so on a new instance Count is 0 rather than the list being
        /// null.
        /// </summary>
        private List<QueryProjectInfoRetInfo> _baseMapResponse = new List<QueryProjectInfoRetInfo>();
    }
    public class QueryProjectInfoRetInfo
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string fProjectName
        {
            get { return _fProjectName; }
            set { _fProjectName = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public string fPrice
        {
            // The price is a string, so numeric work needs parsing, and the empty default would
            // not parse as a number.
            get { return _fPrice; }
            set { _fPrice = value; }
        }

        #region 私有属性
        private string _fId = string.Empty;
        private string _fProjectName = string.Empty;
        private string _fPrice = string.Empty;
        #endregion
    }
}
