/*
 * A single string flag sent when the dish menu is downloaded for mobile ordering.
 */
namespace Assistant.Model
{
    public class DownloadDishCls
    {
        /// <summary>
        /// 下传菜谱为手机点餐用
        /// </summary>
        public string isMobilePOS { get; set; }
    }
}
