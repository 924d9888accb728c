using System;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// Data区对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ReturnData<T>
    {
        #region Default
        /// <summary>
        /// mErrorNo
        /// </summary>
        private int mErrorNo;

        /// <summary>
        /// ErrorNo
        /// </summary>
        public int ErrorNo
        {
            get { return mErrorNo; }
            set { mErrorNo = value; }
        }
        /// <summary>
        /// mErrorStr
        /// </summary>
        private string mErrorStr;
        /// <summary>
        /// ErrorInfo
        /// </summary>
        public string ErrorInfo
        {
            get { return mErrorStr; }
            set { mErrorStr = value; }
        }
        #endregion
        #region ResponseModel
        /// <summary>
        /// mT
        /// </summary>
        protected T mT;
        /// <summary>
        /// Data
        /// </summary>
        public T Data
        {
            get { return mT; }
            set { mT = value; }
        }

        /// <summary>
        /// mVersion
        /// </summary>
        protected string mVersion;
        /// <summary>
        /// Version
        /// </summary>
        public string Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        #endregion
    }
}
