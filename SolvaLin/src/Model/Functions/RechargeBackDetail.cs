/*
 * Holds one detail record as plain get/set properties over private fields. Text values default to
 * empty strings, fType and fTicketCount default to int 0, and fMoney defaults to long 0.
 */
namespace SolvaLin.Model.Functions
{
 public   class RechargeBackDetail
    {
        private string _fLogId = string.Empty;

        private string _fRewardType = string.Empty;
        private string _fRewardName=string.Empty;
        private string _fRewardValue=string.Empty;
        /// <summary>
        /// fType defaults to 0, so an unset type reads the same as a type explicitly set to 0.
        /// </summary>
        private int _fType=0;
        private string _fGoodsNum=string.Empty;
        private string _fGoodsName=string.Empty;
        /// <summary>
        /// fMoney is a long while fRewardValue is text, and the class keeps them apart with no
        /// conversion.
        /// </summary>
        private long _fMoney=0;
        private int _fTicketCount=0;

        /// <summary>
        /// The two effect-time bounds are plain strings, so no format is enforced and nothing
        /// checks that the start comes before the end.
        /// </summary>
        private string _fEffectEndTime=string.Empty;

        private string _fEffectStartTime=string.Empty;




        /// <summary>
        ///退单编号日志编号
        /// </summary>
        public string fLogId
        {
            get { return _fLogId; }
            set { _fLogId = value; }
        }

        public string fRewardType
        {
            get { return _fRewardType; }
            set { _fRewardType = value; }
        }
        public string fRewardName
        {
            get { return _fRewardName; }
            set { _fRewardName = value; }
        }
        public string fRewardValue
        {
            get { return _fRewardValue; }
            set { _fRewardValue = value; }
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
