/*
 * Flat record of member fields marked for data-contract and binary serialization; it holds values
 * only, with no logic, so every rule about them lives in the code that fills or reads it.
 */
using System;
using System.Runtime.Serialization;
namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberInfo
    {
        [DataMember]
        public string vch_memberno { get; set; }
        [DataMember]
        public string vch_member { get; set; }
        [DataMember]
        public string ch_typeno { get; set; }
        [DataMember]
        public string vch_typename { get; set; }
        [DataMember]
        public string vch_tel { get; set; }
        [DataMember]
        public string vch_handtel { get; set; }
        /// <summary>
        /// The char fields (ch_state, ch_cardflag, vch_sex, ch_attribute, ch_favourable,
        /// ch_pricekind) hold one character each and read '\0' when a source leaves them unset, not
        /// a space or a digit.
        /// </summary>
        [DataMember]
        public char ch_state { get; set; }
        [DataMember]
        public char ch_cardflag { get; set; }
        /// <summary>
        /// dt_limit is a string while dt_birthday is a nullable DateTime, so only the birthday
        /// arrives parsed; dt_limit must be converted by whoever compares it, and a null birthday
        /// means unset.
        /// </summary>
        [DataMember]
        public string dt_limit { get; set; }
        [DataMember]
        public DateTime? dt_birthday { get; set; }
        [DataMember]
        public string bth_flag { get; set; }
        [DataMember]
        public string vch_cardno { get; set; }
        [DataMember]
        public char vch_sex { get; set; }
        [DataMember]
        public string vch_id { get; set; }
        [DataMember]
        public string vch_email { get; set; }
        [DataMember]
        public string vch_address { get; set; }
        [DataMember]
        public string vch_liking { get; set; }
        [DataMember]
        public string vch_memo1 { get; set; }
        [DataMember]
        public string vch_memo2 { get; set; }
        [DataMember]
        public string vch_memo3 { get; set; }
        [DataMember]
        public string vch_markid { get; set; }
        [DataMember]
        public decimal payamount { get; set; }
        [DataMember]
        public decimal point { get; set; }
        /// <summary>
        /// vch_amount and vch_realamount are strings beside decimal amounts such as payamount and
        /// num_amount, so arithmetic on them needs a parse first; the decimal fields read 0 when
        /// absent.
        /// </summary>
        [DataMember]
        public string vch_amount { get; set; }
        [DataMember]
        public string vch_realamount { get; set; }
        [DataMember]
        public decimal num_hungamount { get; set; }
        /// <summary>
        /// vch_password carries DataMember like the other fields, so it goes out with every
        /// serialized copy of this object.
        /// </summary>
        [DataMember]
        public string vch_password { get; set; }
        [DataMember]
        public char ch_attribute { get; set; }
        [DataMember]
        public char ch_favourable { get; set; }
        [DataMember]
        public char ch_pricekind { get; set; }
        [DataMember]
        public decimal int_discount { get; set; }
        [DataMember]
        public string ch_projectno { get; set; }
        [DataMember]
        public decimal num_point_change { get; set; }
        [DataMember]
        public int int_basedata { get; set; }
        [DataMember]
        public string ch_area_flag { get; set; }
        [DataMember]
        public string ch_spec_calc { get; set; }
        [DataMember]
        public string ch_calc_type { get; set; }
        [DataMember]
        public int int_calc_time { get; set; }
        [DataMember]
        public int int_calc { get; set; }
        [DataMember]
        public decimal num_amount { get; set; }
        [DataMember]
        public string ch_calc { get; set; }
    }
}
