using System;

namespace Assistant.ScanOrderHelper.Models
{
    /// <summary>
    /// Dish series model; ParentNo links a series to its parent, giving a tree of series.
    /// </summary>
    [Serializable]
    public class DishSeriesModel
    {
        /// <summary>
        /// 菜品系列编码
        /// </summary>
        public virtual string ChSeriesno { get; set; }
        /// <summary>
        /// 菜品系列命名
        /// </summary>
        public virtual string VchSeriesname { get; set; }
        /// <summary>
        /// 上级系列编码
        /// </summary>
        public virtual string ParentNo { get; set; }
        /// <summary>
        /// 赠菜标志
        /// </summary>
        public virtual string ChGiftflag { get; set; }
        /// <summary>
        /// 赠菜上限个数
        /// </summary>
        public virtual decimal? NumGiftunit { get; set; }
        /// <summary>
        /// 赠菜上限金额

        /// </summary>
        public virtual decimal? NumGiftamount { get; set; }
        /// <summary>
        /// 是否条码打印
        /// </summary>
        public virtual string LablePrint { get; set; }
        /// <summary>
        /// 餐牌计费类型

        /// </summary>
        public virtual string TokenFlag { get; set; }

        /// <summary>
        /// 菜品系列图片
        /// </summary>
        public virtual string VchPicname { get; set; }
        /// <summary>
        /// 顺序

        /// </summary>
        public virtual string ChOrder { get; set; }
        /// <summary>
        /// 是否已经被选中
        /// </summary>
        public bool Selected { get; set; }
    }
}
