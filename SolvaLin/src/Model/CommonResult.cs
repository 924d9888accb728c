/*
 * Holds a three-level result. A CommonResult carries three status strings and a
 * basePlatformResponseData object, and that object's baseMapResponse, a CommonResultInfo, holds a
 * single fCusCode string. Each level creates its child in a field initializer. As a result,
 * result.basePlatformResponseData.baseMapResponse.fCusCode can be read on a new instance without
 * null checks, unless a setter has replaced a level with null.
 */
namespace SolvaLin.Model
{
    public class CommonResult
    {

        /// <summary>
        /// Created at construction so the nested chain starts non-null. The setter accepts null,
        /// and a null set here breaks reads of any deeper level.
        /// </summary>
        private CommonResultRetData _basePlatformResponseData=new CommonResultRetData();

        public CommonResultRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// Status strings start as string.Empty rather than null, so comparing or concatenating an
        /// unset result does not throw.
        /// </summary>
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

    public class CommonResultRetData
    {
        
        private CommonResultInfo _baseMapResponse = new CommonResultInfo();

        public CommonResultInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }


    }

    public class CommonResultInfo
    {
        private string _fCusCode = string.Empty;

        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }

       
    }
}
