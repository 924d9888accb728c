/*
 * Two DataContract shapes: one pairs a local bill number with an online order id, and the other
 * holds lists of company and ad image names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Assistant.Model
{
    /// <summary>
    /// 微信点餐单号信息
    /// </summary>
    [DataContract, Serializable]
    public class WxOnlineBillNo
    {
           /// <summary>
           /// 单号
           /// </summary>
        [DataMember]
        public string ch_billno { get; set; }

        /// <summary>
        /// 网上订单id
        /// </summary>
        [DataMember]
        public string ch_orderno { get; set; }
    }
    /// <summary>
    /// No constructor creates these lists, unlike in RequestModel, so both stay null until
    /// assigned.
    /// </summary>
    [DataContract, Serializable]
    public class CompanyAndAdsNameQuery
    {
        /// <summary>
        /// 公司广告设置
        /// </summary>
        [DataMember]
        public List<string> companyImageNames { get; set; }

        /// <summary>
        /// 背景图片
        /// </summary>
        [DataMember]
        public List<string> adImageNames { get; set; }
    }
}
