/*
 * Dish line of a checkout bill, identified by bill number and sequence, with quantity, returned
 * quantity, current, original and add-on prices, set-meal linkage, and present and hung flags.
 */
using System;

namespace Assistant.Model
{
    [Serializable]
    public class t_ipad_u_checkout_orderdish
    {
        public int int_flowID { get; set; }//流水号
        public string ch_billno { get; set; }//账单编号
        public string ch_tableno { get; set; }//台号
        public int int_id { get; set; }//序号
        public string ch_dishno { get; set; }//菜谱编号     
        public string vch_spec { get; set; }//规格   
        public int int_suititem { get; set; }//套餐子项   
        /// <summary>
        /// num_num and num_back are both decimals, so fractional quantities can be stored.
        /// </summary>
        public decimal num_num { get; set; }//数量   
        public decimal num_back { get; set; }//退菜数量    
        public decimal num_price { get; set; }//当前售价    
        public decimal num_price_org { get; set; }//原价  
        public decimal num_price_add { get; set; }//加价
        /// <summary>
        /// num_price_add_tmp is a separate property from num_price_add, and nothing here copies one
        /// into the other.
        /// </summary>
        public decimal num_price_add_tmp { get; set; }//加价（中间表加价需要等于正式表）
        public decimal num_price_suit { get; set; }//套餐加价，目前计算获得赋值    
        public int int_discount { get; set; }//折扣 
        public string ch_consult { get; set; }//是否时价（是否打印厨房单）【Y是否】 
        public string ch_suitflag { get; set; }//父子标志【1单菜，0父菜，子菜为父菜编号】
        public string ch_suitno { get; set; }//套餐编号
        public string ch_presentflag { get; set; }//赠送【Y是】   
        public string ch_hungflag { get; set; }//挂起状态【0当前消费，1历史消费】       
    }
}
