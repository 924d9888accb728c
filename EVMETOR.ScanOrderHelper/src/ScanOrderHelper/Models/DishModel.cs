using System;

namespace Assistant.ScanOrderHelper.Models
{
    [Serializable]
    public class DishModel
    {
        /// <summary>
        /// Null backing value; the getter below turns null or empty into an empty string.
        /// </summary>
        private string _vchSpec = null;
        /// <summary>
        /// 菜品编码
        /// </summary>
        public virtual string ChDishno { get; set; }
        /// <summary>
        /// 助记码
        /// </summary>
        public virtual string VchSubno { get; set; }
        /// <summary>
        /// 菜品名称
        /// </summary>
        public virtual string VchDishname { get; set; }
        /// <summary>
        /// 名称拼音
        /// </summary>
        public virtual string VchSpell { get; set; }
        /// <summary>
        /// 菜单英文名称

        /// </summary>
        public virtual string VchEnglish { get; set; }
        /// <summary>
        /// 菜品系列编码
        /// </summary>
        public virtual string ChSeriesno { get; set; }
        /// <summary>
        /// 规格/类型编码
        /// </summary>
        public virtual string ChTypeno { get; set; }
        /// <summary>
        /// 单位编码
        /// </summary>
        public virtual string ChUnitno { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public virtual string VchSpec
        {
            get
            {
                // Callers may concatenate or compare the spec without a null check, because null
                // and empty both read back as an empty string.
                if (!string.IsNullOrEmpty(_vchSpec))
                {
                    return _vchSpec;
                }
                else
                {
                    return string.Empty;
                }
            }
            set { _vchSpec = value; }
        }
        /// <summary>
        /// 菜品价格
        /// </summary>
        public virtual decimal NumPrice1 { get; set; }
        /// <summary>
        /// 会员价格
        /// </summary>
        public virtual decimal NumMPrice1 { get; set; }
        /// <summary>
        /// 菜品状态

        /// </summary>
        public virtual string ChStopflag { get; set; }
        /// <summary>
        /// 套打标记

        /// </summary>
        public virtual string ChSuitflag { get; set; }

        /// <summary>
        /// Third price kept beside the standard and member prices; no summary is given for it.
        /// </summary>
        public virtual decimal NumOutprice { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public virtual string UnitName { get; set; }
        /// <summary>
        /// 系列名称

        /// </summary>
        public virtual string ChSeriesName { get; set; }
        /// <summary>
        /// 类型名称

        /// </summary>
        public virtual string ChTypeName { get; set; }
    }
}
