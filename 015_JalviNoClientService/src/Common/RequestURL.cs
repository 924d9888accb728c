namespace JalviNo.ClientService.Common
{
    public class RequestURL
    {
        public RequestURL()
        {
            this.ServerURL = "http://ordering.example";
        }
        public string ServerURL { get; set; }
        public string GetViladCodeURL(string tel)
        {
            return this.ServerURL + string.Format("/OperAtion/L?operation=sendsms&phoneno={0}", tel);
        }
    }
}
