/*
 * Plain data carriers for a point-of-sale back end: bill headers, ordered dishes, payment rows,
 * report rows and queries, settlement requests, vouchers, tablet page layouts and mobile-order
 * records. No type has constructors or logic. Each member is an auto-property or public field,
 * left at its default (null, 0, 0m) until a caller sets it, and nothing is checked or derived.
 * Several types are aggregates that wrap a header and lists of row types, such as
 * PrintBillDataQueryResponse, SettleAccountCheck and SettlementInfo. Serialization varies per
 * type: some have [DataContract] with [DataMember], some only [Serializable], and some have no
 * attributes at all.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Assistant.Model.MobilePosModel;

namespace Assistant.Model
{
    /// <summary>
    /// Has no serialization attributes, so DataContractSerializer would treat it as a plain type
    /// and write every public read/write property. Nothing here validates the members or links them
    /// together.
    /// </summary>
    public class PosPayMaster
    {
        public string ch_billno
        {
            get;set;
        }
        public string ch_tableno
        {
            get;set;
        }
        /// <summary>
        /// One of only two decimal members here; num_discount is the other. The amounts that follow
        /// it are int.
        /// </summary>
        public decimal num_cost
        {
            get;set;
        }
        public decimal num_discount
        {
            get;set;
        }
        /// <summary>
        /// This member and the three after it are int, unlike num_cost and num_discount. Assigning
        /// a decimal such as 15.60m needs an explicit cast, which truncates toward zero and gives
        /// 15.
        /// </summary>
        public int num_present
        {
            get;set;
        }
        public int num_service
        {
            get;set;
        }
        public int num_low
        {
            get;set;
        }
        public int num_pay_discount
        {
            get;set;
        }
        public string ch_state
        {
            get;set;
        }
        public string vch_operID
        {
            get;set;
        }
        /// <summary>
        /// Held as a string, so no date format is enforced here. Any text assigned passes through
        /// unchanged, and a consumer must parse it itself.
        /// </summary>
        public string dt_operdate
        {
            get;set;
        }
        public string vch_cancel
        {
            get;set;
        }
        /// <summary>
        /// A string like dt_operdate, with the same caveat: no format or ordering against
        /// dt_operdate is checked.
        /// </summary>
        public string dt_cancel
        {
            get;set;
        }
        public int num_gift
        {
            get;set;
        }
        public int num_invoice
        {
            get;set;
        }
        public string ch_bustype
        {
            get;set;
        }
        public string ch_giftflag
        {
            get;set;
        }
        public string ch_upflag
        {
            get;set;
        }
        public string vch_memberno
        {
            get;set;
        }
        public string ch_hq
        {
            get;set;
        }
        public string vch_memberno_hang
        {
            get;set;
        }
        public string ch_billno_kc
        {
            get;set;
        }
        public string ch_unpayno
        {
            get;set;
        }
        /// <summary>
        /// Pairs a text member with an int member under the same prefix, here and in the _aft pair
        /// below. The class does not keep the two in step, so a writer must set both.
        /// </summary>
        public string card_amt_txt_org
        {
            get;set;
        }
        /// <summary>
        /// An int here, while PosPayDetail declares a member of the same name as decimal. Copying a
        /// value such as 12.75m from there into this member needs an explicit cast, which yields
        /// 12.
        /// </summary>
        public int card_amt_num_org
        {
            get;set;
        }
        public string card_amt_txt_aft
        {
            get;set;
        }
        public int card_amt_num_aft
        {
            get;set;
        }
        public string vch_computer
        {
            get;set;
        }
        public string ch_kcFlag
        {
            get;set;
        }
    }

    /// <summary>
    /// A mostly camelCase property bag for one ordered-dish row. Only ch_billno, ch_tableno and
    /// int_discount follow the underscore style of the other types. The many flag members are
    /// strings, so the class accepts any value for them, including null and the empty string.
    /// </summary>
    public class PosOrderDish
    {
        public string ch_billno
        {
            get;set;
        }
        public string ch_tableno
        {
            get;set;
        }
        public string dishNo
        {
            get;set;
        }
        public string subClsNo
        {
            get;set;
        }
        public string dishSpec
        {
            get;set;
        }
        public string presentDishNo
        {
            get;set;
        }
        public string presentDishSpec
        {
            get;set;
        }
        /// <summary>
        /// A decimal, so fractional quantities such as 0.5m can be stored without rounding.
        /// </summary>
        public decimal dishQnty
        {
            get;set;
        }
        public decimal sourcePrice
        {
            get;set;
        }
        public decimal disCountAmt
        {
            get;set;
        }
        public decimal salePrice
        {
            get;set;
        }
        /// <summary>
        /// A decimal, whereas suitAddPrice below is int. The two cannot be added without a
        /// conversion, and nothing here combines them with sourcePrice or salePrice.
        /// </summary>
        public decimal addPrice
        {
            get;set;
        }
        public string suitFlag
        {
            get;set;
        }
        public string suitNo
        {
            get;set;
        }
        /// <summary>
        /// An int, so only whole amounts fit. A decimal such as 3.5m has to be cast, which gives 3.
        /// </summary>
        public int suitAddPrice
        {
            get;set;
        }
        public string seatFlag
        {
            get;set;
        }
        public string seatDishNo
        {
            get;set;
        }
        public string presentFlag
        {
            get;set;
        }
        public string presentOperId
        {
            get;set;
        }
        public string suspendFlag
        {
            get;set;
        }
        public string operId
        {
            get;set;
        }
        public string operDate
        {
            get;set;
        }
        public string dishName
        {
            get;set;
        }
        public string unitNo
        {
            get;set;
        }
        public string unitName
        {
            get;set;
        }
        public string curFlag
        {
            get;set;
        }
        public string editnumFlag
        {
            get;set;
        }
        public string eatFlag
        {
            get;set;
        }
        public string spellFlag
        {
            get;set;
        }
        public string doubleFlag
        {
            get;set;
        }
        public string discountFlag
        {
            get;set;
        }
        public string dishState
        {
            get;set;
        }
        public string isChangePrice
        {
            get;set;
        }
        public string specPriceFlag
        {
            get;set;
        }
        /// <summary>
        /// An int with a default of 0 when it is not set. The class does not restrict its range.
        /// </summary>
        public int int_discount
        {
            get;set;
        }

    }

    /// <summary>
    /// Every amount member here is decimal, unlike the int amounts in PosPayMaster. The class holds
    /// no reference to a PosPayMaster. Any grouping of payment rows under a bill by the shared
    /// ch_billno name is done by whoever reads these objects.
    /// </summary>
    public class PosPayDetail
    {
        public string ch_billno
        {
            get;set;
        }
        public string ch_paymodeno
        {
            get;set;
        }
        public decimal num_rate
        {
            get;set;
        }
        public decimal num_payamount
        {
            get;set;
        }
        public decimal num_change
        {
            get;set;
        }
        public decimal num_change_rmb
        {
            get;set;
        }
        public decimal num_amount_diff
        {
            get;set;
        }
        public decimal num_realamount
        {
            get;set;
        }
        public decimal num_face
        {
            get;set;
        }
        public string vch_voucherno
        {
            get;set;
        }
        public decimal num_card_remain
        {
            get;set;
        }
        public decimal num_card_point
        {
            get;set;
        }
        public decimal num_point
        {
            get;set;
        }
        public string ch_hqflag
        {
            get;set;
        }
        public string vch_operID
        {
            get;set;
        }
        public string dt_operdate
        {
            get;set;
        }
        public string vch_computer
        {
            get;set;
        }
        public string ch_errordeal
        {
            get;set;
        }
        public string ch_pointstatus
        {
            get;set;
        }
        public string memo
        {
            get;set;
        }
        public string vch_cardno
        {
            get;set;
        }
        public string vch_no
        {
            get;set;
        }
        public string vch_vouchername
        {
            get;set;
        }
        public string vch_alitoken
        {
            get;set;
        }
        public string ch_state
        {
            get;set;
        }
        /// <summary>
        /// An int count that defaults to 0. It is not compared against any amount in this class.
        /// </summary>
        public int int_count
        {
            get;set;
        }
        public string ch_offline_wxpayflag
        {
            get;set;
        }
        public string card_amt_txt_org
        {
            get;set;
        }
        /// <summary>
        /// A decimal, unlike the int member of the same name in PosPayMaster, so fractions survive
        /// here.
        /// </summary>
        public decimal card_amt_num_org
        {
            get;set;
        }
        public string card_amt_txt_aft
        {
            get;set;
        }
        public decimal card_amt_num_aft
        {
            get;set;
        }

    }

    /// <summary>
    /// 打印查询流水账详情出参
    /// </summary>
    [Serializable]
    [DataContract]
    public class PrintBillDataQueryResponse
    {
        /// <summary>
        /// Wraps one header object with two lists. Under DataContractSerializer only these three
        /// [DataMember] properties are written. Both lists start as null and are never initialised
        /// here, so a reader must check for null as well as for an empty list before iterating.
        /// </summary>
        [DataMember]
        public BusinessBillQueryResponse master
        {
            get;
            set;
        }
        [DataMember]
        public List<BusinessBillQueryDishDetail> dishes
        {
            get;
            set;
        }
        [DataMember]
        public List<BusinessBillQueryPayDetail> payes
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 查询cybr_sys_operdate表出参
    /// </summary>
    public class Query_selrofen_sys_operdate
    {
        /// <summary>
        /// Two string properties and no serialization attributes. Both stay null unless the query
        /// that fills them assigns values.
        /// </summary>
        public string vch_operid
        {
            get;set;
        }
        public string vch_operator
        {
            get;set;
        }
    }

    /// <summary>
    /// 实收统计报表
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportCheckoutQueryResponse
    {
        /// <summary>
        /// A row keyed by ch_no and ch_name with three decimal totals. The class does not compute
        /// any total; each value is stored exactly as it is assigned.
        /// </summary>
        [DataMember]
        public string ch_no
        {
            get;
            set;
        }
        [DataMember]
        public string ch_name
        {
            get;
            set;
        }
        [DataMember]
        public decimal num
        {
            get;
            set;
        }
        [DataMember]
        public decimal amount
        {
            get;
            set;
        }
        /// <summary>
        /// Present only on this report row. The return and sale report rows below stop at amount.
        /// </summary>
        [DataMember]
        public decimal face
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 综合查询统计报表
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportComprehensiveQueryResponse
    {
        /// <summary>
        /// A label and value pair for the report. The value is a string even though its name looks
        /// numeric, so a consumer must parse it. For example, decimal.Parse("12.5") gives 12.5m,
        /// while null or an empty string makes Parse throw.
        /// </summary>
        [DataMember]
        public string item
        {
            get;
            set;
        }
        [DataMember]
        public string num_num
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 退菜统计报表
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportDishReturnQueryResponse
    {
        /// <summary>
        /// Same shape as ReportDishSaleQueryResponse, but a separate type. A List of one cannot be
        /// assigned to a List of the other without copying member by member.
        /// </summary>
        [DataMember]
        public string ch_no
        {
            get;
            set;
        }
        [DataMember]
        public string ch_name
        {
            get;
            set;
        }
        [DataMember]
        public decimal num
        {
            get;
            set;
        }
        [DataMember]
        public decimal amount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 菜品销售统计报表
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportDishSaleQueryResponse
    {
        /// <summary>
        /// Members match ReportDishReturnQueryResponse by name and type. Only the class name tells
        /// the two apart when serialized.
        /// </summary>
        [DataMember]
        public string ch_no
        {
            get;
            set;
        }
        [DataMember]
        public string ch_name
        {
            get;
            set;
        }
        [DataMember]
        public decimal num
        {
            get;
            set;
        }
        [DataMember]
        public decimal amount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A loosely typed parameter: a Name, a DataType code and three value slots for string, int and
    /// decimal. This class does not decide which slot a DataType value selects. Slots that are not
    /// used keep their defaults of null, 0 and 0m, so a reader cannot tell an unset IntData from a
    /// real 0.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportParm
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int DataType { get; set; }
        [DataMember]
        public string StrData { get; set; }
        [DataMember]
        public int IntData { get; set; }
        [DataMember]
        public decimal DecData { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ReportQuery
    {
        /// <summary>
        /// A report request that names a report, gives paging values and carries a list of
        /// ReportParm items. ReportParms is null until assigned, and PageSize and PageIndex default
        /// to 0. No range or base of the paging values is checked here.
        /// </summary>
        [DataMember]
        public string ReportName { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public List<ReportParm> ReportParms { get; set; }
    }

    /// <summary>
    /// 获取开始时间和结束时间
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportTimestampQueryResponse
    {
        /// <summary>
        /// Both bounds are plain strings. No parsing, ordering check or time zone handling happens
        /// in this class.
        /// </summary>
        [DataMember]
        public string dt_begin
        {
            get;
            set;
        }
        [DataMember]
        public string dt_end
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Marked [Serializable] but not [DataContract]. For such a type DataContractSerializer writes
    /// fields, which here are the compiler-generated backing fields of the auto-properties, so the
    /// names on the wire differ from the property names. Both lists start as null.
    /// </summary>
    [Serializable]
    public class SettleAccountCheck
    {
        public t_ipad_u_checkout_master master { get; set; }

        public List<t_ipad_u_checkout_detail> payDetails { get; set; }

        /// <summary>
        /// Lists the order rows alongside payDetails. Nothing here checks that the rows belong to
        /// master.
        /// </summary>
        public List<t_ipad_u_checkout_orderdish> orders { get; set; }

        /// <summary>
        /// 是否单独打印付款明细
        /// </summary>
        public string printFlag { get; set; }

    }

    [Serializable]
    public class SettleAccountCancel
    {
        /// <summary>
        /// Public fields, not properties. Reflection or binding code that looks only at properties
        /// will not see them, while field-based serializers such as those driven by [Serializable]
        /// will.
        /// </summary>
        public string billNo;
        public string tableNo;
        public string optId;
    }

    /// <summary>
    /// 结算方式
    /// </summary>
    [Serializable]
    public class SettleAccountCheckTicket
    {
        /// <summary>
        /// 券批号
        /// </summary>
        public string ch_genticketno
        {
            get;
            set;
        }
        /// <summary>
        /// 券序号
        /// </summary>
        public string as_ticketno
        {
            get;
            set;
        }
        /// <summary>
        /// 生成顺序号
        /// </summary>
        public int ai_num
        {
            // An int sequence value next to string identifiers. It defaults to 0, so a caller
            // cannot tell an unset value from a real 0.
            get;
            set;
        }
        /// <summary>
        /// 分部门编码
        /// </summary>
        public string ch_branchno
        {
            get;
            set;
        }
        /// <summary>
        /// 是否分部门 '1':表示'是'， '0':表示'否'
        /// </summary>
        public string ch_isbranch
        {
            // The flag is a string. A comparison against "1" or "0" is case-sensitive and exact,
            // so values such as " 1" or null match neither.
            get;
            set;
        }
    }

    [Serializable]
    [DataContract]
    public class SettleAccountCheckIfTableBalance
    {
        /// <summary>
        /// A request with two strings. firstPay is a string here and in SettleAccountTableBalance,
        /// so any flag meaning is left to the consumer.
        /// </summary>
        [DataMember]
        public string tableNo { get; set; }

        [DataMember]
        public string firstPay { get; set; }
    }

    [Serializable]
    [DataContract]
    public class SettleAccountMemberPointPayCheck
    {
        /// <summary>
        /// Combines a member identifier, a decimal amount and a pay-mode code in one request.
        /// Nothing here checks that the amount is positive.
        /// </summary>
        [DataMember]
        public string vch_memberno { get; set; }

        [DataMember]
        public decimal pay_amount { get; set; }

        [DataMember]
        public string vch_paymodeno { get; set; }
    }

    /// <summary>
    /// Carries two strings for a payment check. The property name PawWay is part of the serialized
    /// contract, so renaming it would change the data member name on the wire.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SettleAccountMobilePayVerification
    {

        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string PawWay { get; set; }

        /// <summary>
        /// 交易单号
        /// </summary>
        [DataMember]
        public string TransNo { get; set; }

    }

    /// <summary>
    /// Repeats the fee breakdown of SettlementPayInfo (cost, discount, present, service, lowcost
    /// and blotout) and adds payment fields. It has no receivable member and derives no value, so
    /// payAmount is not checked against the fee components.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SettleAccountTableBalance
    {
        /// <summary>
        /// 上次餐台名称
        /// </summary>
        [DataMember]
        public string tableNo
        {
            get;
            set;
        }

        /// <summary>
        /// 消费金额
        /// </summary>
        [DataMember]
        public decimal cost
        {
            get;
            set;
        }

        /// <summary>
        /// 折扣金额
        /// </summary>
        [DataMember]
        public decimal discount
        {
            get;
            set;
        }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [DataMember]
        public decimal present
        {
            get;
            set;
        }

        /// <summary>
        /// 服务费
        /// </summary>
        [DataMember]
        public decimal service
        {
            get;
            set;
        }

        /// <summary>
        /// 低消金额
        /// </summary>
        [DataMember]
        public decimal lowcost
        {
            get;
            set;
        }

        /// <summary>
        /// 抹零
        /// </summary>
        [DataMember]
        public decimal blotout
        {
            get;
            set;
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string paymodeno
        {
            get;
            set;
        }

        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public decimal payAmount { get; set; }

        /// <summary>
        /// A string that stays null unless assigned. No voucher lookup or format check happens
        /// here.
        /// </summary>
        [DataMember]
        public string voucherNo { get; set; }

        /// <summary>
        /// 交易号
        /// </summary>
        [DataMember]
        public string trade_no { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        [DataMember]
        public string trade_time { get; set; }

        /// <summary>
        /// Carries the operator identifier as a plain string. It is not checked against any other
        /// member.
        /// </summary>
        [DataMember]
        public string operId { get; set; }


        /// <summary>
        /// A string with the same name and type as in SettleAccountCheckIfTableBalance, so values
        /// can be copied between the two types directly.
        /// </summary>
        [DataMember]
        public string firstPay { get; set; }
    }

    /// <summary>
    /// Groups three detail lists with one fee summary. Each list is null until a producer assigns
    /// it, so a reader must guard every list separately.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SettlementInfo
    {
        [DataMember]
        public List<t_u_tmp_orderdish> dish { get; set; }

        [DataMember]
        public List<t_u_tmp_orderdish_print_memo> cpmemo { get; set; }
        
        [DataMember]
        public List<t_u_tmp_orderdish_material_info> material { get; set; }
        
        [DataMember]
        public SettlementPayInfo feeInfo { get; set; }
    }

    /// <summary>
    /// Adds decimal fee members to whatever it inherits from GeneralSqlRetItem.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SettlementPayInfo : GeneralSqlRetItem
    {
        [DataMember]
        public decimal cost { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        [DataMember]
        public decimal discount { get; set; }

        [DataMember]
        public decimal present { get; set; }

        /// <summary>
        /// 服务费
        /// </summary>
        [DataMember]
        public decimal service { get; set; }

        /// <summary>
        /// 低消金额
        /// </summary>
        [DataMember]
        public decimal lowcost { get; set; }

        /// <summary>
        /// 抹零
        /// </summary>
        [DataMember]
        public decimal blotout { get; set; }

        /// <summary>
        /// Stored, not computed: nothing here ties receivable to cost, discount, present, service,
        /// lowcost or blotout. A producer that changes any of those must set this member itself.
        /// </summary>
        [DataMember]
        public decimal receivable { get; set; }
    }
}

namespace Assistant.Model.MobilePosModel
{
    /// <summary>
    /// Pairs two lists of area and type records. Both are null until assigned and are not
    /// cross-checked.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TableTypeAreaQueryResponse
    {
        [DataMember]
        public List<selrofen_bt_table_area> areas
        {
            get;
            set;
        }

        [DataMember]
        public List<selrofen_bt_table_type> types
        {
            get;
            set;
        }
    }
}

namespace Assistant.Model
{
    /// <summary>
    /// 提供代金券信息
    /// </summary>
    [Serializable]
    [DataContract]
    public class TicketInfo
    {
        /// <summary>
        /// Every member is a string, including the ones whose names start with num_ and dt_.
        /// Numeric or date use needs parsing. For example, decimal.Parse("50.00") gives 50.00m,
        /// while decimal.Parse(null) throws ArgumentNullException.
        /// </summary>
        [DataMember]
        public string ch_ticketno
        {
            get;
            set;
        }
        [DataMember]
        public string vch_memberno
        {
            get;
            set;
        }
        [DataMember]
        public string num_ticket
        {
            get;
            set;
        }
        [DataMember]
        public string num_amt
        {
            get;
            set;
        }
        [DataMember]
        public string dt_begin
        {
            get;
            set;
        }
        [DataMember]
        public string dt_end
        {
            get;
            set;
        }
        [DataMember]
        public string ch_payno
        {
            get;
            set;
        }
        [DataMember]
        public string num_cost
        {
            get;
            set;
        }
        [DataMember]
        public string ch_branchno
        {
            get;
            set;
        }
        [DataMember]
        public string ch_flag
        {
            get;
            set;
        }
        [DataMember]
        public string vch_operid
        {
            get;
            set;
        }
        [DataMember]
        public string dt_operdate
        {
            get;
            set;
        }
        [DataMember]
        public string vch_member
        {
            get;
            set;
        }
        /// <summary>
        /// A string flag with no fixed set of values in this class. Any comparison against it must
        /// handle null.
        /// </summary>
        [DataMember]
        public string is_sel
        {
            get;
            set;
        }
        [DataMember]
        public string vch_cardno
        {
            get;
            set;
        }
    }
}

namespace Assistant.Model.MobilePosModel
{
    /// <summary>
    /// One cell of a tablet page. Its pageNo has the same name and type as
    /// t_ipad_page_layout.pageNo, but no reference links the two types; a consumer has to match
    /// them by value.
    /// </summary>
    [Serializable]
    [DataContract]
    public class t_ipad_page_detail
    {
        /// <summary>
        /// 页码
        /// </summary>
        [DataMember]
        public int pageNo
        {
            get;
            set;
        }

        /// <summary>
        /// 自增ID
        /// </summary>
        [DataMember]
        public int intId
        {
            // An int that defaults to 0 until assigned. Nothing here generates it or checks that
            // it is unique.
            get;
            set;
        }

        /// <summary>
        /// 菜品编码
        /// </summary>
        [DataMember]
        public string dishNo
        {
            get;
            set;
        }

        /// <summary>
        /// 菜品规格
        /// </summary>
        [DataMember]
        public string dishSpec
        {
            get;
            set;
        }

        /// <summary>
        /// 类型：1是主菜，2是配菜
        /// </summary>
        [DataMember]
        public int laytype
        {
            // An int that defaults to 0, a value outside the two listed in its summary, so an
            // unset laytype can be told apart from a set one.
            get;
            set;
        }
    }

    /// <summary>
    /// A layout record keyed by pkid. The int layout member defaults to 0 when not supplied.
    /// </summary>
    [Serializable]
    [DataContract]
    public class t_ipad_page_layout
    {
        /// <summary>
        /// 主键
        /// </summary>
        [DataMember]
        public int pkid
        {
            get;
            set;
        }

        /// <summary>
        /// 页码
        /// </summary>
        [DataMember]
        public int pageNo
        {
            get;
            set;
        }

        /// <summary>
        /// 一级分类
        /// </summary>
        [DataMember]
        public string bigClass
        {
            get;
            set;
        }

        /// <summary>
        /// 二级分类
        /// </summary>
        [DataMember]
        public string smallClass
        {
            get;
            set;
        }

        /// <summary>
        /// 布局key
        /// </summary>
        [DataMember]
        public int layout
        {
            get;
            set;
        }
    }
}


namespace Assistant.Model
{
    [Serializable]
    [DataContract]
    public class WXOrderBookDishQueryResponse
    {
        [DataMember]
        public string ch_bookno
        {
            get;
            set;
        }

        [DataMember]
        public int int_id
        {
            get;
            set;
        }

        [DataMember]
        public string ch_dishno
        {
            get;
            set;
        }

        [DataMember]
        public string vch_dishname
        {
            get;
            set;
        }

        [DataMember]
        public string vch_spec
        {
            get;
            set;
        }

        /// <summary>
        /// This member, num_price and num_price_add are double, while WXOrderDishQueryResponse uses
        /// decimal for the same kind of values. Double arithmetic is binary, so 0.1 + 0.2 gives
        /// 0.30000000000000004. Converting with an explicit (decimal) cast is needed to move a
        /// value into a decimal member.
        /// </summary>
        [DataMember]
        public double num_num
        {
            get;
            set;
        }

        [DataMember]
        public double num_price
        {
            get;
            set;
        }

        [DataMember]
        public string vch_print_memo
        {
            get;
            set;
        }

        [DataMember]
        public double num_price_add
        {
            get;
            set;
        }

        [DataMember]
        public string ch_suitflag
        {
            get;
            set;
        }

        [DataMember]
        public string ch_suitno
        {
            get;
            set;
        }

        /// <summary>
        /// 1.主菜 2.附加菜 3.配菜
        /// </summary>
        [DataMember]
        public int int_material_rate
        {
            // Defaults to 0, which is none of the three values listed in the summary. A reader
            // that sees 0 is looking at a value that was never set.
            get;
            set;
        }

        [DataMember]
        public string ch_fixprice
        {
            get;
            set;
        }

        /// <summary>
        /// 是否特价菜，Y是，N或者NULL否
        /// </summary>
        [DataMember]
        public string ch_specialflag
        {
            // The summary treats N and null the same way. A check such as == "Y" covers both
            // cases, while != "N" would treat null as Y.
            get;
            set;
        }

        /// <summary>
        /// 是否堂食，Y是，N或者NULL否
        /// </summary>
        [DataMember]
        public string ch_eatflag
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 微信点餐，订单头表，返回出参
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderBookQueryResponse
    {
        /// <summary>
        /// 微信端订单单号
        /// </summary>
        [DataMember]
        public string orderno
        {
            // The order's two identifiers, orderno and ch_bookno, sit side by side as independent
            // strings. Nothing here ensures both are set.
            get;
            set;
        }

        /// <summary>
        /// POS系统返回的订单单号
        /// </summary>
        [DataMember]
        public string ch_bookno
        {
            get;
            set;
        }

        /// <summary>
        /// 1.排队订单 2.预定订单
        /// </summary>
        [DataMember]
        public string ch_type
        {
            // A string even though its summary lists numeric codes. A comparison must use "1" or
            // "2", not the ints 1 and 2.
            get;
            set;
        }

        /// <summary>
        /// 预定到达时间
        /// </summary>
        [DataMember]
        public DateTime? dt_come
        {
            // Nullable, so a missing arrival time is kept as null instead of DateTime.MinValue,
            // and DataContractSerializer writes it as a nil element.
            get;
            set;
        }

        /// <summary>
        /// 就餐人数
        /// </summary>
        [DataMember]
        public int int_person
        {
            get;
            set;
        }

        /// <summary>
        /// 顾客手机号码
        /// </summary>
        [DataMember]
        public string vch_tel
        {
            get;
            set;
        }

        /// <summary>
        /// 预定人姓名
        /// </summary>
        [DataMember]
        public string vch_booker
        {
            get;
            set;
        }

        /// <summary>
        /// 紧急联系人电话
        /// </summary>
        [DataMember]
        public string vch_tel_second
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string vch_memo
        {
            get;
            set;
        }

        /// <summary>
        /// 首选桌型
        /// </summary>
        [DataMember]
        public string table_typeid
        {
            get;
            set;
        }

        /// <summary>
        /// 首选包厢
        /// </summary>
        [DataMember]
        public string table_typename
        {
            get;
            set;
        }

        /// <summary>
        /// 设备类型/机编码
        /// </summary>
        [DataMember]
        public string device
        {
            get;
            set;
        }

        /// <summary>
        /// 0.新订单 1.已经入座 2.确认订单
        /// </summary>
        [DataMember]
        public string ch_state
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMember]
        public DateTime? dt_operdate
        {
            // Nullable like dt_come. A reader must check HasValue before using Value, or an
            // InvalidOperationException is thrown.
            get;
            set;
        }

        /// <summary>
        /// 上传
        /// </summary>
        [DataMember]
        public string ch_upflag
        {
            get;
            set;
        }

        /// <summary>
        /// 未读 Y 是 N 否
        /// </summary>
        [DataMember]
        public string ch_isread
        {
            get;
            set;
        }
        /// <summary>
        /// 发送标志
        /// </summary>
        [DataMember]
        public string ch_sendflag
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 微信点餐，订单头表，返回出参
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderBookQueryResponseEx
    {
        /// <summary>
        /// POS系统返回的订单单号
        /// </summary>
        [DataMember]
        public string ch_bookno
        {
            // Shares ch_bookno, dt_come, int_person, vch_tel and vch_booker with
            // WXOrderBookQueryResponse by name and type, but does not inherit from it. Moving data
            // between the two means copying member by member. vch_address and vch_tables exist
            // only here.
            get;
            set;
        }

        /// <summary>
        /// 预定到达时间
        /// </summary>
        [DataMember]
        public DateTime? dt_come
        {
            // Nullable for the same reason as in WXOrderBookQueryResponse, so an empty arrival
            // time stays null.
            get;
            set;
        }

        /// <summary>
        /// 就餐人数
        /// </summary>
        [DataMember]
        public int int_person
        {
            get;
            set;
        }

        /// <summary>
        /// 顾客手机号码
        /// </summary>
        [DataMember]
        public string vch_tel
        {
            get;
            set;
        }

        /// <summary>
        /// 预定人姓名
        /// </summary>
        [DataMember]
        public string vch_booker
        {
            get;
            set;
        }

        /// <summary>
        /// 套餐详情
        /// </summary>
        [DataMember]
        public string vch_address
        {
            get;
            set;
        }

        /// <summary>
        /// 台位号
        /// </summary>
        [DataMember]
        public string vch_tables
        {
            get;
            set;
        }
    }

    [Serializable]
    [DataContract]
    public class WXOrderCntQueryResponse
    {
        /// <summary>
        /// Three independent int counts plus tot. tot is not computed here: with counts 3, 2 and 1
        /// it stays 0 until a producer sets it to 6. tips is a free-text string.
        /// </summary>
        [DataMember]
        public int book_cnt
        {
            get;
            set;
        }

        [DataMember]
        public int code_cnt
        {
            get;
            set;
        }

        [DataMember]
        public int kc_cnt
        {
            get;
            set;
        }

        [DataMember]
        public int tot
        {
            get;
            set;
        }

        [DataMember]
        public string tips
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 微信点餐，订单菜品表，返回出参
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderDishQueryResponse
    {
        /// <summary>
        /// 订单菜品表流水号（主键）
        /// </summary>
        [DataMember]
        public int int_flowID
        {
            // The row key int_flowID and parent_flowid below are plain ints. A parent_flowid of 0
            // is also the default, so an unset parent cannot be told apart from a parent whose key
            // is 0.
            get;
            set;
        }
        /// <summary>
        /// POS系统返回的订单单号
        /// </summary>
        [DataMember]
        public string ch_billno
        {
            get;
            set;
        }
        /// <summary>
        /// 微信端订单单号
        /// </summary>
        [DataMember]
        public string ch_orderno
        {
            get;
            set;
        }
        /// <summary>
        /// 餐台编码
        /// </summary>
        [DataMember]
        public string ch_tableno
        {
            get;
            set;
        }
        /// <summary>
        /// 自增明细号（子明细时，用主明细的值）
        /// </summary>
        [DataMember]
        public int int_id
        {
            // Per its summary, child rows repeat the main row's value, so int_id is not unique
            // across rows. Use int_flowID to identify a single row.
            get;
            set;
        }
        /// <summary>
        /// 菜品代码
        /// </summary>
        [DataMember]
        public string ch_dishno
        {
            get;
            set;
        }
        /// <summary>
        /// 菜品名称
        /// </summary>
        [DataMember]
        public string vch_dishname
        {
            get;
            set;
        }
        /// <summary>
        /// 菜品规格
        /// </summary>
        [DataMember]
        public string vch_spec
        {
            get;
            set;
        }
        /// <summary>
        /// 套菜子项 1.父项 2.子项(只锁定无变量菜品)
        /// </summary>
        [DataMember]
        public int int_suititem
        {
            get;
            set;
        }
        /// <summary>
        /// 菜品数量
        /// </summary>
        [DataMember]
        public decimal num_num
        {
            // num_num and num_back are kept separately as decimals. No net quantity is derived, so
            // a consumer must subtract num_back itself; for example 3 ordered and 1 returned
            // leaves 2.
            get;
            set;
        }
        /// <summary>
        /// 退菜数量
        /// </summary>
        [DataMember]
        public decimal num_back
        {
            get;
            set;
        }
        /// <summary>
        /// 进货价格（消费价）
        /// </summary>
        [DataMember]
        public decimal num_price
        {
            get;
            set;
        }
        /// <summary>
        /// 菜品原价
        /// </summary>
        [DataMember]
        public decimal num_price_org
        {
            get;
            set;
        }
        /// <summary>
        /// 菜品加价
        /// </summary>
        [DataMember]
        public decimal num_price_add
        {
            get;
            set;
        }
        /// <summary>
        /// 加价金额
        /// </summary>
        [DataMember]
        public decimal num_price_add_tmp
        {
            // A second add-on price member next to num_price_add. The class does not keep the two
            // in agreement.
            get;
            set;
        }
        /// <summary>
        /// 套菜加价金额
        /// </summary>
        [DataMember]
        public decimal num_price_suit
        {
            get;
            set;
        }
        /// <summary>
        /// 折扣率
        /// </summary>
        [DataMember]
        public int int_discount
        {
            // An int rate with a default of 0 when it is not supplied. The class does not restrict
            // its range.
            get;
            set;
        }
        /// <summary>
        /// 建议标志 Y是 N或NULL否
        /// </summary>
        [DataMember]
        public string ch_consult
        {
            get;
            set;
        }
        /// <summary>
        /// 是否套菜 Y是 N或NULL否
        /// </summary>
        [DataMember]
        public string ch_suitflag
        {
            get;
            set;
        }
        /// <summary>
        /// 套菜编码
        /// </summary>
        [DataMember]
        public string ch_suitno
        {
            get;
            set;
        }

        /// <summary>
        /// 赠送标志 Y是 N或NULL否
        /// </summary>
        [DataMember]
        public string ch_presentflag
        {
            get;
            set;
        }
        /// <summary>
        /// 划菜标志 Y.已经划菜 N或NULL否
        /// </summary>
        [DataMember]
        public string ch_hungflag
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员代码
        /// </summary>
        [DataMember]
        public string vch_operID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间（若点菜退菜，则取最后一次操作时间）
        /// </summary>
        [DataMember]
        public DateTime? dt_operdate
        {
            get;
            set;
        }
        /// <summary>
        /// 工作站（机器名）
        /// </summary>
        [DataMember]
        public string vch_computer
        {
            get;
            set;
        }
        /// <summary>
        /// 付款单号
        /// </summary>
        [DataMember]
        public string ch_payno
        {
            get;
            set;
        }
        /// <summary>
        /// 服务员
        /// </summary>
        [DataMember]
        public string vch_waiter
        {
            get;
            set;
        }
        /// <summary>
        /// 父FlowID
        /// </summary>
        [DataMember]
        public int parent_flowid
        {
            // Refers to another row's int_flowID by value only. There is no object reference, so a
            // reader rebuilds any parent–child tree by matching the two keys.
            get;
            set;
        }
        /// <summary>
        /// 出单操作员
        /// </summary>
        [DataMember]
        public string vch_out_operid
        {
            get;
            set;
        }
        /// <summary>
        /// 出单时间
        /// </summary>
        [DataMember]
        public DateTime? dt_out_operdate
        {
            // Nullable, so a row that has not gone out yet can keep null here while dt_operdate
            // holds a value.
            get;
            set;
        }
        /// <summary>
        /// 订单菜品状态 0.已点菜 1.出单 2.开航
        /// </summary>
        [DataMember]
        public string ch_orderstate
        {
            // A string state, so any comparison must use the text codes from its summary. Nothing
            // here checks that the state agrees with dt_out_operdate.
            get;
            set;
        }
        /// <summary>
        /// 打印标识
        /// </summary>
        [DataMember]
        public string ch_print
        {
            get;
            set;
        }
        /// <summary>
        /// 头盘菜品代码
        /// </summary>
        [DataMember]
        public string ch_changedishno
        {
            get;
            set;
        }
        /// <summary>
        /// 头盘标志
        /// </summary>
        [DataMember]
        public string ch_seat
        {
            get;
            set;
        }
        /// <summary>
        /// 头盘菜品代码
        /// </summary>
        [DataMember]
        public string ch_seatdishno
        {
            get;
            set;
        }
        /// <summary>
        /// 做法说明
        /// </summary>
        [DataMember]
        public string vch_memo
        {
            get;
            set;
        }
    }
}
