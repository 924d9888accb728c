/*
 * Builds the JSON envelopes that service calls return. Response<T> starts as a failure and
 * serializes through Json.NET in one of three ways: whole via ToJson, as a standalone failure or
 * success object, or as a UTF-8 memory stream. Codes holds the shared status numbers, 0 for
 * success and 1 for failure. ResponseExtensions reads a stream into a byte array capped at a given
 * size.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Assistant.Model
{
    /// <summary>
    /// 返回基础对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Response<T> where T : class
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Response()
        {
            // Starting at FAILED means a response reports success only after a caller sets Code to
            // Codes.SUCCESS.
            Code = Codes.FAILED;
        }

        /// <summary>
        /// 返回状态码 成功：0 失败：1
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 返回用户消息
        /// </summary>
        public String Message { get; set; }

        /// <summary>
        /// 接口返回数据
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 返回JSON格式
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            // Serializes Code, Message and Data with Json.NET default settings, so a null Message
            // or Data appears as null in the output.
            string jsonStr = JsonConvert.SerializeObject(this);
            return jsonStr;
        }

        /// <summary>
        /// 操作失败
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string ToFailed(string message = "操作失败")
        {
            // Builds a fresh anonymous object and ignores this instance's Code, Message and Data,
            // so the output has no Data key.
            return JsonConvert.SerializeObject(new { Code = Codes.FAILED, Message = message });
        }

        /// <summary>
        /// 操作成功
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string ToSuccess(string message = "操作成功")
        {
            // A call that passes only a message resolves to this overload, because the
            // two-parameter overload would need a default filled in for data.
            return JsonConvert.SerializeObject(new { Code = Codes.SUCCESS, Message = message });
        }

        /// <summary>
        /// 操作成功
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string ToSuccess(string message = "操作成功", Object data = null)
        {
            // data is serialized as given, so omitting it yields "Data":null.
            return JsonConvert.SerializeObject(new { Code = Codes.SUCCESS, Message = message, Data = data });
        }

        /// <summary>
        /// To the response stream.
        /// </summary>
        /// <returns>The response stream.</returns>
        public Stream ToResponseStream()
        {
            // The JSON is encoded as UTF-8 without a byte-order mark. The returned MemoryStream
            // wraps that array at position 0, ready to read.
            var jsonStr = ToJson();
            byte[] jsonByte = Encoding.UTF8.GetBytes(jsonStr);
            MemoryStream memoryStream = new MemoryStream(jsonByte);
            return memoryStream;
        }
    }

    /// <summary>
    /// 错误码
    /// </summary>
    public class Codes
    {
        public Codes()
        {
        }

        /// <summary>
        /// 成功编码
        /// </summary>
        public static readonly int SUCCESS = 0;

        /// <summary>
        /// 失败编码
        /// </summary>
        public static readonly int FAILED = 1;
    }

    public class DefaultResponse
    {
        /// <summary>
        /// response content
        /// </summary>
        public string Content { get; set; }
    }

    public static class ResponseExtensions
    {
        /// <summary>
        /// Reads at most 10240 bytes, so any stream content beyond that size is not returned.
        /// </summary>
        public static byte[] ReadBytes(this System.IO.Stream stream)
        {
            return ReadBytes(stream, 10240);
        }

        public static byte[] ReadBytes(this System.IO.Stream stream, int count)
        {
            // A negative count is rejected before any buffer is allocated.
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count", "要求非负数"); ;
            }
            var buffer = new byte[count];
            var read = 0;
            var n = -1;
            // Loops because Stream.Read may return fewer bytes than asked. It stops when Read
            // returns 0 at end of stream or when the buffer is full. For example, with count 10240
            // and a 3000-byte stream, the first read returns 3000, the next returns 0, and the
            // loop ends.
            while (n != 0 && count > 0)
            {
                n = stream.Read(buffer, read, count);
                count -= n;
                read += n;
            }
            if (read != buffer.Length)
            {
                // Trims the buffer to the bytes actually read, for example from 10240 to 3000.
                // With count 0 the loop never runs and an empty array is returned.
                Array.Resize(ref buffer, read);
            }
            return buffer;
        }
    }

}
