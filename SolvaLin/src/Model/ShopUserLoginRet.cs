/*
 * Wraps a shop user login reply. ShopUserLoginRet carries resultCode, logicCode and resultMsg
 * beside basePlatformResponseData, whose baseMapResponse is a ShopUserLoginRetInfo. Both nested
 * levels are created in their field initializers, so the path stays non-null on a new object until
 * a setter is given null.
 */
namespace SolvaLin.Model
{
    public class ShopUserLoginRet
    {
        private ShopUserLoginRetData _basePlatformResponseData = new ShopUserLoginRetData();
        public ShopUserLoginRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        private string _resultCode = string.Empty;
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    /// <summary>
    /// Middle level holding only baseMapResponse, built eagerly like the other data wrappers.
    /// </summary>
    public class ShopUserLoginRetData
    {
        private ShopUserLoginRetInfo _baseMapResponse = new ShopUserLoginRetInfo();
        public ShopUserLoginRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }



}
