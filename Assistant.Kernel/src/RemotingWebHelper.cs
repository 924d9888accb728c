/*
 * Posts text to a web API and answers the response body. Both public methods go through Invoke and
 * differ only in the content type they declare. The body is sent as UTF-8 and the reply is read as
 * UTF-8. Network and HTTP errors are not caught, so they reach the caller.
 */
using System.IO;
using System.Net;
using System.Text;

namespace Assistant.Kernel
{
    /// <summary>Sends a request body to a web API and answers the response text.</summary>
    public static class RemotingWebHelper
    {
        /// <summary>Body sent as a form (application/x-www-form-urlencoded).</summary>
        public static string InovkeQuery(string data, string url, string method)
        {
            return Invoke(data, url, method, "application/x-www-form-urlencoded");
        }

        /// <summary>Body sent as JSON (application/json).</summary>
        public static string InovkeQueryTypeJson(string data, string url, string method)
        {
            return Invoke(data, url, method, "application/json");
        }

        private static string Invoke(string data, string url, string method, string contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // The comparison is exact, so only "GET" skips the body; for GET, data is ignored.
            if (method != "GET")
            {
                byte[] body = Encoding.UTF8.GetBytes(data ?? string.Empty);
                request.ContentType = contentType + ";charset=utf-8";
                // The length is counted in bytes, not characters: "a=中" is 5 bytes in UTF-8.
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            // GetResponse throws a WebException on a non-success status, so the caller gets an
            // exception rather than the error body.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
