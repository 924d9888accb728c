using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class GiftGoodsQueryRequest
    {
        /// <summary>
        /// Not marked as a data member, so the data contract serializer skips it while the class
        /// carries DataContract.
        /// </summary>
        public string expt_gift_no_array { get; set; }
    }
}
