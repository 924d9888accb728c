/*
 * Holds one user code and user name pair; both start as empty strings, so neither reads as null on
 * a new instance.
 */
namespace SolvaLin.Model
{
    public class OrderShopUserRelList
    {
        public string fUserCode
        {
            get { return _fUserCode; }
            set { _fUserCode = value; }
        }

        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }


        private string _fUserCode = "";
       
        private string _fUserName = "";

    }
}
