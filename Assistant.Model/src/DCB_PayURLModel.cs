/*
 * Two serializable payment request shapes: one extends TableManageTable with discount and pay type
 * codes, and the other carries a bill number, an automatic number and an operator.
 */
using System;


namespace Assistant.Model
{
    [Serializable]
    public class DCBPayURLModel : TableManageTable
    {
        ///<summary>优惠类型</summary>
        public string  DiscountsType{get;set;}

        ///<summary>优惠代码</summary>
        public string  PayType{get;set;}
    }

    [Serializable]
    public class DCBPayModel
    {
        ///<summary>账单号</summary>
        public string orderno{get;set;}

        ///<summary>自动号</summary>
        public string autono { get; set; }

        ///<summary>经办人</summary>
        public string operid { get; set; }
    }
}
