using System;

namespace Assistant.Model
{
    /// <summary>
    ///  菜品类别基类数据模型
    /// </summary>
    [Serializable()]
    public class OrderActionType : TableManageTable
    {
        #region 构造函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        public OrderActionType()
        { } 
        #endregion

        /// <summary>
        /// 菜品类型
        /// </summary>
        public string TypeNo { get; set; }

    }
}
