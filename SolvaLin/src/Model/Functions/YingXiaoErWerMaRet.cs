/*
 * Nested response holder: YingXiaoErWerMaRet carries three status strings and a
 * YingXiaoErWerMaRetData, whose baseMapResponse is a list of YingXiaoErWerMaRetInfo items. Each
 * item has its own retCode, msg and logicCode, an image string and several numeric ids. It also
 * holds a cardList of further items of the same type, so the data can form a tree. All members are
 * plain get/set with non-null defaults, and nothing validates or links them.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Functions
{
    /// <summary>
    /// The envelope's resultCode and logicCode are separate from the retCode and logicCode on each
    /// item; nothing here copies one into the other.
    /// </summary>
    public class YingXiaoErWerMaRet
    {
        private YingXiaoErWerMaRetData _basePlatformResponseData = new YingXiaoErWerMaRetData();
        public YingXiaoErWerMaRetData basePlatformResponseData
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
    public class YingXiaoErWerMaRetData
    {
        /// <summary>
        /// Starts as an empty list, so a default response has zero items rather than a null list.
        /// </summary>
        private List<YingXiaoErWerMaRetInfo> _baseMapResponse = new List<YingXiaoErWerMaRetInfo>();
        public List<YingXiaoErWerMaRetInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    public class YingXiaoErWerMaRetInfo
    {
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt = string.Empty;
        private string _retCode = string.Empty;
        private string _msg = string.Empty;
        private string _logicCode = string.Empty;
        /// <summary>
        /// Building any item also builds an InvincebleCardlModel for result, so result is non-null
        /// on a fresh item. Each nested item in cardList gets its own instance.
        /// </summary>
        private InvincebleCardlModel _result = new InvincebleCardlModel();
        /// <summary>
        /// Backs the PC property; the field and property names differ, so search for PC when
        /// tracing reads and writes.
        /// </summary>
        private int _iPC = 0;

        private string _fImgStream = string.Empty;
        private long _fId = 0;
        private long _fMarketId = 0;
        private string _fMarketName = string.Empty;
        private string _fMarketTypeName = string.Empty;
        private long _fMarketTypeId = 0;


        /// <summary>
        /// This list holds items of its own type but starts empty, so construction does not
        /// recurse; depth grows only as items are added. For example, an item whose cardList holds
        /// two items, one of which holds one more, is a tree three levels deep.
        /// </summary>
        private List<YingXiaoErWerMaRetInfo> _cardList = new List<YingXiaoErWerMaRetInfo>();

        public int PC
        {
            get { return _iPC; }
            set { _iPC = value; }
        }
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        public string retCode
        {
            get { return _retCode; }
            set { _retCode = value; }
        }
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        public InvincebleCardlModel result
        {
            get { return _result; }
            set { _result = value; }
        }

        public string fImgStream
        {
            get { return _fImgStream; }
            set { _fImgStream = value; }
        }
        public long fMarketId
        {
            get { return _fMarketId; }
            set { _fMarketId = value; }
        }
        public List<YingXiaoErWerMaRetInfo> cardList {
            get { return _cardList; }
            set { _cardList = value; }
        }
        public long fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
        public string fMarketName
        {
            get { return _fMarketName; }
            set { _fMarketName = value; }
        }
        public string fMarketTypeName
        {
            get { return _fMarketTypeName; }
            set { _fMarketTypeName = value; }
        }
        public long fMarketTypeId
        {
            get { return _fMarketTypeId; }
            set { _fMarketTypeId = value; }
        }
    }
}
