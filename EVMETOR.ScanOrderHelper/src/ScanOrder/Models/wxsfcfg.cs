namespace Assistant.ScanOrder.Models
{
    public class wxsfcfg
    {
        public string shop_user_id { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string shop_pwd { get; set; }
        /// <summary>
        /// 旧密码
        /// </summary>
        public string shop_pwd_old { get; set; }
        public string shop_id { get; set; }
        public string db_ip { get; set; }
        public string db_port { get; set; }
        public string db_inst { get; set; }
        public string db_uid { get; set; }
        public string db_pwd { get; set; }
        public string db_name { get; set; }
        public string phone_code { get; set; }
        /// <summary>
        /// 授权码加密存储
        /// </summary>
        public string auth_code { get; set; }
        /// <summary>
        /// 激活码 
        /// </summary>
        public string active { get; set; }
        /// <summary>
        /// modn
        /// </summary>
        public string modn { get; set; }
        /// <summary>
        /// pub_key
        /// </summary>
        public string pub_key { get; set; }
        /// <summary>
        /// sissprodtype
        /// </summary>
        public string evmetor_prod_type { get; set; }
        /// <summary>
        /// branchtype
        /// </summary>
        public string branch_type { get; set; }
        /// <summary>
        /// unitcode
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// unitname
        /// </summary>
        public string branch_name { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// prod_mode
        /// </summary>
        public string prod_mode { get; set; }
        /// <summary>
        /// card_prefix
        /// </summary>
        public string card_prefix { get; set; }
        /// <summary>
        /// 激活码状态;激活码返回的状态 0=正常（可用）；10=过期；20=忘记密码；30=门店不存在；99=没有服务
        /// </summary>
        public string active_status { get; set; }
        /// <summary>
        /// UserName
        /// </summary>
        public string username { get; set; }
    }

}
