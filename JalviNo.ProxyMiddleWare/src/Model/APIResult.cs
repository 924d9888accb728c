using System;

namespace JalviNo.ProxyMiddleWare.Model {
    /// <summary>
    /// The common result every service call returns. State is the success flag, Code the error
    /// code, Msg the message and Data the payload, which is left null on failure.
    /// </summary>
    public class APIResult {
        /// <summary>
        /// 调用自是否成功
        /// </summary>
        public bool State { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public EnumCode Code { get; set; }
        /// <summary>
        /// 错误消息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 返回数据对象
        /// </summary>
        public Object Data { get; set; }

        /// <summary>
        /// 调用结果对象
        /// </summary>
        public APIResult() {
        }
        /// <summary>
        /// 错误调用时设置返回方法
        /// </summary>
        /// <param name="code">错误代码</param>
        public void ErrorToCode(EnumCode code) {
            // The enum member name becomes the message, so renaming an EnumCode member changes the
            // text callers see.
            State = false;
            Code = code;
            Msg = code.ToString();
        }
        /// <summary>
        /// 返回操作成功的结果
        /// </summary>
        public void Success(object obj) {
            State = true;
            // Success reuses the zero-valued code, so a Code of 0 together with State true means
            // success. Do not give 0 to a real error code.
            Code = EnumCode.服务端不允许为空;
            // Msg is cleared so a message left over from an earlier ErrorToCode call on the same
            // instance is not returned.
            Msg = null;
            Data = obj;
        }
    }

    }
