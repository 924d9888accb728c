/*
 * Converts objects to and from JSON text with DataContractJsonSerializer. Both directions use
 * UTF-8, so text from JsonSerializer can be read back by JsonDeserialize with the same type
 * argument.
 */
using System.Runtime.Serialization.Json; using System.IO; using System.Text; namespace PetaPoco.Framework.Common
{
    public static class JsonHelper  
    {
        /// <summary>
        /// Json串的序列化  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="t"></param>  
        /// <returns></returns>  
        public static string JsonSerializer<T>(T t)  
        {  
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));  
            MemoryStream ms = new MemoryStream();  
            ser.WriteObject(ms, t); 
            // The whole buffer is decoded as UTF-8, which is the encoding the serializer writes by
            // default.
            string jsonString = Encoding.UTF8.GetString(ms.ToArray());  
            ms.Close();  
            return jsonString;  
        }
   
        /// <summary>  
        /// Josn的反序列化  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="jsonString"></param>  
        /// <returns></returns>  
        public static T JsonDeserialize<T>(string jsonString)  
        {  
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));  
            // A null jsonString throws in GetBytes, and text that does not fit T throws in
            // ReadObject; neither is caught here.
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));  
            T obj = (T)ser.ReadObject(ms);  
            return obj;
        }
    }
}
