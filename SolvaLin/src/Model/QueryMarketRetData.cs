/*
 * Models a nested result in which QueryMarketRetData holds a QueryMarketRetDataRows under
 * baseMapResponse, which in turn holds a list of QueryMarketRetInfo entries under rows. Each entry
 * carries an id, a name, two date strings and a state.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
  public  class QueryMarketRetData
    {
      /// <summary>
      /// Both levels are created up front, so on a new QueryMarketRetData, baseMapResponse.rows is
      /// an empty list rather than null until a setter replaces either one.
      /// </summary>
      private QueryMarketRetDataRows _baseMapResponse =new QueryMarketRetDataRows();
      public QueryMarketRetDataRows baseMapResponse
      {
          get { return _baseMapResponse; }
          set { _baseMapResponse = value; }
      }

    }
  public class QueryMarketRetDataRows
  {
      private List<QueryMarketRetInfo> _rows = new List<QueryMarketRetInfo>();
      public List<QueryMarketRetInfo> rows
      {
          get { return _rows; }
          set { _rows = value; }
      }
  }

  public class QueryMarketRetInfo
  {
      private string _fId = string.Empty;

      /// <summary>
      /// 活动编号
      /// </summary>
      public string fId
      {
          get { return _fId; }
          set { _fId = value; }
      }


      private string _fMarketName = string.Empty;

      /// <summary>
      /// 活动名称
      /// </summary>
      public string fMarketName
      {
          get { return _fMarketName; }
          set { _fMarketName = value; }
      }

      /// <summary>
      /// Dates and state are stored as strings, so no format is enforced and nothing checks the
      /// order of fEffectDate and fExpireDate.
      /// </summary>
      private string _fEffectDate = string.Empty;

      /// <summary>
      /// 开始日期
      /// </summary>
      public string fEffectDate
      {
          get { return _fEffectDate; }
          set { _fEffectDate = value; }
      }


      private string _fExpireDate = string.Empty;

      /// <summary>
      /// 结束日期
      /// </summary>
      public string fExpireDate
      {
          get { return _fExpireDate; }
          set { _fExpireDate = value; }
      }

      private string _fState = string.Empty;

      /// <summary>
      /// 状态
      /// </summary>
      public string fState
      {
          get { return _fState; }
          set { _fState = value; }
      }


  }
}
