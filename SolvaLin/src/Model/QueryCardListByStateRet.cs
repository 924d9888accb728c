/*
 * Models a card-list response as three nested types. The top object carries result, logic and
 * message codes plus a data object, the data object holds the list, and each list item describes
 * one card. Every level is created eagerly, so on a new instance
 * basePlatformResponseData.baseMapResponse is an empty list and reading Count gives 0 with no null
 * check.
 */
using System.Collections.Generic;


namespace SolvaLin.Model
{
    public class QueryCardListByStateRet
    {
        private QueryCardListByStateRetData _basePlatformResponseData = new QueryCardListByStateRetData();
        public QueryCardListByStateRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        /// <summary>
        /// The three codes are strings, so success checks compare text. No code value is defined in
        /// this file.
        /// </summary>
        private string _resultCode = string.Empty;
        /// <summary>
        /// 结果码
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private string _logicCode = string.Empty;
        /// <summary>
        /// 逻辑码
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        private string _resultMsg = string.Empty;
        /// <summary>
        /// 结果信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }
    
    public class QueryCardListByStateRetData
    {
        /// <summary>
        /// 结果
        /// </summary>
        private List<QueryCardListByStateRetInfo> _baseMapResponse = new List<QueryCardListByStateRetInfo>();
        /// <summary>
        /// The setter replaces the list itself, so assigning null here brings back null on a later
        /// read.
        /// </summary>
        public List<QueryCardListByStateRetInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    public class QueryCardListByStateRetInfo
    {
        private string _fId = string.Empty;
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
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
        /// <summary>
        /// Money fields in each row are strings, unlike the long fMoney of WDcardBackInfo, so
        /// arithmetic on them needs a parse first.
        /// </summary>
        private string _fMoney = string.Empty;
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
        private string _fCardType = string.Empty;
        public string fCardType
        {
            get { return _fCardType; }
            set { _fCardType = value; }
        }
        private string _fState = string.Empty;
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }

        /// <summary>
        /// 真实卡面值
        /// </summary>
        private string _showMoney = string.Empty;
        /// <summary>
        /// showMoney and showFCost are kept apart from fMoney and no code ties them together, so
        /// the shown figures and the stored money can differ.
        /// </summary>
        public string showMoney
        {
            get { return _showMoney; }
            set { _showMoney = value; }
        }
        /// <summary>
        /// 真实销售价
        /// </summary>
        private string _showFCost = string.Empty;
        public string showFCost
        {
            get { return _showFCost; }
            set { _showFCost = value; }
        }
    }
}
