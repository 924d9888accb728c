using System;

namespace Assistant.Model
{
    /// <summary>
    /// 小助手前端显示绑定列表。
    /// </summary>
    public  class ViewShopModel
    {
        /// <summary>
        /// 门店ID;
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// 客户端ID
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// 店铺代号
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 数据源
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DataBaseName { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        public string MerchantCode { get; set; }

        /// <summary>
        /// 商户名称
        /// </summary>
        public string MerchantName { get; set; }

        /// <summary>
        /// 锁号
        /// </summary>
        public string LockNo { get; set; }

        /// <summary>
        /// 门店地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public string IsActived { get; set; }

        /// <summary>
        /// 邀请码
        /// </summary>
        public string InviteCode { get; set; }

        /// <summary>
        ///注册时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 激活时间
        /// </summary>
        public DateTime? ActivedTime { get; set; }

        /// <summary>
        ///数据库连接字符串
        /// </summary>
        public string ConnectionStr { get; set; }

        /// <summary>
        /// 支付宝扫码URL
        /// </summary>
        public string Qrc { get; set; }

        /// <summary>
        /// 二维码到期时间 
        /// </summary>
        public DateTime? QrcExpiredTime { get; set; } 

        /// <summary>
        /// 门店到期时间
        /// </summary>
        public DateTime? MerchantExpiredTime { get; set; }

        /// <summary>
        /// 员工账户
        /// </summary>
        public int UserCount { get; set; }

        /// <summary>
        /// WCF服务地址
        /// </summary>
        public string WcfAddress { get; set; }

        /// <summary>
        /// 门店版本
        /// </summary>
        public string ShopVer { get; set; }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string ViewText { get; set; }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool ViewState { get; set; }
        /// <summary>
        /// 门店LOGO
        /// </summary>
        public string ImgBase64 { get; set; }
        /// <summary>
        /// 数据库可用状态。
        /// </summary>
        public bool Usabled { get; set; }
    }
}
