/*
 * Models the XML reply to a user discount-ticket query as a chain of nested objects. The root
 * holds resultCode, logicCode and resultMsg beside basePlatformResponseData. That holds
 * baseMapResponse, which holds the rows list of ticket entries. Each level creates its child in a
 * field initializer, so a new root can be walked down to rows without null checks, and string
 * fields start as empty strings. The XmlRoot and XmlElement attributes fix the element names an
 * XmlSerializer reads and writes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolvaLin.Model
{
    /// <summary> 
    /// 获取用户优惠券信息返回对象
    /// </summary> 
    [XmlRoot("DiscountTicketRet", IsNullable = false)]
    public class DiscountTicketRet
    {
        /// <summary>
        /// Created up front so root.basePlatformResponseData.baseMapResponse.rows is reachable on a
        /// new instance; the setter accepts null, and after that the same chain throws a
        /// NullReferenceException.
        /// </summary>
        private DiscountTicketRetData _basePlatformResponseData = new DiscountTicketRetData();
        /// <summary>
        /// The three status strings start empty, so a reply that lacks one of these elements leaves
        /// it as "" rather than null after XmlSerializer fills the object.
        /// </summary>
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        /// <summary> 
        /// basePlatformResponseData编码
        /// </summary>
        [XmlElement("basePlatformResponseData")]
        public DiscountTicketRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary> 
        /// resultCode编码
        /// </summary>
        [XmlElement("resultCode")]
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary> 
        /// logicCode编码
        /// </summary>
        [XmlElement("logicCode")]
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        /// <summary> 
        /// 返回描述
        /// </summary>
        [XmlElement("resultMsg")]
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    /// <summary> 
    /// 获取用户优惠券信息返回对象
    /// </summary> 
    public partial class DiscountTicketRetData
    {
        /// <summary>
        /// Created up front for the same reason as the root's child: a fresh instance always has a
        /// non-null baseMapResponse until a caller assigns null.
        /// </summary>
        private DiscountTicketRetDataRows _baseMapResponse = new DiscountTicketRetDataRows();

        /// <summary> 
        /// baseMapResponse编码
        /// </summary>
        [XmlElement("baseMapResponse")]
        public DiscountTicketRetDataRows baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary> 
    /// 获取用户优惠券明细
    /// </summary> 
    public partial class DiscountTicketRetDataRows
    {
        /// <summary>
        /// With XmlElement rather than XmlArray on the list, each ticket is written as a repeated
        /// rows element directly inside baseMapResponse, with no wrapper element; an empty list
        /// writes no rows elements at all.
        /// </summary>
        private List<DiscountTicketRetInfo> _rows = new List<DiscountTicketRetInfo>();

        /// <summary> 
        /// rows编码
        /// </summary>
        [XmlElement("rows")]
        public List<DiscountTicketRetInfo> rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
    }

    /// <summary> 
    /// 获取用户优惠券明细
    /// </summary> 
    public partial class DiscountTicketRetInfo
    {
        /// <summary>
        /// Every field is a string, including the money amount and the three times, so no numeric
        /// or date parsing happens here; a reply missing any of these elements leaves "" in that
        /// field.
        /// </summary>
        private string _fTicketCode = string.Empty;
        private string _fName = string.Empty;
        private string _fMoney = string.Empty;
        private string _fCreateTime = string.Empty;
        private string _fStartTime = string.Empty;
        private string _fEndTime = string.Empty;
        private string _fType = string.Empty;

        /// <summary> 
        /// fType编码
        /// </summary>
        [XmlElement("fType")]
        public string fType
        {
            get { return _fType; }
            set { _fType = value; }
        }

        /// <summary> 
        /// fTicketCode编码
        /// </summary>
        [XmlElement("fTicketCode")]
        public string fTicketCode
        {
            get { return _fTicketCode; }
            set { _fTicketCode = value; }
        }
        /// <summary> 
        /// fName编码
        /// </summary>
        [XmlElement("fName")]
        public string fName
        {
            get { return _fName; }
            set { _fName = value; }
        }
        /// <summary> 
        /// fMoney编码
        /// </summary>
        [XmlElement("fMoney")]
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
        /// <summary> 
        /// 创建时间
        /// </summary>
        [XmlElement("fCreateTime")]
        public string fCreateTime
        {
            get { return _fCreateTime; }
            set { _fCreateTime = value; }
        }
        /// <summary> 
        /// 开始时间
        /// </summary>
        [XmlElement("fStartTime")]
        public string fStartTime
        {
            get { return _fStartTime; }
            set { _fStartTime = value; }
        }
        /// <summary> 
        /// 结束时间
        /// </summary>
        [XmlElement("fEndTime")]
        public string fEndTime
        {
            get { return _fEndTime; }
            set { _fEndTime = value; }
        }
    }
}
