/*
 * These classes hold a reply that carries WeChat user details in three nested levels.
 * WeChatInfoRet holds the result code, logic code and message, and its basePlatformResponseData
 * holds a WeChatInfoRetData. That object's baseMapResponse holds a WeChatInfoRetInfo with the open
 * id, nickname and avatar address. Every field starts as an empty string or a new object, so
 * walking the chain on a fresh instance meets no null.
 */
namespace SolvaLin.Model
{
    public class WeChatInfoRet
    {
        /// <summary>
        /// 回复编码， 000000表失败， 001000表成功
        /// </summary>
        private string _resultCode = string.Empty;
        /// <summary>
        /// 业务详细码，000000表失败， 001000表成功
        /// </summary>
        private string _logicCode = string.Empty;
        /// <summary>
        /// 回复结果描述，返回具体的出错原因。如果成功则为空
        /// </summary>
        private string _resultMsg = string.Empty;
        /// <summary>
        /// 响应数据对象
        /// </summary>
        private WeChatInfoRetData _basePlatformResponseData = new WeChatInfoRetData();

        /// <summary>
        /// 响应数据对象
        /// </summary>
        public WeChatInfoRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            // Setting null here makes a later read of basePlatformResponseData.baseMapResponse
            // throw, since no getter checks for null.
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// 回复编码， 000000表失败， 001000表成功
        /// </summary>
        public string resultCode
        {
            // Codes are kept as text, so "000000" and "001000" keep their leading zeros and must
            // be compared as strings.
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// 业务详细码，000000表失败， 001000表成功
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        /// <summary>
        /// 回复结果描述，返回具体的出错原因。如果成功则为空
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    public class WeChatInfoRetData
    {
        private WeChatInfoRetInfo _baseMapResponse = new WeChatInfoRetInfo();

        /// <summary>
        /// 微信信息返回对象
        /// </summary>
        public WeChatInfoRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            // Like the outer setter, this accepts null without a check.
            set { _baseMapResponse = value; }
        }
    }

    public class WeChatInfoRetInfo
    {
        /// <summary>
        /// open_id
        /// </summary>
        private string _fOpenId = string.Empty;
        /// <summary>
        /// 昵称
        /// </summary>
        private string _fNickname = string.Empty;
        /// <summary>
        /// 头像
        /// </summary>
        private string _fHeadimgurl = string.Empty;

        /// <summary>
        /// open_id
        /// </summary>
        public string fOpenId
        {
            // An empty string here means the value was never set.
            get { return _fOpenId; }
            set { _fOpenId = value; }
        }

        /// <summary>
        /// 昵称
        /// </summary>
        public string fNickname
        {
            get { return _fNickname; }
            set { _fNickname = value; }
        }
        /// <summary>
        /// 头像地址
        /// </summary>
        public string fHeadimgurl
        {
            get { return _fHeadimgurl; }
            set { _fHeadimgurl = value; }
        }
    }
}
