namespace Assistant.Model.Common
{
    /// <summary>
    /// 通用的返回值
    /// </summary>
   public class CommonResponseModel
    {
       /// <summary>
       /// A new response counts as failed until Code is set to Codes.SUCCESS explicitly.
       /// </summary>
       public CommonResponseModel()
       {
           Code = Codes.FAILED;
       }
        /// <summary>
        /// 返回状态码
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 返回用户消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 接口返回数据
        /// </summary>
        public object Datas { get; set; }
    }
}
