/*
 * Two plain string properties, vch_company and ch_branchno, without serialization attributes.
 */
namespace Assistant.ScanOrder.Models
{
    public class base_cyms_sys_company
    {
        public string vch_company { get; set; }
        public string ch_branchno { get; set; }
    }
}
