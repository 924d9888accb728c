using System;

namespace Assistant.Model
{
    /// <summary>
    /// 增删改菜品基类数据模型
    /// </summary>
    [Serializable()]
    public class OrderActionDish : TableManageTable
    {
        #region 构造函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        public OrderActionDish()
        { } 
        #endregion

        /// <summary>
        /// 菜品编码
        /// </summary>
        public string DishNo { get; set; }

    }
}
