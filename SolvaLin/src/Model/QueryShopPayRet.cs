/*
 * Response envelope for a shop payment query. QueryShopPayRet carries the status strings and wraps
 * QueryShopPayRetData, which holds a QueryShopPayRetInfo. Each level is created with its parent,
 * so basePlatformResponseData.baseMapResponse is non-null on a new instance.
 */
namespace SolvaLin.Model
{
    public class QueryShopPayRet
    {
        private QueryShopPayRetData _basePlatformResponseData = new QueryShopPayRetData();

        public QueryShopPayRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// The status strings start empty, not null, so an unfilled response compares unequal to
        /// any non-empty code without throwing.
        /// </summary>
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

    public class QueryShopPayRetData
    {
        /// <summary>
        /// Starts as an instance rather than null, matching the outer object, so the chained read
        /// stays safe until a setter assigns null.
        /// </summary>
        private QueryShopPayRetInfo _baseMapResponse = new QueryShopPayRetInfo();
        /// <summary>
        /// 返回的数据
        /// </summary>
        public QueryShopPayRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
}
