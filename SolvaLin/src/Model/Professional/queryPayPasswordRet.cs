/*
 * Models a platform reply as three strings (result code, logic code and message) plus nested data,
 * whose innermost object, queryPayPasswordBase, has no members.
 */
namespace SolvaLin.Model.Professional {
    /// <summary>
    /// 返回信息
    /// </summary>
    public class queryPayPasswordRet {
        /// <summary>
        /// Every field starts as an empty string or a new object, so a fresh instance has no null
        /// parts until a setter assigns null.
        /// </summary>
        private queryPayPasswordRetData _basePlatformResponseData = new queryPayPasswordRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        /// <summary>
        /// 基本数据
        /// </summary>
        public queryPayPasswordRetData basePlatformResponseData {
            get { return this._basePlatformResponseData; }
            set { this._basePlatformResponseData = value; }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        public string resultCode {
            get { return this._resultCode; }
            set { this._resultCode = value; }
        }

        /// <summary>
        /// 逻辑代码
        /// </summary>
        public string logicCode {
            get { return this._logicCode; }
            set { this._logicCode = value; }
        }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg {
            get { return this._resultMsg; }
            set { this._resultMsg = value; }
        }
    }

    /// <summary>
    /// 返回基本数据
    /// </summary>
    public class queryPayPasswordRetData {
        /// <summary>
        /// basePlatformResponseData.baseMapResponse can be reached without null checks on a new
        /// instance, but it holds no data because its class is empty.
        /// </summary>
        private queryPayPasswordBase _baseMapResponse = new queryPayPasswordBase();

        /// <summary>
        /// 返回基本消息
        /// </summary>
        public queryPayPasswordBase baseMapResponse {
            get { return this._baseMapResponse; }
            set { this._baseMapResponse = value; }
        }
    }

    /// <summary>
    /// 返回消息
    /// </summary>
    public class queryPayPasswordBase {
    }
}
