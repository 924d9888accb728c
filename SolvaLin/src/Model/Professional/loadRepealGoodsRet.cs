/*
 * The same three-level response shape as other result types. loadRepealGoodsRet holds status
 * strings plus basePlatformResponseData. That object holds baseMapResponse, a loadRepealGoods with
 * operator, payment and member fields and a goodsList. The envelope and the data object are
 * created with their parent, so the chain to loadRepealGoods can be navigated on a new instance.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    public class loadRepealGoodsRet
    {
        loadRepealGoodsRetData _basePlatformResponseData = new loadRepealGoodsRetData();
        public loadRepealGoodsRetData basePlatformResponseData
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

    public class loadRepealGoodsRetData
    {
        loadRepealGoods _baseMapResponse = new loadRepealGoods();
        public loadRepealGoods baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    public class loadRepealGoods
    {

        /// <summary>
        /// source, operId and payKey start as empty strings, unlike the fields that follow.
        /// </summary>
        string _source = string.Empty;
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _payKey = string.Empty;
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }

        /// <summary>
        /// memberInfo, memberId, paySeq and kzPaySeq have no initializer. They are null on a new
        /// instance, so readers must check before dereferencing memberInfo.
        /// </summary>
        PayLoginRetInfo _memberInfo ;
        public PayLoginRetInfo memberInfo
        {
            get { return _memberInfo; }
            set { _memberInfo = value; }
        }

        string _memberId ;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        string _paySeq;
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }

        string _kzPaySeq;
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }

        /// <summary>
        /// goodsList starts as an empty list per instance. The setter replaces it outright,
        /// including with null.
        /// </summary>
        private List<Good> _goodsList = new List<Good>();
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }
    }
}
