using System;
using Newtonsoft.Json;

namespace Assistant.Model
{
    /// <summary>
    /// 绑定微信模型。
    /// </summary>
   public class WeiXinUserModel
    {

        #region 数据属性

        /// <summary>
        /// 语言
        /// </summary>
        public string Ln { get; set; } 

        /// <summary>
        /// 微信的ID
        /// </summary>
        public string WeiXinId { get; set; }

        /// <summary>
        /// 账户
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 主账号
        /// </summary>
        public string AccId { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        public string ShopId { get; set; }

        /// <summary>
        /// 商户编码
        /// </summary>
        public string ShopCode { get; set; } 

        /// <summary>
        /// 商户名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 创建时间。
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 格式化时间。
        /// </summary>
        [JsonIgnore]
        public string FormatCreateTime
        {
            // This is a display-only value. JsonIgnore keeps it out of the JSON payload, so it is
            // never read back on deserialisation.
            get
            {
                // Uses a fixed 24-hour pattern. For example, 2:05:09 PM on 3 March gives
                // "yyyy-03-03 14:05:09". An unset CreateTime is DateTime.MinValue, which prints as
                // "0001-01-01 00:00:00".
                return this.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 系统角色编码
        /// </summary>
        public string SysRoleCode { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public string IsEnabled { get; set; }
        /// <summary>
        /// 产品名称。
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 启用状态
        /// </summary>
        [JsonIgnore]
        public string EnableText {
            // Only the exact string "1" counts as enabled. Null, an empty string, "0" and values
            // with spaces all show as disabled.
            get
            {
                if (!"1".Equals(this.IsEnabled))
                {
                    return "禁用";
                }
                else
                {
                    return "启用";
                }
            }
        }

        /// <summary>
        /// 反转状态
        /// </summary> 
        [JsonIgnore]
        public string ReverseEnableText
        {
            // Gives the opposite label of EnableText, for use as the caption of a toggle action.
            // The same "1"-only rule applies, so both texts always disagree.
            get
            {
                if (!"1".Equals(this.IsEnabled))
                {
                    return "启用";
                }
                else
                {
                    return "禁用";
                }
            }
        }


        /// <summary>
        /// 操作：解除绑定。
        /// </summary>
        [JsonIgnore]
        public string Option
        {
            // Fixed caption for the unbind action column. It is ignored in JSON like the other
            // computed texts.
            get
            {
                return "解除绑定";
            }
        } 
        #endregion


    }
}
