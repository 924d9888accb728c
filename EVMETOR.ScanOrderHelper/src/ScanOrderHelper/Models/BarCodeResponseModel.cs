namespace Assistant.ScanOrderHelper.Models
{
    /// <summary>
    /// 上传条码的响应
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BarCodeResponseModel<T>
    {
        /// <summary>
        /// 错误返回码 0-成功
        /// </summary>
        public string ErrorNo { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }
        /// <summary>
        /// 数据区对象
        /// </summary>
        public T Data { get; set; }
        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; set; }
    }
}
