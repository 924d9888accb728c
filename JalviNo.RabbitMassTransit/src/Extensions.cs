using System;
using System.IO;
using System.Runtime.Serialization;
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
                formatter.Binder = new TypeOnlyBinder();
                t = formatter.Deserialize(memoryStream) as T;
            }
            return t;
        }
    }

    /// <summary>
    /// Reads only the holder that a serialized Type travels in, so a message's type bytes
    /// cannot make the formatter build any other object.
    /// </summary>
    public sealed class TypeOnlyBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == "System.UnitySerializationHolder")
            {
                return typeof(object).Assembly.GetType(typeName);
            }
            throw new SerializationException("Type not allowed: " + typeName);
        }
    }
}
