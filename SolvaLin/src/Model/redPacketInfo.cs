/*
 * Holds one red-packet record: an activity code that defaults to an empty string and an amount
 * that defaults to zero.
 */
namespace SolvaLin.Model
{
   public class redPacketInfo
    {
        /// <summary>
        /// 活动号
        /// </summary>
        private string _activityCode = string.Empty;

        public string activityCode
        {
            get { return _activityCode; }
            set { _activityCode = value; }
        }
        /// <summary>
        /// 红包金额
        /// </summary>
        private  double _redPackageMoney = 0;

        /// <summary>
        /// The amount is a double, unlike the long amounts in the sales models, so fractions are
        /// stored with binary floating-point rounding.
        /// </summary>
        public double redPackageMoney
        {
            get { return _redPackageMoney; }
            set { _redPackageMoney = value; }
        }

    }
}
