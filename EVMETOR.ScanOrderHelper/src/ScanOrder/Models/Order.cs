/*
 * Defines the data-contract request and response payloads for order actions, paired per action.
 * Each request class name is class + action + "Request", the form WebWorkCall looks up, and the
 * payload travels as the Data of Request<T>. Only members marked DataMember are read or written by
 * the JSON serializer, under their exact member names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    #region 请求 order/settle_accounts

    [DataContract]
    [Serializable]
    public class OrderSettleAccountsRequest
    {
        /// <summary>
        /// Serialized under the key "lstData"; a missing key leaves the list null.
        /// </summary>
        [DataMember]
        public List<base_wxsf_checkout_tmp_detail> lstData { get; set; }
    }

    #endregion

    #region 响应 order/settle_accounts

    /// <summary>
    /// Empty contract: it serializes to an empty JSON object.
    /// </summary>
    [DataContract]
    [Serializable]
    public class OrderSettleAccountsResponse
    {
    }

    #endregion

    #region 请求 order/write

    [DataContract]
    [Serializable]
    public class OrderWriteRequest
    {
        /// <summary>
        /// A public field rather than a property; the data-contract serializer handles both the
        /// same way.
        /// </summary>
        [DataMember]
        public List<base_wxsf_order_detail> lstData;
    }

    #endregion

    #region 响应 order/write

    [DataContract]
    [Serializable]
    public class OrderWriteResponse
    {
        [DataMember]
        public string result { get; set; }
        [DataMember]
        public string return_message { get; set; }
        [DataMember]
        public string is_opentable { get; set; }
    }

    #endregion

    #region 请求 order/query

    [DataContract]
    [Serializable]
    public class OrderQueryRequest
    {
        /// <summary>
        /// Both members are optional in the JSON; absent keys leave them null.
        /// </summary>
        [DataMember]
        public string orderno { get; set; }
        [DataMember]
        public string oper_type { get; set; }
    }

    #endregion

    #region 响应 order/query

    [DataContract]
    [Serializable]
    public class OrderQueryResponse
    {
        [DataMember]
        public string order_status { get; set; }
    }

    #endregion

    #region 请求 order/takeout_write

    [DataContract]
    [Serializable]
    public class OrderTakeoutWriteRequest
    {
        /// <summary>
        /// Carries one master record plus its detail lines in a single payload.
        /// </summary>
        [DataMember]
        public base_t_order_takeout master;
        [DataMember]
        public List<base_t_order_detail> lstData;
    }

    #endregion

    #region 响应 order/takeout_write

    [DataContract]
    [Serializable]
    public class OrderTakeoutWriteResponse
    {
    }

    #endregion

    #region 请求 order/takeout_cancel

    [DataContract]
    [Serializable]
    public class OrderTakeoutCancelRequest
    {
        /// <summary>
        /// This request_data is separate from the request_data header of the Request&lt;T&gt;
        /// envelope; both can appear in one message at different nesting levels.
        /// </summary>
        [DataMember]
        public string request_data { get; set; }
        [DataMember]
        public string orderno { get; set; }
        [DataMember]
        public string oper_type { get; set; }
        [DataMember]
        public string branch_no { get; set; }
    }

    #endregion

    #region 响应 order/takeout_cancel

    [DataContract]
    [Serializable]
    public class OrderTakeoutCancelResponse
    {
    }

    #endregion

    #region 请求 order/update_tablestatus
    /// <summary>
    /// 清台请求参数
    /// </summary>
    [DataContract]
    [Serializable]
    public class OrderUpdateTableStatusRequest
    {
        /// <summary>
        /// 桌台号
        /// </summary>
        [DataMember]
        public string tableno { get; set; }

        /// <summary>
        /// 账单号
        /// </summary>
        [DataMember]
        public string billno { get; set; }

        /// <summary>
        /// 操作类型1清台2更换桌台
        /// </summary>
        [DataMember]
        public string opertype { get; set; }
    }

    #endregion

    #region 响应 order/update_tablestatus
    /// <summary>
    /// 清台响应参数
    /// </summary>
    [DataContract]
    [Serializable]
    public class OrderUpdateTableStatusResponse
    {
        /// <summary>
        /// 返回码 0成功，1:model为空 2:其他异常
        /// </summary>
        [DataMember]
        public string retcode { get; set; }
        /// <summary>
        /// 信息
        /// </summary>
        [DataMember]
        public string msg { get; set; }
    }
    #endregion
}
