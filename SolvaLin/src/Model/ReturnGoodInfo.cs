/*
 * Return line for one product, holding its ids and name as strings and its quantity and price as
 * doubles that start at 0.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 商品信息退货类
    /// </summary>
    public class ReturnGoodInfo
    {
        /// <summary>
        /// 商品条码
        /// </summary>
        private string _goodsId = string.Empty;
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _goodsName = string.Empty;
        /// <summary>
        /// 类别条码
        /// </summary>
        private string _classsId = string.Empty;
        /// <summary>
        /// 大类条码
        /// </summary>
        private string _grandId = string.Empty;
        /// <summary>
        /// 购买数量
        /// </summary>
        private double _num = 0;
        /// <summary>
        /// 商品价格
        /// </summary>
        private double _gPrice = 0;

        /// <summary>
        /// Spelled classsId with three s; callers must use that exact name.
        /// </summary>
        public string classsId
        {
            get { return _classsId; }
            set { _classsId = value; }
        }

        public string grandId
        {
            get { return _grandId; }
            set { _grandId = value; }
        }

        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        public string goodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }

        /// <summary>
        /// No check rejects zero, negative or fractional quantities; any double is stored as given.
        /// </summary>
        public double num
        {
            get { return _num; }
            set { _num = value; }
        }

        /// <summary>
        /// Multiplying num by gPrice is plain double arithmetic, so 3 × 0.1 gives
        /// 0.30000000000000004 rather than 0.3.
        /// </summary>
        public double gPrice
        {
            get { return _gPrice; }
            set { _gPrice = value; }
        }
    }
}
