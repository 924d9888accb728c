namespace Assistant.Model.CommBusinessModel
{
    /// <summary>
    /// Holds the connection data for one branch database. DbPass and DEDbPass are separate
    /// properties, so setting one never updates the other.
    /// </summary>
    public class DbModel
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// 分店类型（总店，分店）
        /// </summary>
        public string BranchType { get; set; }
        /// <summary>
        /// 数据库服务器
        /// </summary>
        public string DbServer { get; set; }
        /// <summary>
        /// 数据库名字
        /// </summary>
        public string DbName { get; set; }
        /// <summary>
        /// 数据库用户
        /// </summary>
        public string DbUser { get; set; }
        /// <summary>
        /// 数据库密码
        /// </summary>
        public string DbPass { get; set; }
        /// <summary>
        /// 数据库密码解密
        /// </summary>
        public string DEDbPass { get; set; }
        /// <summary>
        /// 产品名
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 分店编号
        /// </summary>
        public string BranchNo { get; set; }
    }
}
