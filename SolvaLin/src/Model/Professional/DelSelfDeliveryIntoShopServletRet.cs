/*
 * Holds only the status of a call as retCode, msg and logicCode, with no payload object, so
 * callers read the outcome straight from these three strings.
 */
namespace SolvaLin.Model.Professional
{
   public class DelSelfDeliveryIntoShopServletRet
    {
        private string _retCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
        public string retCode
        {
            get { return _retCode; }
            set { _retCode = value; }
        }

        private string _msg = string.Empty;
        /// <summary>
        /// 描述信息
        /// </summary>
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

       /// <summary>
       /// Starts as an empty string like its siblings, so an unset code reads as "" rather than
       /// null.
       /// </summary>
       private string _logicCode = string.Empty;
       public string logicCode
       {
           get { return _logicCode; }
           set { _logicCode = value; }
       }


        
    }
}
