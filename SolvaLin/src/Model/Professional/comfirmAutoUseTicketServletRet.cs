/*
 * Models the reply to a confirm-auto-use-ticket call. comfirmAutoUseTicketServletRet holds the
 * result code, logic code and message, and basePlatformResponseData wraps a
 * comfirmAutoUseTicketServletRetData. Unlike the single-object envelopes elsewhere, its
 * baseMapResponse is a List of CouponInfo. The list starts empty, so a fresh reply iterates zero
 * items rather than failing on null.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
  public  class comfirmAutoUseTicketServletRet
    {
      private comfirmAutoUseTicketServletRetData _basePlatformResponseData = new comfirmAutoUseTicketServletRetData();
      /// <summary>
      /// 请求参数
      /// </summary>
      public comfirmAutoUseTicketServletRetData basePlatformResponseData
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
  /// <summary>
  /// baseMapResponse is a List here rather than one object. Callers loop over it, and an empty list
  /// is a valid state, meaning no entries were returned.
  /// </summary>
  public class comfirmAutoUseTicketServletRetData
  {
      /// <summary>
      /// Initialised to an empty list, so Count is 0 on a new object. The setter can still replace
      /// it with null.
      /// </summary>
      private List<CouponInfo> _baseMapResponse = new List<CouponInfo>();
      /// <summary>
      /// 请求参数
      /// </summary>
      public List<CouponInfo> baseMapResponse
      {
          get
          {
              return _baseMapResponse;
          }
          set
          {
              _baseMapResponse = value;
          }
      }
  }

}
