/*
 * A flat row of dish-order data with one property per column, mixing order-line, payment, member
 * and online-order fields. Every property is virtual, so a subclass can override any of them. Most
 * value types are nullable, so an unset column stays null rather than 0. int_flowID, int_id and
 * status are plain ints and read 0 when never assigned.
 */
using System;
namespace Assistant.Model.EntityModel 
{
	/// <summary>
	/// selrofen_u_tmp_orderdish_qu
	/// </summary>
	public class selrofen_u_tmp_orderdish_qu
	{
        /// <summary>
        /// Not nullable, so a missing value reads as 0 rather than null; code that checks for an
        /// unassigned row must compare with 0.
        /// </summary>
        public virtual int int_flowID
        { get; set; }
        public virtual string ch_billno
        { get; set; }
        public virtual string ch_tableno
        { get; set; }
        public virtual int int_id
        { get; set; }
        public virtual string ch_dishno
        { get; set; }
        public virtual string vch_spec
        { get; set; }
        /// <summary>
        /// num_num and num_back are separate nullable quantities, and nothing here derives one from
        /// the other. Any net count is left to callers; for example, 3 and 1 give 2.
        /// </summary>
        public virtual decimal? num_num
        { get; set; }
        public virtual decimal? num_back
        { get; set; }
        /// <summary>
        /// num_price, num_price_org and num_price_add are independent nullable decimals, and this
        /// class keeps no total. Arithmetic on them has to treat null as missing, not as zero.
        /// </summary>
        public virtual decimal? num_price
        { get; set; }
        public virtual decimal? num_price_org
        { get; set; }
        public virtual decimal? num_price_add
        { get; set; }
        public virtual int? int_discount
        { get; set; }
        public virtual string vch_memberno
        { get; set; }
        public virtual string ch_consult
        { get; set; }
        public virtual string ch_suitflag
        { get; set; }
        public virtual string ch_suitno
        { get; set; }
        public virtual string ch_specialflag
        { get; set; }
        public virtual string ch_faviurable
        { get; set; }
        public virtual string ch_presentflag
        { get; set; }
        public virtual string ch_hungflag
        { get; set; }
        public virtual string vch_operID
        { get; set; }
        /// <summary>
        /// A nullable DateTime: null means no time was recorded, which is distinct from
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime? dt_operdate
        { get; set; }
        public virtual string vch_computer
        { get; set; }
        public virtual string ch_payno
        { get; set; }
        public virtual string wirless_no
        { get; set; }
        public virtual string vch_orspe
        { get; set; }
        public virtual string ch_ordishno
        { get; set; }
        public virtual string ch_saveflag
        { get; set; }
        public virtual string ch_alreadypay
        { get; set; }
        /// <summary>
        /// A nullable int, unlike int_flowID, so null and 0 are distinct values here.
        /// </summary>
        public virtual int? parent_flowid
        { get; set; }
        public virtual string ch_upflag
        { get; set; }
        public virtual int? int_suititem
        { get; set; }
        public virtual decimal? num_price_add_suit
        { get; set; }
        public virtual string ch_dishflag
        { get; set; }
        public virtual string vch_table_print
        { get; set; }
        public virtual string ch_hand
        { get; set; }
        public virtual string ch_orderstate
        { get; set; }
        public virtual DateTime? dt_orderdate
        { get; set; }
        public virtual string vch_chktext
        { get; set; }
        public virtual decimal? num_amount
        { get; set; }
        public virtual string ch_specialflag_m
        { get; set; }
        public virtual int? int_oldid
        { get; set; }
        public virtual decimal? num_changamt
        { get; set; }
        public virtual string ch_mcountflag
        { get; set; }
        public virtual decimal? num_mcount
        { get; set; }
        public virtual string ch_allowanceflag
        { get; set; }
        public virtual string ch_allowanceno
        { get; set; }
        public virtual decimal? num_allowance
        { get; set; }
        public virtual string ch_bookno
        { get; set; }
        /// <summary>
        /// orderid, orderno, ch_billno and ch_billno_old are separate strings, and nothing in this
        /// class links them.
        /// </summary>
        public virtual string orderid
        { get; set; }
        /// <summary>
        /// A plain int like int_id, so it defaults to 0 when the source leaves it unset.
        /// </summary>
        public virtual int status
        { get; set; }
        public virtual string mobile
        { get; set; }
        public virtual string note
        { get; set; }
        public virtual string vch_dish_memo
        { get; set; }
        public virtual string tablenumber
        { get; set; }
        public virtual int? people
        { get; set; }
        public virtual string ch_sendflag
        { get; set; }
        public virtual string ch_billno_old
        { get; set; }
        public virtual string ch_print
        { get; set; }
        public virtual string ch_deal
        { get; set; }
        public virtual string contact
        { get; set; }
        public virtual DateTime? diningtime
        { get; set; }
        public virtual string vch_address
        { get; set; }
        public virtual string ch_payflag
        { get; set; }
        public virtual string ch_wxpayno
        { get; set; }
        public virtual string ch_paymode
        { get; set; }
        public virtual string ch_state
        { get; set; }
        public virtual string orderno
        { get; set; }
        public virtual string ch_isread
        { get; set; }
        public virtual string ch_memberno
        { get; set; }
        public virtual decimal? num_card_remain
        { get; set; }
        public virtual decimal? num_card_point
        { get; set; }
        public virtual decimal? num_point
        { get; set; }
        public virtual string back_reason
        { get; set; }
        /// <summary>
        /// DaySeq breaks the lowercase naming used by the other properties; name-based mappers see
        /// it exactly as spelled.
        /// </summary>
        public virtual string DaySeq
        { get; set; }

	}
}
