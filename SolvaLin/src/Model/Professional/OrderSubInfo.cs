/*
 * Plain holder for one order line: text fields for name, number, size, type and brand, plus long
 * price, counts and fGoodsNeedsIntegral. All default to empty or 0, and there are no checks
 * between them.
 */
namespace SolvaLin.Model.Professional
{
    public class OrderSubInfo
    {
        private string _fGoodsName = string.Empty;
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }

        private string _fGoodsNum = string.Empty;
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }

        private long _fGoodsPrice = 0;
        public long fGoodsPrice
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }

        /// <summary>
        /// fGoodsCount, fRefundGoodsCount and fKTGoodsCount are stored independently, and the class
        /// keeps none of them within another. For example, a fRefundGoodsCount of 5 against a
        /// fGoodsCount of 3 is kept exactly as set.
        /// </summary>
        private long _fGoodsCount = 0;

        public long fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }

        private long _fRefundGoodsCount = 0;

        public long fRefundGoodsCount
        {
            get { return _fRefundGoodsCount; }
            set { _fRefundGoodsCount = value; }
        }

        private long _fKTGoodsCount = 0;

        public long fKTGoodsCount
        {
            get { return _fKTGoodsCount; }
            set { _fKTGoodsCount = value; }
        }

        /// <summary>
        /// Another long that starts at 0; like the other numeric fields here, any value, including
        /// a negative one, is accepted.
        /// </summary>
        private long _fGoodsNeedsIntegral = 0;

        public long fGoodsNeedsIntegral
        {
            get { return _fGoodsNeedsIntegral; }
            set { _fGoodsNeedsIntegral = value; }
        }

        private string _fItemSize = string.Empty;

        public string fItemSize
        {
            get { return _fItemSize; }
            set { _fItemSize = value; }
        }

        private string _fGoodsTypeName = string.Empty;

        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }

        private string _fBrandName = string.Empty;

        public string fBrandName
        {
            get { return _fBrandName; }
            set { _fBrandName = value; }
        }
    }
}
