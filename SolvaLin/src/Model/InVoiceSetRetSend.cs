/*
 * Holds two integer paging values and three text values as plain properties, each reading and
 * writing its own private field with no validation.
 */
namespace SolvaLin.Model
{
  public  class InVoiceSetRetSend
    {

        /// <summary>
        /// Starts at 0; any int, including a negative one, is accepted.
        /// </summary>
        private int _pageNo = 0;

        public int pageNo
        {
            get { return _pageNo; }
            set { _pageNo = value; }
        }

        private int _pageSize = 0;

        public int pageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        /// <summary>
        /// Strings start empty rather than null, though a setter still accepts null.
        /// </summary>
        private string _fOrderNum = string.Empty;

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        private string _fMer = string.Empty;

        public string fMer
        {
            get { return _fMer; }
            set { _fMer = value; }
        }

        private string _shopUniqueId = string.Empty;

        public string shopUniqueId
        {
            get { return _shopUniqueId; }
            set { _shopUniqueId = value; }
        }
    }
}
