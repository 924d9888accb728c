/*
 * Holds one OrderKey under baseMapResponse; it is created with the object, so reading it returns
 * an instance unless a caller assigns null.
 */
using SolvaLin.Model.Professional;
using System.Web;
using Newtonsoft;
namespace SolvaLin.Model
{
    public class OrderRetData
    {
        #region baseMapResponse

        /// <summary>
        /// 综合数据
        /// </summary>
        private OrderKey _baseMapResponse = new OrderKey();

        public OrderKey baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        #endregion
    }
}
