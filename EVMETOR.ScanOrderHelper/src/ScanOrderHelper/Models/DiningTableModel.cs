/*
 * Dining table model for the helper app; it is marked Serializable but is not a data contract. The
 * constructor seeds defaults, so a new table starts with id 0, one person, kind "0", and "N" for
 * Temp, Lockflag and State, while string fields such as Tableno and Billno stay null until
 * assigned.
 */
using System;

namespace Assistant.ScanOrderHelper.Models
{
    [Serializable]
    public class DiningTableModel
    {
        public DiningTableModel()
        {
            Id = 0;
            Temp = "N";
            Person = 1;
            Kind = "0";
            Lockflag = "N";
            State = "N";
        }

        public virtual int Id { get; set; }

        public virtual string Tableno { get; set; }

        public virtual string Temp { get; set; }

        public virtual string Tablename { get; set; }

        public virtual string Typeno { get; set; }

        public virtual string Areano { get; set; }

        public virtual int Person { get; set; }

        public virtual string Billno { get; set; }

        public virtual string Lockflag { get; set; }

        public virtual string State { get; set; }

        /// <summary>
        /// Nullable, so a table with no recorded time keeps null instead of DateTime.MinValue.
        /// </summary>
        public virtual DateTime? Opertime { get; set; }

        public virtual string Kind { get; set; }

        public virtual string Wayno { get; set; }

        public virtual string Lockman { get; set; }

        public virtual string TypeName { get; set; }

        public virtual string AreaName { get; set; }

        public virtual string Picname { get; set; }

        public virtual int CurrentPerson { get; set; }

        public virtual decimal Cost { get; set; }

        /// <summary>
        /// FlowNo and Int_print are not virtual, unlike the other properties, so subclasses cannot
        /// override them.
        /// </summary>
        public int FlowNo { get; set; }

        public virtual string WayName { get; set; }

        public int Int_print { get; set; }
    }
}
