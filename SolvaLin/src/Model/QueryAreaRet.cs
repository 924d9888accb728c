/*
 * Describes a reply that carries area lists. QueryAreaRet holds the status strings and
 * basePlatformResponseData, whose baseMapResponse is a QueryAreaResult with three lists of
 * AreaInfoBean. The wrapper objects are created up front, but the three lists start as null, so
 * callers must null-check each one before counting or iterating.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    public class QueryAreaRet
    {
        public QueryAreaRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        private QueryAreaRetData _basePlatformResponseData = new QueryAreaRetData();
        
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

    public class QueryAreaRetData
    {
        public QueryAreaResult baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        private QueryAreaResult _baseMapResponse = new QueryAreaResult();
    }

    public class QueryAreaResult
    {
        public List<AreaInfoBean> provinceList
        {
            get { return _provinceList; }
            set { _provinceList = value; }
        }
        /// <summary>
        /// Null until assigned. A reply that fills only provinceList leaves cityList and regionList
        /// null, not empty.
        /// </summary>
        private List<AreaInfoBean> _provinceList;

        public List<AreaInfoBean> cityList
        {
            get { return _cityList; }
            set { _cityList = value; }
        }
        private List<AreaInfoBean> _cityList;

        public List<AreaInfoBean> regionList
        {
            get { return _regionList; }
            set { _regionList = value; }
        }
        private List<AreaInfoBean> _regionList;
    }
}
