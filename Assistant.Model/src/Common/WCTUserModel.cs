namespace Assistant.Model.Common
{
    /// <summary>
    /// 商服系统构用户
    /// </summary>
   public   class WCTUserModel
    {

        /// <summary>
        /// 身份类型。1：收银，2：负责人，3：服务员，4：管理员，5：吧台。
        /// </summary>
       public string UserType { get; set; }

        /// <summary>
        /// 商服系统。
        /// </summary>
       public string User { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
       public string UserPwd { get; set; }
    }
}
