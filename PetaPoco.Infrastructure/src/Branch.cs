/*
 * Maps rows of selrofen_hq_branch_info, keyed by ch_branchno, to a branch id, name and address
 * through PetaPoco column attributes.
 */
using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 门店
    /// </summary>
    [TableName("selrofen_hq_branch_info")]
    [PrimaryKey("ch_branchno")]
    public class Branch
    {
        [Column("ch_branchno")]
        public string id { get; set; }

        /// <summary>
        /// The name is read from vch_company.
        /// </summary>
        [Column("vch_company")]
        public string name { get; set; }

        [Column("vch_address")]
        public string address { get; set; }
    }
}
