namespace Assistant.Model.DCBModel
{
    /// <summary>
    ///此文件系统工具自动生成
    /// 单据菜品备注表DCBDishMemo类定义
    /// </summary>	
    public class DCBDishMemo 
    {

        #region 属性
        /// <summary>
        /// 单据号
        /// </summary>
		public virtual string ChBillno
        { get; set; }
        /// <summary>
        /// 餐台号
        /// </summary>
		public virtual string ChTableno
        { get; set; }
        /// <summary>
        /// id
        /// </summary>
		public virtual int IntId
        { get; set; }
        /// <summary>
        /// pm_mainID
        /// </summary>
		public virtual int IntPmId
        { get; set; }
        /// <summary>
        /// 打印备注
        /// </summary>
		public virtual string VchPrintMemo
        { get; set; }
        /// <summary>
        /// 加价
        /// </summary>
		public virtual decimal NumPriceAdd
        { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
		public virtual decimal NumNum
        { get; set; }
        /// <summary>
        /// 退菜数量
        /// </summary>
		public virtual decimal NumBack
        { get; set; }
        /// <summary>
        /// 做法准备
        /// </summary>
		public virtual string ChHand
        { get; set; }
        /// <summary>
        /// 称重标示
        /// </summary>
		public virtual string ChQtyflag
        { get; set; }
        /// <summary>
        /// 字典编号
        /// </summary>
		public virtual string ChNo
        { get; set; }
        /// <summary>
        /// 上传标识
        /// </summary>
		public virtual string ChUpflag
        { get; set; }
        /// <summary>
        /// 菜品类型
        /// </summary>
		public virtual string ChType
        { get; set; }
        /// <summary>
        /// 是否配料
        /// </summary>
		public virtual string ChMaterialflag
        { get; set; }

        /// <summary>
        /// Not marked by any of the comments above; carries no column-style name, so it reads as a
        /// client-side flag rather than a stored field.
        /// </summary>
        public virtual bool IsNew { get; set; }
        #endregion
    }
}
