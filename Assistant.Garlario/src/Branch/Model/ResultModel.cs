namespace Assistant.Garlario.Branch.Model
{
    /// <summary>
    /// 结果返回
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// 结果集
        /// </summary>
        public bool State { get; set; }
        /// <summary>
        /// 结果集描述
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 数据域
        /// </summary>
        public dynamic Data { get; set; }
    }
}
