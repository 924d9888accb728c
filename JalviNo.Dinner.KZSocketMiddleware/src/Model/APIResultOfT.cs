using Newtonsoft.Json;

namespace JalviNo.Dinner.KZSocketMiddleware.Model
{
    /// <summary>A typed result as the API answers it in JSON.</summary>
    public class APIResult<T>
    {
        public bool State { get; set; }
        public string Msg { get; set; }
        public T Data { get; set; }

        /// <summary>The result in the JSON; null when there is none.</summary>
        public static APIResult<T> Parse(string json)
        {
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<APIResult<T>>(json);
        }
    }
}
