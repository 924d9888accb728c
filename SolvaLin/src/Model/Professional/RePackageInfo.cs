/*
 * Carries one package's code, type, points, price and two assistant values as plain get/set
 * properties over private fields; strings start as string.Empty and the two numbers as 0, with no
 * validation on assignment.
 */
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 套餐信息
    /// </summary>
    public class RePackageInfo
    {
        /// <summary>
        /// 套餐编码
        /// </summary>
        private string _fPackageCode = string.Empty;

        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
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
        /// 折算积分
        /// </summary>
        private long _fIntergel = 0;

        /// <summary>
        /// Both points and price are longs, so values are whole numbers; nothing here derives one
        /// from the other.
        /// </summary>
        public long fIntergel
        {
            get { return _fIntergel; }
            set { _fIntergel = value; }
        }
        /// <summary>
        /// 套餐价格
        /// </summary>
        private long _fPrice = 0;

        public long fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        /// <summary>
        /// assistantName and assistant are separate strings that this class never keeps in step.
        /// </summary>
        private string _assistantName = string.Empty;

        public string assistantName
        {
            get { return _assistantName; }
            set { _assistantName = value; }
        }
        private string _assistant = string.Empty;

        public string assistant
        {
            get { return _assistant; }
            set { _assistant = value; }
        }
    }
}
