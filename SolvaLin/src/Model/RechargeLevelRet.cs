/*
 * Response for a stored-value level query. RechargeLevelRet carries the status strings and wraps
 * RechargeLevelRetData, whose RechargeLevelRetDataRows holds a flag, a list of shop assistants and
 * a list of level strings. Every nested object and list is created at construction, so reading any
 * of them on a new instance yields an empty value rather than null.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// 储值等级
    /// </summary>
    public class RechargeLevelRet
    {
        private RechargeLevelRetData _basePlatformResponseData =new RechargeLevelRetData();

        public RechargeLevelRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        private string _resultCode = string.Empty;

        /// <summary>
        /// 成功：OK  失败：keyt   异常：error
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;

        /// <summary>
        /// 编码说明
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;

        /// <summary>
        /// 具体业务操作返回的消息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    public class RechargeLevelRetData
    {
        /// <summary>
        /// Created with the data object, so baseMapResponse.rechargeLevel can be enumerated on a
        /// new response without a null check.
        /// </summary>
        private RechargeLevelRetDataRows _baseMapResponse=new RechargeLevelRetDataRows();
        /// <summary>
        /// 返回的数据
        /// </summary>
        public RechargeLevelRetDataRows baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    public class RechargeLevelRetDataRows
    {
       /// <summary>
       /// The flag is an empty string by default. It is never parsed here, so callers compare it as
       /// text.
       /// </summary>
       private string _flag = string.Empty;
        public string flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

       /// <summary>
       /// The getter hands back the live list, so additions through it change this object.
       /// Assigning null through the setter removes the empty default.
       /// </summary>
       private List<shopAssistantlistInfo> _shopAssistantlist =new List<shopAssistantlistInfo>();
        public List<shopAssistantlistInfo> shopAssistantlist
        {
            get { return _shopAssistantlist; }
            set { _shopAssistantlist = value; }
        }

       /// <summary>
       /// Levels are kept as strings. A level must be parsed into a number before arithmetic or
       /// numeric ordering, since "100" sorts before "20" as text.
       /// </summary>
       private List<string> _rechargeLevel = new List<string>();

        public List<string> rechargeLevel
        {
            get { return _rechargeLevel; }
            set { _rechargeLevel = value; }
        }
    }
}
