/*
 * DataContract row of print-routing settings keyed by a nullable int_id, with printer codes,
 * modes, counts and flags. Because the class uses DataContract, only members marked DataMember are
 * transferred. ch_cp_print, ch_alarm, ch_print_name, int_baksolu1, int_bpnum, ch_ap_print,
 * ch_bp_print and the primaryKey getter are left out. Serializable binary serialization still
 * covers the backing fields of all the auto-properties.
 */
using System.Runtime.Serialization;
using System;

namespace Assistant.Model
{
    [DataContract, Serializable]
    public class selrofen_cp_project
    {
        /// <summary>
        ///分单代码 - 主键字段（不能为空）
        /// </summary>
        [DataMember]
        public int? int_id { get; set; }

        /// <summary>
        ///分单代码名称
        /// </summary>
        [DataMember]
        public string vch_name { get; set; }

        /// <summary>
        ///打印分部代号
        /// </summary>
        [DataMember]
        public string ch_deptno { get; set; }

        /// <summary>
        ///打印类型代码：1表示签单，2表示出品
        /// </summary>
        [DataMember]
        public string ch_print_mode { get; set; }

        /// <summary>
        ///票据类型代码
        /// </summary>
        [DataMember]
        public string ch_bill_type { get; set; }

        /// <summary>
        ///出品打印份数
        /// </summary>
        [DataMember]
        public int int_cpnum { get; set; }

        /// <summary>
        ///外卖联打印联数
        /// </summary>
        [DataMember]
        public int int_outnum { get; set; }

        /// <summary>
        ///打印机类型代码：1表示‘发向本机的计算机打印机’，2表示直接驱动本机的打印机，3表示直接驱动远程计算机的打印机
        /// </summary>
        [DataMember]
        public int int_printer { get; set; }

        /// <summary>
        ///打印机串行口模式串，目前的标准串是：2400,n,8,1,rs
        /// </summary>
        [DataMember]
        public string ch_printer_mode { get; set; }

        /// <summary>
        ///打印机1代码
        /// </summary>
        [DataMember]
        public string vch_printer1 { get; set; }

        /// <summary>
        ///打印机2代码
        /// </summary>
        [DataMember]
        public string vch_printer2 { get; set; }

        /// <summary>
        ///打印机3代码
        /// </summary>
        [DataMember]
        public string vch_printer3 { get; set; }

        /// <summary>
        ///如果本单代码的打印机类型为3，则对应远程驱动打印机的配置信息：串行口端口号；如果本单代码的打印机类型为1，则对应打印共享的配置信息（比如：\\A001）
        /// </summary>
        [DataMember]
        public string vch_port_printer { get; set; }

        /// <summary>
        ///外设灌羊标识（0表示不打印，1表示打印）
        /// </summary>
        [DataMember]
        public string vch_port { get; set; }

        /// <summary>
        ///打印前缀信息
        /// </summary>
        [DataMember]
        public string vch_sheep { get; set; }

        /// <summary>
        ///切刀标志
        /// </summary>
        [DataMember]
        public string ch_printcut { get; set; }

        /// <summary>
        ///纸张张数
        /// </summary>
        [DataMember]
        public int int_space { get; set; }

        /// <summary>
        ///打印启动状态0:准备缓冲串队列，1:串队列已经bin成功，2:发送串队列动作已成功
        /// </summary>
        [DataMember]
        public string ch_prnstate { get; set; }

        /// <summary>
        ///备份方案限制
        /// </summary>
        [DataMember]
        public int int_baksolu { get; set; }

        /// <summary>
        /// Int settings like this one read 0 when they are absent from incoming data, because they
        /// are not nullable like int_id.
        /// </summary>
        [DataMember]
        public int handshaking { get; set; }

        [DataMember]
        public int solu_valid { get; set; }

        [DataMember]
        public string comm_parm { get; set; }

        [DataMember]
        public int prn_speed { get; set; }

        /// <summary>
        /// Kept as a plain string; nothing here checks its format.
        /// </summary>
        [DataMember]
        public string ch_ipaddress { get; set; }

        [DataMember]
        public int int_outtime { get; set; }

        [DataMember]
        public string ch_repno { get; set; }

        [DataMember]
        public string ch_repno1 { get; set; }

        [DataMember]
        public string ch_dot { get; set; }

        /// <summary>
        /// Has no DataMember, so this value is dropped in DataContract transfer and arrives as null
        /// on the other side.
        /// </summary>
        public string ch_cp_print { get; set; }

        [DataMember]
        public string ch_out_print { get; set; }

        [DataMember]
        public string ch_color { get; set; }

        /// <summary>
        /// Also excluded from DataContract serialization; it can only be set locally.
        /// </summary>
        public string ch_alarm { get; set; }

        [DataMember]
        public string vch_alarmorder { get; set; }

        [DataMember]
        public string ch_gsorder { get; set; }

        /// <summary>
        /// Excluded like ch_cp_print, although its neighbours ch_gsorder and ch_cp_code are
        /// serialized.
        /// </summary>
        public string ch_print_name { get; set; }

        [DataMember]
        public string ch_cp_code { get; set; }

        /// <summary>
        ///打印机显示名称
        /// </summary>
        [DataMember]
        public string vch_printtruename { get; set; }

        /// <summary>
        /// Not a DataMember, unlike int_baksolu, so an object received through DataContract has 0
        /// here.
        /// </summary>
        public int int_baksolu1 { get; set; }

        /// <summary>
        ///出品字体
        /// </summary>
        [DataMember]
        public int int_font { get; set; }

        [DataMember]
        public int int_apnum { get; set; }

        /// <summary>
        /// int_apnum is serialized but int_bpnum is not, so only int_apnum survives a DataContract
        /// round trip.
        /// </summary>
        public int int_bpnum { get; set; }

        [DataMember]
        public string ch_repno2 { get; set; }

        [DataMember]
        public string ch_repno3 { get; set; }

        /// <summary>
        /// ch_ap_print and ch_bp_print both sit outside the contract.
        /// </summary>
        public string ch_ap_print { get; set; }

        public string ch_bp_print { get; set; }

        /// <summary>
        /// Derived from int_id: 12 gives "12", and a null int_id gives an empty string, because
        /// Nullable.ToString does not throw. It is read-only and not serialized.
        /// </summary>
        public string primaryKey
        {
            get
            {
                return int_id.ToString();
            }
        }

    }
}
