/*
 * Models the read-project response with the same result code, logic code, message and nested data
 * shape as the project list response, except that the list holds QueryItemListRetInfo entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    /// <summary>
    /// 读取项目 返回类
    /// </summary>
    public class ReadProjectRet
    {
        public ReadProjectRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        /// <summary>
        /// Created with the object, so basePlatformResponseData.baseMapResponse is an empty list,
        /// not null, on a new instance.
        /// </summary>
        ReadProjectRetData _basePlatformResponseData = new ReadProjectRetData();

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
        /// <summary>
        /// Starts empty, so an unset message reads as "" rather than null.
        /// </summary>
        private string _resultMsg = string.Empty;
    }
    public class ReadProjectRetData
    {
        public List<QueryItemListRetInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        private List<QueryItemListRetInfo> _baseMapResponse = new List<QueryItemListRetInfo>();
    }
}
