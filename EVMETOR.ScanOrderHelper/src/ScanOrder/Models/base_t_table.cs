/*
 * Data contract for one table record with its number, name, table-type number and branch number,
 * all as strings.
 */
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [DataContract]
    public class base_t_table
    {

        [DataMember]
        public string type_no { get; set; }

        [DataMember]
        public string table_name { get; set; }

        [DataMember]
        public string table_no { get; set; }

        [DataMember]
        public string branch_no { get; set; }
    }
}
