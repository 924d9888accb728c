/*
 * Holds sales set-up data for one item as plain get/set properties, in two groups: a time package,
 * and the product priced on a document. Every string property starts as an empty string and every
 * numeric one as zero, so a new instance holds no nulls until a caller assigns one. No property
 * checks, converts or reads another. Values are stored as given, and no order of calls is
 * required.
 */
using Newtonsoft.Json;
using System.Web;

namespace SolvaLin.Model.Professional
{
    public class KzSalesInitParamResult
    {
        #region 时间套餐

        /// <summary>
        /// The package code has no summary. Like the other package fields it starts empty, so an
        /// unset code compares equal to string.Empty.
        /// </summary>
        private string _fPackageCode = string.Empty;

        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }
        /// <summary>
        /// 套餐名称
        /// </summary>
        private string _fPackageName = string.Empty;

        public string fPackageName
        {
            get { return _fPackageName; }
            set { _fPackageName = value; }
        }
        /// <summary>
        /// 套餐类型
        /// </summary>
        private string _fPackageType = string.Empty;

        public string fPackageType
        {
            get { return _fPackageType; }
            set { _fPackageType = value; }
        }
        /// <summary>
        /// 套餐价钱
        /// </summary>
        private long _fPackageTotalMoney = 0;

        /// <summary>
        /// The package price is a long that starts at 0, so it cannot hold a fraction; the property
        /// neither rounds the value nor checks its sign.
        /// </summary>
        public long fPackageTotalMoney
        {
            get { return _fPackageTotalMoney; }
            set { _fPackageTotalMoney = value; }
        }
        #endregion

        #region 单据金额问题

        /// <summary>
        /// 产品主键
        /// </summary>
        private long _fId = 0;

        public long fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
        /// <summary>
        /// 课程/套餐/优惠券/卡名称
        /// </summary>
        private string _fName = string.Empty;

        public string fName
        {
            get { return _fName; }
            set { _fName = value; }
        }
        /// <summary>
        /// 金额(价格/次数/余额/市场价)
        /// </summary>
        private long _fFee = 0;

        /// <summary>
        /// fFee is one long that carries several meanings listed in its summary (price, count,
        /// balance or market price). Nothing in this class records which meaning applies to a given
        /// row.
        /// </summary>
        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }
        /// <summary>
        /// 是否次卡，定价类型-1/不重复购买-2/重复购买-3/指定课程-4
        /// </summary>
        private string _fType = string.Empty;

        /// <summary>
        /// fType is a string even though its summary lists numbered codes 1 to 4. Nothing parses it
        /// or checks its range, so any text is accepted, including an empty string.
        /// </summary>
        public string fType
        {
            get { return _fType; }
            set { _fType = value; }
        }
        /// <summary>
        /// 商品关联的售价
        /// </summary>
        private long _fSalePrice = 0;


        /// <summary>
        /// fSalePrice is separate from fFee. Both start at 0, and this class never derives one from
        /// the other.
        /// </summary>
        public long fSalePrice
        {
            get { return _fSalePrice; }
            set { _fSalePrice = value; }
        }
        /// <summary>
        /// 商品类型的NAME
        /// </summary>
        private string _fGoodsTypeName = string.Empty;

        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }
        /// <summary>
        /// 商品有效天数
        /// </summary>
        private string _fItemTime = string.Empty;

        /// <summary>
        /// The valid-days value is stored as text, so arithmetic needs parsing first. The default
        /// empty string will not parse as a number.
        /// </summary>
        public string fItemTime
        {
            get { return _fItemTime; }
            set { _fItemTime = value; }
        }
        /// <summary>
        /// 商品是否启用
        /// </summary>
        private string _fItemState = string.Empty;

        /// <summary>
        /// The enabled flag is also text rather than bool, and the class does not limit which
        /// values it may hold.
        /// </summary>
        public string fItemState
        {
            get { return _fItemState; }
            set { _fItemState = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _fOperId = string.Empty;

        public string fOperId
        {
            get { return _fOperId; }
            set { _fOperId = value; }
        }
        /// <summary>
        /// 操作员姓名
        /// </summary>
        private string _fUserName = string.Empty;

        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string _fGoodsNum = string.Empty;

        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _fGoodsName = string.Empty;

        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        /// <summary>
        /// 商品分类ID
        /// </summary>
        private string _goodsCategroyId = string.Empty;

        /// <summary>
        /// goodsCategroyId and goodsCategroyName are public names as spelled, so callers must use
        /// them exactly this way.
        /// </summary>
        public string goodsCategroyId
        {
            get { return _goodsCategroyId; }
            set { _goodsCategroyId = value; }
        }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        private string _goodsCategroyName = string.Empty;

        public string goodsCategroyName
        {
            get { return _goodsCategroyName; }
            set { _goodsCategroyName = value; }
        }
        /// <summary>
        /// 父编码
        /// </summary>
        private string _fParentNum = "";

        /// <summary>
        /// fParentNum starts as "" rather than string.Empty, which is the same empty value, so it
        /// behaves like the other string defaults.
        /// </summary>
        public string fParentNum
        {
            get { return _fParentNum; }
            set { _fParentNum = value; }
        }
        #endregion
    }
}
