/*
 * Temporary order line sent as a data contract. It carries a sequence id, dish number and name,
 * spec, unit, quantity, price and add-on price, set-meal, present and hung flags, a state, weigh
 * and double-unit markers, and the seat and seat-dish fields. Every property is a [DataMember], so
 * all of them are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    [DataContract]
    public class t_u_tmp_orderdish
    {
        [DataMember]
        public int int_id { get; set; }

        [DataMember]
        public string ch_dishno { get; set; }

        [DataMember]
        public string vch_dishname { get; set; }

        [DataMember]
        public string vch_spec { get; set; }

        [DataMember]
        public string ch_unitno { get; set; }

        [DataMember]
        public string vch_unitname { get; set; }

        /// <summary>
        /// Quantity is a decimal, so fractional amounts fit; weigh and doubunit are strings, not
        /// bools.
        /// </summary>
        [DataMember]
        public decimal num { get; set; }

        [DataMember]
        public decimal num_price { get; set; }

        [DataMember]
        public decimal num_price_add { get; set; }

        [DataMember]
        public string ch_suitflag { get; set; }

        [DataMember]
        public string ch_suitno { get; set; }

        [DataMember]
        public string ch_presentflag { get; set; }

        [DataMember]
        public string ch_hungflag { get; set; }

        [DataMember]
        public string state { get; set; }

        [DataMember]
        public string weigh { get; set; }

        [DataMember]
        public string doubunit { get; set; }

        /// <summary>
        /// 点位
        /// </summary>
        [DataMember]
        public string ch_seat { get; set; }

        /// <summary>
        /// 点位菜号
        /// </summary>
        [DataMember]
        public string ch_seatdishno { get; set; }
    }
}
