/*
 * Defines both the reply model and the request model for revoking a buyer's self-delivery order.
 * The reply follows the nested envelope pattern: MallSelfDeliveryOrderRevokeServletRet holds the
 * codes and message. Its basePlatformResponseData wraps a
 * MallSelfDeliveryOrderRevokeServletRetData, whose baseMapResponse holds the order number and a
 * result string. MallSelfDeliveryOrderRevokeSend is the outgoing side, carrying merchant, shop,
 * operator, key and kzPaySeq values. All of them are plain strings that default to empty.
 */
namespace SolvaLin.Model.Professional
{
  public class MallSelfDeliveryOrderRevokeServletRet
    {
          /// <summary>
          /// Built at construction, so the two-level path down to orderNum does not start out null
          /// on a new reply.
          /// </summary>
          private MallSelfDeliveryOrderRevokeServletRetData _basePlatformResponseData = new MallSelfDeliveryOrderRevokeServletRetData();
          /// <summary>
        /// 请求参数
        /// </summary>
          public MallSelfDeliveryOrderRevokeServletRetData basePlatformResponseData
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


  public class MallSelfDeliveryOrderRevokeServletRetData
  {
      private MallSelfDeliveryOrderRevoke _baseMapResponse = new MallSelfDeliveryOrderRevoke();
      /// <summary>
      /// 请求参数
      /// </summary>
      public MallSelfDeliveryOrderRevoke baseMapResponse
      {
          get { return _baseMapResponse; }
          set { _baseMapResponse = value; }
      }
  }

  public class MallSelfDeliveryOrderRevoke
  {

      private string _orderNum = string.Empty;
      /// <summary>
      /// 买家的订单单号
      /// </summary>
      public string orderNum
      {
          get { return _orderNum; }
          set { _orderNum = value; }
      }
      /// <summary>
      /// Held as raw text. Nothing in this model parses the s/f status or the prompt out of it, so
      /// callers decode it themselves; on a fresh object it is the empty string.
      /// </summary>
      private string _resultJson = string.Empty;
      /// <summary>
      /// 处理返回状态 s成功f失败 与提示语
      /// </summary>
      public string resultJson
      {
          get
          {
              return _resultJson;
          }
          set
          {
              _resultJson = value;
          }
      }


  
  }

  /// <summary>
  /// 买家订单撤销出货
  /// </summary>
  public class MallSelfDeliveryOrderRevokeSend
  {

      private string _merchantId = string.Empty;
      /// <summary>
      /// 商户ID
      /// </summary>
      public string merchantId
      {
          get { return _merchantId; }
          set { _merchantId = value; }
      }

      private string _shopId = string.Empty;
      /// <summary>
      /// 商户门店ID
      /// </summary>
      public string shopId
      {
          get { return _shopId; }
          set { _shopId = value; }
      }

      private string _operId = string.Empty;
      /// <summary>
      /// 操作员ID
      /// </summary>
      public string operId
      {
          get { return _operId; }
          set { _operId = value; }
      }

      private string _operName = string.Empty;
      /// <summary>
      /// 操作员姓名
      /// </summary>
      public string operName
      {
          get { return _operName; }
          set { _operName = value; }
      }
      /// <summary>
      /// Stored and returned unchanged. No hashing or signing happens in this model, so whatever
      /// builds the request must fill it.
      /// </summary>
      private string _keyt = string.Empty;
      /// <summary>
      /// 密钥
      /// </summary>
      public string keyt
      {
          get
          {
              return _keyt;
          }
          set
          {
              _keyt = value;
          }
      }

      /// <summary>
      /// Identifies the consumption order to revoke from the request side. If never assigned, it
      /// stays an empty string rather than null.
      /// </summary>
      private string _kzPaySeq = string.Empty;
      /// <summary>
      /// 消费单号
      /// </summary>
      public string kzPaySeq
      {
          get
          {
              return _kzPaySeq;
          }
          set
          {
              _kzPaySeq = value;
          }
      }
  }
}
