namespace JalviNo.ProxyMiddleWare.Model {
    /// <summary>
    /// One coupon row for GetCouponLog. Every field is a string, so numeric and boolean columns
    /// arrive as text.
    /// </summary>
    public class MemberCouponToDoModel {
        /// <summary>
        /// 数字类型 	`vch_operID` AS 'no',
        /// </summary>
        public string no { get; set; }
        /// <summary>
        /// 文本类型   `vch_couponType` AS 'title',
        /// </summary>
        public string title { get; set; }
        /// <summary>
        ///       `vch_useArea` AS 'useDes',
        /// </summary>
        public string useDes { get; set; }
        /// <summary>
        /// 格式化为2017-05-03 17-05-15 	    DATE_FORMAT(dt_beginDate,'%Y-%m-%d %H:%i:%S') AS `date`,
        /// </summary>
        public string date { get; set; }
        /// <summary>
        /// 数字类型   `num_price` AS 'money',
        /// </summary>
        public string money { get; set; }
        /// <summary>
        /// `t`.`vch_memo` AS `scopeInfo`
        /// </summary>
        public string scopeInfo { get; set; }
        /// <summary>
        /// 布尔化为0 1  `coupon`.`num_count_available` <=1 AS 'isGeneral'    
        /// </summary>
        public string isGeneral { get; set; }
    }
}
