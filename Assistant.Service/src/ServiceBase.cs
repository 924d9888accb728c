using Assistant.Kernel;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Assistant.Service
{
    /// <summary>
    /// Base of the back-end services: the helper on the POS database and, from ResponseUtility,
    /// the reply frame builders.
    /// </summary>
    public class ServiceBase : ResponseUtility
    {
        protected MsSqlHelper _dbHelper = new MsSqlHelper(SqlEnvironment.ConnectionString);

        /// <summary>
        /// The object as UTF-8 JSON through the DataContract serializer, the form the Pos replies use.
        /// </summary>
        public static string ObjectToJsonString(object obj)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
