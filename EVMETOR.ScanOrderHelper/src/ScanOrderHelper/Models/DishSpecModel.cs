/*
 * Dish spec model for the helper app, keyed by dish code, with nullable prices, a material
 * conversion rate and an IsDefault flag that the constructor sets to "N".
 */
using System;

namespace Assistant.ScanOrderHelper.Models
{
    [Serializable]
    public class DishSpecModel
    {
        private string _vchSpec = null;
        public DishSpecModel()
        {
            IsDefault = "N";
        }

        /// <summary>
        /// 菜品编码
        /// </summary>
        public virtual string ChDishno { get; set; }
        /// <summary>
        /// 辅助编码
        /// </summary>
        public virtual string VchSpec
        {
            // Never returns null: a stored null or empty value both read back as string.Empty,
            // while the backing field keeps whatever was assigned.
            get
            {
                if(!string.IsNullOrEmpty(_vchSpec))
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
        public virtual decimal? NumPrice1 { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        public virtual decimal? NumMPrice1 { get; set; }
        /// <summary>
        /// 物料转换率
        /// </summary>
        public virtual long? IntMaterialRate { get; set; }

        /// <summary>
        /// Nullable like the other prices, so an unset value reads as null rather than 0.
        /// </summary>
        public virtual decimal? NumOutprice { get; set; }
        /// <summary>
        /// 是否默认(Y/N)
        /// </summary>
        public string IsDefault { get; set; }
    }


}
