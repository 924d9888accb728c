/*
 * A plain class describing one dish line on a bill. It carries quantity and returned quantity,
 * several price fields, discount, member, set-meal, special, present, hung, save and print flags,
 * operator and time columns. Every property is virtual, so a subclass can override any of them.
 */
using System;

namespace Assistant.Model.DCBModel
{
    public class DCBDish
    {
        public virtual long IntFlowID { get; set; }
        public virtual string ChBillno { get; set; }
        public virtual string ChTableno { get; set; }
        public virtual int IntId { get; set; }
        public virtual string ChDishno { get; set; }
        public virtual string VchSpec { get; set; }
        public virtual decimal NumNum { get; set; }
        public virtual decimal NumBack { get; set; }
        public virtual decimal NumPrice { get; set; }
        public virtual decimal NumPriceOrg { get; set; }
        public virtual decimal NumPriceAdd { get; set; }
        /// <summary>
        /// IntDiscount, ParentFlowid, IntSuititem, DtOrderdate and NumPriceOrg1 are nullable, so
        /// they can hold null. The other value-typed properties fall back to 0, false or
        /// DateTime.MinValue when unset.
        /// </summary>
        public virtual int? IntDiscount { get; set; }
        public virtual string VchMemberno { get; set; }
        public virtual string ChConsult { get; set; }
        public virtual string ChSuitflag { get; set; }
        public virtual string ChSuitno { get; set; }
        public virtual string ChSpecialflag { get; set; }
        public virtual string ChFaviurable { get; set; }
        public virtual string ChPresentflag { get; set; }
        public virtual string ChHungflag { get; set; }
        public virtual string VchOperID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset DtOperdate reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime DtOperdate { get; set; }
        public virtual string VchComputer { get; set; }
        public virtual string ChPayno { get; set; }
        public virtual string WirlessNo { get; set; }
        public virtual string VchOrspe { get; set; }
        public virtual string ChOrdishno { get; set; }
        public virtual string ChSaveflag { get; set; }
        public virtual string ChAlreadypay { get; set; }
        public virtual int? ParentFlowid { get; set; }
        public virtual string ChUpflag { get; set; }
        public virtual int? IntSuititem { get; set; }
        public virtual decimal NumPriceAddSuit { get; set; }
        public virtual string ChDishflag { get; set; }
        public virtual string VchTablePrint { get; set; }
        public virtual string ChHand { get; set; }
        public virtual string ChOrderstate { get; set; }
        public virtual DateTime? DtOrderdate { get; set; }
        public virtual string VchChktext { get; set; }
        public virtual decimal NumAmount { get; set; }
        public virtual string ChSpecialflagM { get; set; }
        public virtual string ChMcountflag { get; set; }
        public virtual decimal NumMcount { get; set; }
        public virtual string ChAllowanceflag { get; set; }
        public virtual string ChAllowanceno { get; set; }
        public virtual decimal NumAllowance { get; set; }
        public virtual int IntOldid { get; set; }
        public virtual decimal NumChangamt { get; set; }
        public virtual decimal? NumPriceOrg1 { get; set; }
        public virtual string ChPageflag { get; set; }
        public virtual string PosNo { get; set; }
        public virtual string vch_reason { get; set; }
        public virtual string ChKitchenPrintFlag { get; set; }
        public virtual bool IsNew { get; set; }
        public virtual string VchDishName { get; set; }
        public virtual string ChUnitno { get; set; }
    }
}
