using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace JalviNo.RabbitMassTransit
{
    public static class Extensions
    {
        internal static T DeserializeObjectFromBytes<T>(this byte[] data) where T : class
        {
            T t;
            t = default(T);
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                t = formatter.Deserialize(memoryStream) as T;
            }
            return t;
        }
    }
}
