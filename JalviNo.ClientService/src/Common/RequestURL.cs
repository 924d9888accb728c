/*
 * Builds server request URLs from ServerURL, which comes from the ServerURL app setting when that
 * is non-empty and otherwise from a fixed default.
 */
namespace JalviNo.ClientService.Common
{
    public class RequestURL
    {
        public RequestURL()
        {
            this.ServerURL = "http://ordering.example";
            string url = System.Configuration.ConfigurationManager.AppSettings["ServerURL"];
            if (!string.IsNullOrEmpty(url)) this.ServerURL = url;
        }
        public string ServerURL { get; set; }
        public string GetViladCodeURL(string tel)
        {
            return this.ServerURL + string.Format("/OperAtion/L?operation=sendsms&phoneno={0}", tel);
        }
    }
}
