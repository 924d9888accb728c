/*
 * Request and reply envelopes that carry a list of numbered byte packets. Each constructor creates
 * an empty Datas list, so callers can add packets straight away.
 */
using System;
using System.Collections.Generic;
namespace Assistant.Model
{
    public class RequestModel
    {
        public RequestModel()
        {
            Datas = new List<DataModel>();
        }
        /// <summary>
        /// 分店代号
        /// </summary>
        public int StatiionId { get; set; }
        public List<DataModel> Datas { get; set; }
    }
    public class ReturnModel
    {
        public ReturnModel()
        {
            Datas = new List<DataModel>();
            // An explicit 0, the same as the int default; a reply is built with Code 0 unless
            // changed.
            Code = 0;
        }
        public int Code { get; set; }
        public List<DataModel> Datas { get; set; }
    }
    public class DataModel
    {
        public DataModel() { }
        /// <summary>
        /// 包的序号
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 压缩内容
        /// </summary>
        public byte[] Data { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public int Length { get; set; }
    }
}
