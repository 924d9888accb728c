/*
 * Models the reply to a shop parameter query using the nested envelope. QueryShopParamRet holds
 * the result code, logic code and message, and basePlatformResponseData wraps a
 * QueryShopParamRetData whose baseMapResponse is a QueryShopParamRetInfo with the shop id and two
 * recharge limits. The wrappers and envelope strings are initialised, but the fields of
 * QueryShopParamRetInfo are not.
 */
namespace SolvaLin.Model
{
   public class QueryShopParamRet
    {
        private QueryShopParamRetData _basePlatformResponseData = new QueryShopParamRetData();
        /// <summary>
        /// 请求参数
        /// </summary>
        public QueryShopParamRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }


        private string _resultCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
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
        /// <summary>
        /// 描述信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }


   public class QueryShopParamRetData
   {
       private QueryShopParamRetInfo _baseMapResponse = new QueryShopParamRetInfo();
       /// <summary>
       /// 请求参数
       /// </summary>
       public QueryShopParamRetInfo baseMapResponse
       {
           get { return _baseMapResponse; }
           set { _baseMapResponse = value; }
       }
   }

   public class QueryShopParamRetInfo
   {
       /// <summary>
       /// shopId and both limits have no initialiser, so they read as null until assigned, unlike
       /// the empty-string defaults elsewhere.
       /// </summary>
       private string _shopId;
       /// <summary>
       /// 门店ID
       /// </summary>
       public string shopId
       {
           get { return _shopId; }
           set { _shopId = value; }
       }

       /// <summary>
       /// Both limits are strings, so numeric checks need parsing first. A null or non-numeric
       /// value must be handled before comparing a recharge amount against it.
       /// </summary>
       private string _shopTotalBalance;
       /// <summary>
       /// 总充值额度
       /// </summary>
       public string shopTotalBalance
       {
           get { return _shopTotalBalance; }
           set { _shopTotalBalance = value; }
       }

       private string _shopOneRechargeLimit;
       /// <summary>
       /// 单笔充值额度
       /// </summary>
       public string shopOneRechargeLimit
       {
           get { return _shopOneRechargeLimit; }
           set { _shopOneRechargeLimit = value; }
       }
   }
}
