/*
 * Describes one plan entry for a card: a type, a goods number and name, current and original
 * amounts, ticket counts and a validity window. Each is a plain property over a private field.
 */
namespace SolvaLin.Model.Functions
{
    public class WDcardBackPlanInFo
    {
        private int _fType = 0;
        private string _fGoodsNum = string.Empty;
        private string _fGoodsName = string.Empty;
        /// <summary>
        /// Both amounts are longs starting at 0. The current fMoney is not derived from
        /// fOriginalMoney; each holds only what was assigned.
        /// </summary>
        private long _fMoney = 0;
        private int _fTicketCount = 0;
        /// <summary>
        /// The validity window is two strings, so nothing here checks that the start comes before
        /// the end, or that either is a date.
        /// </summary>
        private string _fEffectEndTime = string.Empty;
        private string _fEffectStartTime = string.Empty;
        private long _fOriginalMoney = 0;

        public long fOriginalMoney
        {
            get { return _fOriginalMoney; }
            set { _fOriginalMoney = value; }
        }
        /// <summary>
        /// 原始权益数量
        /// </summary>
        private int _fTicketNum = 0;
        public int fTicketNum
        {
            get { return _fTicketNum; }
            set { _fTicketNum = value; }
        }

        public int fType
        {
            get { return _fType; }
            set { _fType = value; }
        }
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        public long fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
        public int fTicketCount
        {
            get { return _fTicketCount; }
            set { _fTicketCount = value; }
        }
        public string fEffectEndTime
        {
            get { return _fEffectEndTime; }
            set { _fEffectEndTime = value; }
        }
        public string fEffectStartTime
        {
            get { return _fEffectStartTime; }
            set { _fEffectStartTime = value; }
        }
    }
}
