using Newtonsoft.Json;

namespace Assistant.Kernel
{
    public static class JsonUtility
    {
        public static string SerializeJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>T read from JSON text; any other value is copied into a new T through its JSON form.</summary>
        public static T DeserializeObject<T>(object value)
        {
            return JsonConvert.DeserializeObject<T>(value as string ?? JsonConvert.SerializeObject(value));
        }
    }

    public static class Utility
    {
        public static string JsonSerialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeJsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
