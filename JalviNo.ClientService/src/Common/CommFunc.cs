/*
 * Sends a text body over HTTP and returns the reply as a string. The two overloads run the same
 * steps, except that the first also sets the evmetor_mno and evmetor_sno headers from the shop and
 * branch numbers. Both write the body only for non-GET methods and read the whole reply as UTF-8.
 * Both then unwrap a JSON string reply and trim one leftover quote from each end.
 */
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace JalviNo.ClientService.Common
{
    public class CommFunc
    {
        public static string InovkeQuery(string argument,string url, string method, string shopId,string branch_No)
        {
            byte[] con = Encoding.UTF8.GetBytes(argument);
            // The url must not contain braces, because string.Format parses them even when it has
            // no arguments.
            string requestUrl = string.Format(url);
            HttpWebRequest httpWebRequest = WebRequest.Create(requestUrl) as HttpWebRequest;
            httpWebRequest.Method = method;
            httpWebRequest.KeepAlive = true;
            httpWebRequest.Headers.Set("evmetor_mno", shopId);
            httpWebRequest.Headers.Set("evmetor_sno", branch_No);
            // Adds a header literally named ContentLength holding the body's UTF-8 byte count. For
            // example, "订单" gives 6, at 3 bytes per character.
            httpWebRequest.Headers.Add("ContentLength", con.Length.ToString());
            // For GET nothing is written, so argument only feeds that header.
            if (method.ToLower() == "get")
            {
                httpWebRequest.ContentType = "application/text";
            }
            else
            {
                httpWebRequest.ContentType = "application/text";
                Stream outputStream = httpWebRequest.GetRequestStream();
                // Disposing the writer closes the request stream, which has to happen before
                // GetResponse is called.
                using (var streamWriter = new StreamWriter(outputStream))
                    streamWriter.Write(argument);
            }

            // A non-success status makes GetResponse throw WebException, so the caller receives an
            // exception rather than a result.
            HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
            Stream s = httpWebResponse.GetResponseStream();
            string result = "";

            using (StreamReader sr = new StreamReader(s, Encoding.UTF8))
            {
                result = sr.ReadToEnd();
            }
            // A reply sent as a JSON string is unwrapped to the JSON text it holds.
            if (result.StartsWith("\""))
            {
                result = JsonConvert.DeserializeObject<string>(result);
            }
            // At most one quote is cut from each end. For example, a reply that decodes to "ok"
            // with its quotes still attached ends up as ok.
            if (result.StartsWith("\""))
            {
                result = result.Substring(1);
            }
            if (result.EndsWith("\""))
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Runs the same steps as the overload above, without the two shop headers.
        /// </summary>
        public static string InovkeQuery(string argument, string url, string method)
        {
            byte[] con = Encoding.UTF8.GetBytes(argument);
            string requestUrl = string.Format(url);
            HttpWebRequest httpWebRequest = WebRequest.Create(requestUrl) as HttpWebRequest;
            httpWebRequest.Method = method;
            httpWebRequest.KeepAlive = true;
            // Same custom byte-count header as in the first overload.
            httpWebRequest.Headers.Add("ContentLength", con.Length.ToString());
            if (method.ToLower() == "get")
            {
                httpWebRequest.ContentType = "application/text";
            }
            else
            {
                httpWebRequest.ContentType = "application/text";
                Stream outputStream = httpWebRequest.GetRequestStream();
                using (var streamWriter = new StreamWriter(outputStream))
                    streamWriter.Write(argument);
            }

            // Errors surface as WebException here, exactly as in the other overload.
            HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
            Stream s = httpWebResponse.GetResponseStream();
            string result = "";

            using (StreamReader sr = new StreamReader(s, Encoding.UTF8))
            {
                result = sr.ReadToEnd();
            }
            // A reply sent as a JSON string is unwrapped to the JSON text it holds.
            if (result.StartsWith("\""))
            {
                result = JsonConvert.DeserializeObject<string>(result);
            }
            if (result.StartsWith("\""))
            {
                result = result.Substring(1);
            }
            if (result.EndsWith("\""))
            {
                result = result.Substring(0, result.Length - 1);
            }
            // An empty reply comes back as an empty string, because none of the quote checks
            // match.
            return result;
        }
    }
}
