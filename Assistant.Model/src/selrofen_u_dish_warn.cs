/*
 * Holds one dish sold-out record: the dish and spec, the warning and sale quantities, who set it
 * and when, its end time, its state and type flags, and the cancellation details. Every field can
 * be null, so unset values read as null rather than zero. Equals and GetHashCode identify records
 * by int_flowID alone, and Clone yields a copy that can be edited without touching the original.
 */
using System;

namespace Assistant.Model
{
    //菜品估清
    [Serializable]
    public class selrofen_u_dish_warn : ICloneable
    {
        /// <summary>
        /// Leaves every field null; callers fill the properties one by one.
        /// </summary>
        public selrofen_u_dish_warn() { }

        private int? _int_flowID;
        /// <summary>
        /// 流水号
        /// </summary>
        public int? int_flowID {
            get { return _int_flowID; }
            set { _int_flowID = value; }
        }

        private string _ch_dishno;
        /// <summary>
        /// 菜品编号
        /// </summary>
        public string ch_dishno
        {
            get { return _ch_dishno; }
            set { _ch_dishno = value; }
        }

        private string _vch_spec;
        /// <summary>
        /// 规格
        /// </summary>
        public string vch_spec
        {
            get { return _vch_spec; }
            set { _vch_spec = value; }
        }

        private decimal? _num_warn;
        /// <summary>
        /// 警戒数量（手工估清数量）
        /// </summary>
        public decimal? num_warn
        {
            get { return _num_warn; }
            set { _num_warn = value; }
        }

        /// <summary>
        /// 即将估清数量
        /// </summary>
        public decimal? num_warn_inform { get; set; }

        private decimal? _num_sale;
        /// <summary>
        /// 已销售数量
        /// </summary>
        public decimal? num_sale
        {
            get { return _num_sale; }
            set { _num_sale = value; }
        }

        private string _vch_operID;
        /// <summary>
        /// 操作人工号
        /// </summary>
        public string vch_operID
        {
            get { return _vch_operID; }
            set { _vch_operID = value; }
        }

        private DateTime? _dt_operdate;
        /// <summary>
        /// 估清时间
        /// </summary>
        public DateTime? dt_operdate
        {
            get { return _dt_operdate; }
            set { _dt_operdate = value; }
        }

        private DateTime? _dt_end;
        /// <summary>
        /// 估清结束时间
        /// </summary>
        public DateTime? dt_end
        {
            get { return _dt_end; }
            set { _dt_end = value; }
        }

        private string _ch_state;
        /// <summary>
        /// 估清完成标志
        /// </summary>
        public string ch_state
        {
            get { return _ch_state; }
            set { _ch_state = value; }
        }

        private string _vch_cancel;
        /// <summary>
        /// 取消估清操作人
        /// </summary>
        public string vch_cancel
        {
            get { return _vch_cancel; }
            set { _vch_cancel = value; }
        }

        private DateTime? _dt_cancel;
        /// <summary>
        /// 取消估清时间
        /// </summary>
        public DateTime? dt_cancel
        {
            get { return _dt_cancel; }
            set { _dt_cancel = value; }
        }

        private string _ch_typeflag;
        /// <summary>
        /// 估清类型标志
        /// </summary>
        public string ch_typeflag {
            get {
                return _ch_typeflag;
            }
            set {
                _ch_typeflag = value;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field is a string or a nullable value
        /// type, so setting a property on the copy never changes the original. The result is typed
        /// object and must be cast back.
        /// </summary>
        public object Clone() {
            return MemberwiseClone();
        }

        /// <summary>
        /// Equality rests on int_flowID alone: two records that both have flow ID 7 but different
        /// dishes are equal. Two records with null IDs are also equal, because lifted == treats
        /// null == null as true. A null argument or an object of another type is unequal.
        /// </summary>
        public override bool Equals(object obj) {
            selrofen_u_dish_warn dish = obj as selrofen_u_dish_warn;
            if (dish != null && this.int_flowID == dish.int_flowID)
                return true;
            return false;
        }

        /// <summary>
        /// Hashes the same int_flowID that Equals compares, so equal records share a hash, and a
        /// null ID hashes to 0. Changing int_flowID on a record held in a HashSet or used as a
        /// Dictionary key leaves it under its old hash.
        /// </summary>
        public override int GetHashCode() {
            return this.int_flowID.GetHashCode();
        }
    }
}
