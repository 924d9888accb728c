/*
 * Data contract for one table type with its number and name, scoped to a branch number.
 */
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [DataContract]
    public class base_t_table_type
    {
        [DataMember]
        public string type_no { get; set; }

        [DataMember]
        public string type_name { get; set; }

        [DataMember]
        public string branch_no { get; set; }
    }
}
