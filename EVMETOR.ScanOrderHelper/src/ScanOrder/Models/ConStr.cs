/*
 * Holds a connection string together with product and branch settings, and converts implicitly to
 * that string.
 */
namespace Assistant.ScanOrder.Models
{
    public class ConStr
    {
        public string conn { get; set; }
        public string evmetor_prod_type { get; set; }
        public string prod_mode { get; set; }
        public string branch_no { get; set; }
        public string branch_name { get; set; }
        public string modn { get; set; }
        public string pub_key { get; set; }
        public bool IsSingleChain
        {
            // True only when the product type is exactly "issplazav5" and prod_mode is "1"; both
            // comparisons are case-sensitive.
            get { return this.evmetor_prod_type == "issplazav5" && this.prod_mode == "1"; }
        }

        public override string ToString()
        {
            return this.conn;
        }

        /// <summary>
        /// Lets a ConStr be passed where a string is expected; a null instance yields null instead
        /// of throwing.
        /// </summary>
        public static implicit operator string(ConStr instance)
        {
            if (instance == null)
                return null;

            return instance.conn;
        }
    }
}
