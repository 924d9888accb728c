/*
 * Carries one table's discount request: the discount type, value, scheme name and operator, all
 * held as strings.
 */
namespace Assistant.Model.DCBModel
{
    public class DiscountModel
    {
        public string TableNo { get; set; }                    //餐台号
        public string DiscountType { get; set; }       //优惠类型：0为优惠方案,1为折扣
        public string Discount { get; set; }           //折扣
        public string DisProject { get; set; }        // 优惠方案名称
        public string OperID { get; set; }        //经办人
    }
}
