/*
 * Result envelope for proxy API calls, carrying a success flag, an EnumCode, a message and a
 * payload.
 */
namespace JalviNo.ClientService.Model
{
    public class ProxyAPIResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool State { get; set; }
        /// <summary>
        /// 错误Code
        /// </summary>
        public EnumCode Code { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        ///结果数据
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Msg becomes the enum member's name, so the message text follows the EnumCode
        /// declaration. Data is left unchanged.
        /// </summary>
        public void ErrorToCode(EnumCode code)
        {
            State = false;
            Code = code;
            Msg = code.ToString();
        }
        public void Success(object obj )
        {
            State = true;
            // Success always stores EnumCode.服务端不允许为空 as the code and clears Msg.
            Code = EnumCode.服务端不允许为空;
            Msg = null;
            Data = obj;
        }
    }
}
