/*
 * Sends JSON requests through one HttpClient per instance, aimed at a local port or a given base
 * URI. Get and Post block on the async calls and log the request when debug mode is on. They
 * deserialize the body only on status 200 and otherwise return null. Exceptions are logged and
 * then rethrown.
 */
using Assistant.Kernel;
using JalviNo.Kernel;
using GlobalEnvironment = Assistant.Kernel.GlobalEnvironment;
using System;
using System.Net;
using System.Net.Http;
using System.Text;

namespace Assistant.Garlario.Branch
{
    public class HttpUtility
    {

        private HttpClient client;

        /// <param name="port"></param>
        public HttpUtility(string port)
        {
            client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(600);
            client.BaseAddress = new Uri("http://localhost:" + port);
        }

        /// <param name="platformUri"></param>
        /// <param name="timeout"></param>
        public HttpUtility(string platformUri, int timeout)
        {
            client = new HttpClient();
            // timeout is in seconds, so 30 allows 30 seconds per request.
            client.Timeout = TimeSpan.FromSeconds(timeout);
            client.BaseAddress = new Uri(platformUri);
        }

        /// <typeparam name="T"></typeparam>
        /// <param name="apiUrl"></param>
        /// <returns></returns>
        public T Get<T>(string apiUrl) where T : class
        {
            try
            {

                if (GlobalEnvironment.Current.Debug)
                {
                    LoggerXCX.Info("API: " +apiUrl);
                }
                
                // .Result blocks the calling thread until the response arrives; a timeout or
                // connection failure surfaces as an AggregateException and lands in the catch
                // below.
                var response = client.GetAsync(apiUrl).Result;
                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    return Utility.DeserializeJsonToObject<T>(response.Content.ReadAsStringAsync().Result);
                }
                else
                {
                    // Any other status, including other 2xx codes such as 204, reaches the caller
                    // as null rather than as an exception.
                    return default(T);
                }
            }
            catch (Exception e)
            {
                LoggerXCX.Info(e.ToString());
                // throw e resets the exception's stack trace to this line.
                throw e;
            }
        }

        /// <typeparam name="T"></typeparam>
        /// <param name="apiUrl"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public T Post<T>(string apiUrl, object args) where T : class
        {
            try
            {
                // A null args is swapped for a plain object, so both the debug log and the request
                // body serialize a non-null value.
                object arg = new object();
                if (args != null)
                {
                    arg = args;
                }
                
                if (GlobalEnvironment.Current.Debug)
                {
                    LoggerXCX.Info("API: " + apiUrl + " , CONTENT: " + Utility.JsonSerialize(arg));
                }

                var content = new StringContent(Utility.JsonSerialize(arg), Encoding.UTF8, "application/json");

                var response = client.PostAsync(apiUrl, content).Result;
                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    return Utility.DeserializeJsonToObject<T>(response.Content.ReadAsStringAsync().Result);
                }
                else
                {
                    // As in Get, any status but 200 yields null.
                    return default(T);
                }
            }
            catch (Exception e)
            {
                LoggerXCX.Info(e.ToString());
                throw e;
            }
        }

    }

}
