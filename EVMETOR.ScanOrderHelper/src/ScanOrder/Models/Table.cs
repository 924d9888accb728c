/*
 * Request and response contracts for table list and table type lookups. The request classes have
 * no members, so Data may be an empty object, while each response returns its rows in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    #region 获得桌台信息 table/get_tablelist
    
    #region 请求
    [DataContract]
    [Serializable]
    public class TableInfoGetTableRequest
    {

    }
    #endregion 
    #region 响应
    [DataContract]
    [Serializable]
    public class TableInfoGetTableResponse
    {
        [DataMember]
        public List<base_t_table> lstData { get; set; }
    }
    #endregion

    #endregion

    #region 获得桌台类型信息 table/get_type
    
    #region 请求
    [DataContract]
    [Serializable]
    public class TableTypeGetTableTypeRequest
    {

    }
    #endregion 
    #region 响应
    [DataContract]
    [Serializable]
    public class TableTypeGetTableTypeResponse
    {
        [DataMember]
        public List<base_t_table_type> lstData { get; set; }
    }
    #endregion
    #endregion
}
