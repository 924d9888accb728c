using System;

namespace Assistant.Model
{
    /// <summary>
    /// 确认称重原材料数据模型
    /// </summary>
    [Serializable()]
    public class ConfirmWeightOriginalMaterial
    {
        /// <summary>
        /// 初始化数据
        /// </summary>
        public ConfirmWeightOriginalMaterial()
        { }

        /// <summary>
        /// 原材料编码
        /// </summary>
        public string MaterialNo { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Num { get; set; }

        /// <summary>
        /// 增减标识 0-退原材料, 1-加原材料
        /// </summary>
        public string AddFlag { get; set; }
    }
}
