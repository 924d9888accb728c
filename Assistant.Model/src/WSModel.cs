using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    #region 6.6.7用餐订单详情查询响应
    /// <summary>
    /// Line detail of a dining order. With [DataContract] and no Name set on any [DataMember], each
    /// property name is the element name on the wire. Renaming or retyping a property changes the
    /// contract that clients bind to. dt_operdate is nullable, so a missing time arrives as null
    /// rather than DateTime.MinValue. The int and decimal members have no nullable form, so an
    /// absent value deserializes as 0.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderDishQueryResponseEx
    {
        /// <summary>
        /// 流水号ID
        /// </summary>
        [DataMember]
        public int int_flowID { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string ch_billno { get; set; }
        /// <summary>
        /// 台号
        /// </summary>
        [DataMember]
        public string ch_tableno { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public int int_id { get; set; }
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 菜式规格
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }
        /// <summary>
        /// 退菜量
        /// </summary>
        [DataMember]
        public decimal num_back { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        [DataMember]
        public decimal num_price { get; set; }

        /// <summary>
        /// 原价
        /// </summary>
        [DataMember]
        public decimal num_price_org { get; set; }

        /// <summary>
        /// 加价
        /// </summary>
        [DataMember]
        public decimal num_price_add { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public int int_discount { get; set; }

        /// <summary>
        /// 原点菜式编号，连起业务说咨询的含义
        /// </summary>
        [DataMember]
        public string ch_consult { get; set; }

        /// <summary>
        /// 套菜标志，0表示普通菜，1表示套菜头，2表示套菜谱
        /// </summary>
        [DataMember]
        public string ch_suitflag { get; set; }

        /// <summary>
        /// 套菜编号，流水号相同的一组菜式，存储套菜的流水号ID
        /// </summary>
        [DataMember]
        public string ch_suitno { get; set; }

        /// <summary>
        /// 赠送标志，1表示是赠送的菜式，0表示非赠送菜式
        /// </summary>
        [DataMember]
        public string ch_presentflag { get; set; }

        /// <summary>
        /// 起菜标志，1表示可起，0表示待起
        /// </summary>
        [DataMember]
        public string ch_hungflag { get; set; }

        /// <summary>
        /// 点菜员，外键，对应操作员表的操作员编号
        /// </summary>
        [DataMember]
        public string vch_operID { get; set; }

        /// <summary>
        /// 点菜时间
        /// </summary>
        [DataMember]
        public DateTime? dt_operdate { get; set; }

        /// <summary>
        /// 机台号
        /// </summary>
        [DataMember]
        public string vch_computer { get; set; }

        /// <summary>
        /// 账单号
        /// </summary>
        [DataMember]
        public string ch_payno { get; set; }

        /// <summary>
        /// 菜式名称
        /// </summary>
        [DataMember]
        public string vch_dishname { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string vch_memo { get; set; }

    }
    #endregion

    #region 6.2.7扫码点餐信息查询
    /// <summary>
    /// Result row of a scan-code order query. Member names are the wire names, so ch_billno,
    /// ch_orderno and orderno must stay distinct and keep their spelling. num_amount and people are
    /// non-nullable, so an omitted value reads as 0, not as missing. dt_operdate is the only member
    /// that can carry "no value".
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderScanCodeQueryResponse
    {
        /// <summary>
        /// 订单号，外键，对应餐厅当前营业流水表（selrofen_dish_head）的账单号
        /// </summary>
        [DataMember]
        public string ch_billno { get; set; }
        /// <summary>
        /// 台号，外键，对应餐厅单位台号表（selrofen_bt_table）的台号
        /// </summary>
        [DataMember]
        public string ch_tableno { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [DataMember]
        public string mobile { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public string note { get; set; }
        /// <summary>
        /// 用餐人数
        /// </summary>
        [DataMember]
        public int people { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [DataMember]
        public string contact { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string orderno { get; set; }
        /// <summary>
        /// 打印
        /// </summary>
        [DataMember]
        public string ch_print { get; set; }
        /// <summary>
        /// 预点单号
        /// </summary>
        [DataMember]
        public string ch_orderno { get; set; }
        /// <summary>
        /// 订单金额=应收金额
        /// </summary>
        [DataMember]
        public decimal num_amount { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string ch_memberno { get; set; }

        /// <summary>
        /// 用餐时间
        /// </summary>
        [DataMember]
        public DateTime? dt_operdate { get; set; }
    }
    #endregion

    #region 6.2.5扫码点餐信息查询
    /// <summary>
    /// 扫码点餐信息查询
    /// </summary>
    [Serializable]
    public class WXOrderScanCodeQuery
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string ch_orderno { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string mobile { get; set; }

        /// <summary>
        /// 台号
        /// </summary>
        public string ch_tableno { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public string state { get; set; } 
    }
    #endregion

    #region 6.2.3取消扫码点餐订单
    /// <summary>
    /// 取消扫码点餐订单
    /// </summary>
    [Serializable]
    public class WXOrderScanCodeCancel
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string ch_billno { get; set; }

        /// <summary>
        /// 取消人
        /// </summary>
        public string vch_operID { get; set; }

        /// <summary>
        /// 取消原因
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device { get; set; } 
    }
    #endregion

    #region 6.2.1保存扫码点餐订单
    /// <summary>
    /// 保存扫码点餐订单
    /// </summary>
    [Serializable]
    public class WXOrderScanCodeSave
    {
        /// <summary>
        /// 预点单号
        /// </summary>
        public string ch_billno_qu;

        /// <summary>
        /// 订单号
        /// </summary>
        public string ch_billno;

        /// <summary>
        /// 台号
        /// </summary>
        public string ch_tableno;

        /// <summary>
        /// 点菜员
        /// </summary>
        public string vch_waiter;

        /// <summary>
        /// 操作人
        /// </summary>
        public string vch_operID;

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device; 
    }
    #endregion

    #region 带参数的业务类
    /// <summary>
    /// 预订信息查询
    /// </summary>
    [Serializable]
    public class WXOrderBookQuery
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_bookno;

        /// <summary>
        /// 手机号码
        /// </summary>
        public string orderno { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string vch_tel { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string ch_state { get; set; }
    }

    /// <summary>
    /// 取消预订
    /// </summary>
    [Serializable]
    public class WXOrderBookCancel
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_bookno { get; set; }
        
        /// <summary>
        /// 取消人
        /// </summary>
        public string vch_operID { get; set; }

        /// <summary>
        /// 取消原因
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device { get; set; }
    }

    /// <summary>
    /// 保存预订单
    /// </summary>
    [Serializable]
    public class WXOrderBookSave
    {
        /// <summary>
        /// 预点单号
        /// </summary>
        public string ch_bookno;

        /// <summary>
        /// 拟定台号
        /// </summary>
        public string vch_tables;

        /// <summary>
        /// 操作人
        /// </summary>
        public string vch_operID;

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device; 
    }
    /// <summary>
    /// 预订转单
    /// </summary>
    [Serializable]
    public class WXOrderBookOrder
    {
        /// <summary>
        /// 预订号
        /// </summary>
        public string is_bookno;

        /// <summary>
        /// 预订台号
        /// </summary>
        public string is_tables;

        /// <summary>
        /// 服务员
        /// </summary>
        public string vch_waiter;

        /// <summary>
        /// 操作人
        /// </summary>
        public string vch_operID;

        /// <summary>
        /// 操作设备
        /// </summary>
        public string device; 
    }

    /// <summary>
    /// 预订单点菜查询
    /// </summary>
    [Serializable]
    public class WXOrderDishQuery
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_billno_qu { get; set; }
    }
    /// <summary>
    /// 用餐单点菜查询
    /// </summary>
    [Serializable]
    public class WXOrderDishQueryEx
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_billno_qu { get; set; }
    }

    /// <summary>
    /// 预订单点菜查询
    /// </summary>
    [Serializable]
    public class WXOrderTogoQuery
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_orderno { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 预订单号
        /// </summary>
        public string state { get; set; }
    }

    /// <summary>
    /// 预订单点菜查询
    /// </summary>
    [Serializable]
    public class WXOrderTogoQueryEx
    {
        /// <summary>
        /// 查询时间
        /// </summary>
        public string adt1 { get; set; }
        /// <summary>
        /// 查询时间
        /// </summary>
        public string adt2 { get; set; }
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_state { get; set; }
    }

    /// <summary>
    /// 预订单发送
    /// </summary>
    [Serializable]
    public class WXOrderTogoSendOut
    {
        /// <summary>
        /// 预订号
        /// </summary>
        public string ch_billno;

        /// <summary>
        /// 外送员
        /// </summary>
        public string vch_togo_operid;

        /// <summary>
        /// 操作人
        /// </summary>
        public string vch_operID;

        /// <summary>
        /// 操作设备
        /// </summary>
        public string device; 
    }
    /// <summary>
    /// 买单
    /// </summary>
    [Serializable]
    public class WXOrderBillClear
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string ch_billno;

        /// <summary>
        /// 支付单号
        /// </summary>
        public string is_payno;

        /// <summary>
        /// 微信支付单号
        /// </summary>
        public string is_wxpayno;

        /// <summary>
        /// 支付类型
        /// </summary>
        public string is_project;

        /// <summary>
        /// 操作人
        /// </summary>
        public string vch_operID;

        /// <summary>
        /// 操作设备
        /// </summary>
        public string device; 
    }

    /// <summary>
    /// 预订取消
    /// </summary>
    [Serializable]
    public class WXOrderBookReturn
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_bookno { get; set; }

        /// <summary>
        /// 退单操作人
        /// </summary>
        public string vch_operID { get; set; }

        /// <summary>
        /// 退单原因
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device { get; set; }  
    }

    /// <summary>
    /// 取消外送
    /// </summary>
    [Serializable]
    public class WXOrderTogoReturn1
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_billno_qu { get; set; }

        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_orderno { get; set; }

        /// <summary>
        /// 退单操作人
        /// </summary>
        public string vch_operID { get; set; }

        /// <summary>
        /// 退单原因
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        public string ch_payflag { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string ch_paymode { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        public string ch_memberno { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public string state { get; set; }   
    }

    /// <summary>
    /// 取消外送
    /// </summary>
    [Serializable]
    public class WXOrderTogoReturn2
    {
        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_billno_qu { get; set; }

        /// <summary>
        /// 退单操作人
        /// </summary>
        public string vch_operID { get; set; }

        /// <summary>
        /// 退单原因
        /// </summary>
        public string reason { get; set; }

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device { get; set; }

    }
    /// <summary>
    /// 预订点菜
    /// </summary>
    [Serializable]
    public class WXOrderTogoSave
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string ch_billno_qu;

        /// <summary>
        /// 预订单号
        /// </summary>
        public string ch_billno;

        /// <summary>
        /// 操作人
        /// </summary>
        public string vch_operID;

        /// <summary>
        /// 操作机台
        /// </summary>
        public string device;
    }
    #endregion

    #region 取预订单点菜查询响应
    /// <summary>
    /// Result row of a takeaway or delivery order query. The wire names come straight from the
    /// property names, including dt_opderdate. Changing any name here breaks callers that read the
    /// existing element. diningtime and dt_opderdate are nullable dates. num_amount and people fall
    /// back to 0 when absent.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderTogoQueryResponse
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string ch_billno { get; set; }
        /// <summary>
        /// 预订单号，外键，对应餐厅当前营业流水表（selrofen_dish_head）的账单号
        /// </summary>
        [DataMember]
        public string ch_orderno { get; set; }
        /// <summary>
        /// 台号，自提台号为F，外卖台号为P，外键，对应餐厅单位台号表（selrofen_bt_table）的台号
        /// </summary>
        [DataMember]
        public string ch_tableno { get; set; }
        /// <summary>
        /// 操作员，填写业务说发生时的操作员编号，外键，对应餐厅操作员表（selrofen_sys_operator）的操作员编号
        /// </summary>
        [DataMember]
        public string vch_operID { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        [DataMember]
        public DateTime? dt_opderdate { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [DataMember]
        public string tel { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public string note { get; set; }
        /// <summary>
        /// 用餐人数
        /// </summary>
        [DataMember]
        public int people { get; set; }
        /// <summary>
        /// 打印
        /// </summary>
        [DataMember]
        public string ch_print { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [DataMember]
        public string contact { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        public string vch_address { get; set; }
        /// <summary>
        /// 到达日期
        /// </summary>
        [DataMember]
        public DateTime? diningtime { get; set; }
        /// <summary>
        /// 支付标志，0表示未支付，1表示已支付
        /// </summary>
        [DataMember]
        public string ch_payflag { get; set; }
        /// <summary>
        /// 支付方式编号，对应餐厅支付方式表（selrofen_bt_paymode）的支付方式编号
        /// </summary>
        [DataMember]
        public string ch_paymode { get; set; }
        /// <summary>
        /// 支付单号，对应账单支付表（selrofen_dish_pay）的账单号
        /// </summary>
        [DataMember]
        public string ch_wxpayno { get; set; }
        /// <summary>
        /// 订单金额=应收金额
        /// </summary>
        [DataMember]
        public decimal num_amount { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string ch_memberno { get; set; }
    }
    #endregion

    #region 预订单点菜查询响应2
    /// <summary>
    /// Settlement and delivery detail for a takeaway or delivery order. num_cost, num_discount,
    /// num_present, num_blotout, num_amount and num_intend are separate decimal members, and
    /// nothing here derives one from another. A receiver gets whatever values the sender filled in,
    /// with 0 for any that were left out. dt_operdate and dt_deliver are nullable, so an unset time
    /// comes through as null.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WXOrderTogoQueryResponseEx
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string ch_billno { get; set; }
        /// <summary>
        /// 原价金额
        /// </summary>
        [DataMember]
        public decimal num_cost { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        [DataMember]
        public decimal num_discount { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [DataMember]
        public decimal num_present { get; set; }

        /// <summary>
        /// 抹数金额
        /// </summary>
        [DataMember]
        public decimal num_blotout { get; set; }

        /// <summary>
        /// 订单金额=应收金额
        /// </summary>
        [DataMember]
        public decimal num_amount { get; set; }

        /// <summary>
        /// 预付款
        /// </summary>
        [DataMember]
        public decimal num_intend { get; set; }

        /// <summary>
        /// 外送员，外键，对应员工表（bt_employee）的ID
        /// </summary>
        [DataMember]
        public string vch_togo_operID { get; set; }

        /// <summary>
        /// 地址，填写结账时的服务场所名称、安排台面时的地址、扫码点餐时的菜馆名称
        /// </summary>
        [DataMember]
        public string vch_address { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [DataMember]
        public string vch_person { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [DataMember]
        public string vch_tel { get; set; }

        /// <summary>
        /// 安排台面操作员，外键，对应操作员表的操作员编号
        /// </summary>
        [DataMember]
        public string vch_operID { get; set; }

        /// <summary>
        /// 安排台面日期时间
        /// </summary>
        [DataMember]
        public DateTime? dt_operdate { get; set; }

        /// <summary>
        /// 外送日期时间
        /// </summary>
        [DataMember]
        public DateTime? dt_deliver { get; set; }

        /// <summary>
        /// 状态H表示已结束
        /// </summary>
        [DataMember]
        public string ch_state { get; set; }

        /// <summary>
        /// 支付状态0未支付1已支付
        /// </summary>
        [DataMember]
        public string ch_payflag { get; set; }

        /// <summary>
        /// 支付编号
        /// </summary>
        [DataMember]
        public string ch_payno { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string ch_paymode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string vch_memo { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string ch_memberno { get; set; }
    }
    #endregion

    #region 远程点菜专用
    /// <summary>
    /// 对方桌餐厅菜式档案表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish
    {
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 附属编号
        /// </summary>
        [DataMember]
        public string vch_subno { get; set; }
        /// <summary>
        /// 菜式名
        /// </summary>
        [DataMember]
        public string vch_dishname { get; set; }
        /// <summary>
        /// 规格名
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
        /// <summary>
        /// 单位号，对应本单位单位表的ID
        /// </summary>
        [DataMember]
        public string ch_unitno { get; set; }
        /// <summary>
        /// 简拼
        /// </summary>
        [DataMember]
        public string vch_spell { get; set; }
        /// <summary>
        /// 标准售价1
        /// </summary>
        [DataMember]
        public decimal? num_price1 { get; set; }

        /// <summary>
        /// 标准售价2
        /// </summary>
        [DataMember]
        public decimal? num_price2 { get; set; }

        /// <summary>
        /// 标准售价3
        /// </summary>
        [DataMember]
        public decimal? num_price3 { get; set; }

        /// <summary>
        /// 会员售价1
        /// </summary>
        [DataMember]
        public decimal? num_m_price1 { get; set; }

        /// <summary>
        /// 会员售价2
        /// </summary>
        [DataMember]
        public decimal? num_m_price2 { get; set; }

        /// <summary>
        /// 会员售价3
        /// </summary>
        [DataMember]
        public decimal? num_m_price3 { get; set; }

        /// <summary>
        /// 系列编号
        /// </summary>
        [DataMember]
        public string ch_seriesno { get; set; }

        /// <summary>
        /// 类型编号
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }

        /// <summary>
        /// 允许更改数量,0-不允许 1-允许
        /// </summary>
        [DataMember]
        public string ch_editnumflag { get; set; }

        /// <summary>
        /// 套菜标志
        /// </summary>
        [DataMember]
        public string ch_suitflag { get; set; }

        /// <summary>
        /// 时价标志
        /// </summary>
        [DataMember]
        public string ch_curflag { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public string ch_discount { get; set; }

        /// <summary>
        /// 能外卖,0-不能 1-能
        /// </summary>
        [DataMember]
        public string ch_eatflag { get; set; }

        /// <summary>
        /// 允许点拼音
        /// </summary>
        [DataMember]
        public string ch_spellflag { get; set; }

        /// <summary>
        /// 是否多方位菜
        /// </summary>
        [DataMember]
        public string isMultSpec { get; set; }

        /// <summary>
        /// C_; 组菜主菜record标识(新版本已经取消)
        /// </summary>
        [DataMember]
        public string best_flag { get; set; }

        /// <summary>
        /// 双单位菜式计费方式
        /// </summary>
        [DataMember]
        public string ch_doubleunit { get; set; }

        /// <summary>
        /// 双单位菜式计费方式
        /// </summary>
        [DataMember]
        public string ch_doubleunitno { get; set; }

        /// <summary>
        /// 存储单单位名称，方便查询
        /// </summary>
        [DataMember]
        public string ch_doubleunitname { get; set; }

        /// <summary>
        /// 起售时间
        /// </summary>
        [DataMember]
        public string dt_time1 { get; set; }

        /// <summary>
        /// 止售时间
        /// </summary>
        [DataMember]
        public string dt_time2 { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅菜式辅助吃法设置表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_eat
    {
        /// <summary>
        /// 吃法编号orerdish表ch_eatno
        /// </summary>
        [DataMember]
        public string ch_eatno { get; set; }
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅菜式赠送设置表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_present
    {
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 规格名
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
        /// <summary>
        /// 赠送最好菜式编号
        /// </summary>
        [DataMember]
        public string ch_presentno { get; set; }
        /// <summary>
        /// 赠送菜式规格
        /// </summary>
        [DataMember]
        public string vch_pre_spec { get; set; }
        /// <summary>
        /// 起点数量
        /// </summary>
        [DataMember]
        public decimal num_base { get; set; }
        /// <summary>
        /// 赠送数量
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }
        /// <summary>
        /// 入周期
        /// </summary>
        [DataMember]
        public string dt_begin { get; set; }
        /// <summary>
        /// 起入周期
        /// </summary>
        [DataMember]
        public string dt_end { get; set; }
        /// <summary>
        /// 入时点
        /// </summary>
        [DataMember]
        public string dt_begintime { get; set; }
        /// <summary>
        /// 起入时点TIME类型数值
        /// </summary>
        [DataMember]
        public string dt_endtime { get; set; }
        /// <summary>
        /// 周，ALL代表每周，1代表周一
        /// </summary>
        [DataMember]
        public string weekday { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅菜式自助设置
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_self
    {
        /// <summary>
        /// 自助菜谱编号
        /// </summary>
        [DataMember]
        public string ch_menuno { get; set; }
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅菜式系列设置表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_series
    {
        /// <summary>
        /// 系列编号
        /// </summary>
        [DataMember]
        public string ch_seriesno { get; set; }
        /// <summary>
        /// 系列名称
        /// </summary>
        [DataMember]
        public string vch_seriesname { get; set; }

        /// <summary>
        /// This member has no [DataMember]. Because the class carries [DataContract],
        /// DataContractSerializer leaves it out of the payload, so its value is never sent to or
        /// received from a remote terminal. BinaryFormatter, through [Serializable], does still
        /// copy the private backing field.
        /// </summary>
        public string IsChoose
        {
            // This returns the backing field as is. After DataContractSerializer builds an
            // instance, it can be null, because that serializer does not run field initializers.
            get { return isChoose; }
            // No check is made, so any string, including null, is stored.
            set { isChoose = value; }
        }
        /// <summary>
        /// The "0" default only applies to instances created with new. Instances built by
        /// DataContractSerializer skip this initializer and start with null.
        /// </summary>
        private string isChoose = "0";

    }

    /// <summary>
    /// 对方桌餐厅菜式规格表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_spec
    {
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 规格名
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
        /// <summary>
        /// 标准售价1
        /// </summary>
        [DataMember]
        public decimal num_price1 { get; set; }
        /// <summary>
        /// 标准售价2
        /// </summary>
        [DataMember]
        public decimal num_price2 { get; set; }
        /// <summary>
        /// 标准售价3
        /// </summary>
        [DataMember]
        public decimal num_price3 { get; set; }
        /// <summary>
        /// 会员售价1
        /// </summary>
        [DataMember]
        public decimal num_m_price1 { get; set; }
        /// <summary>
        /// 会员售价2
        /// </summary>
        [DataMember]
        public decimal num_m_price2 { get; set; }
        /// <summary>
        /// 会员售价3
        /// </summary>
        [DataMember]
        public decimal num_m_price3 { get; set; }

    }

    /// <summary>
    /// selrofen_bt_dish_special
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_special
    {
        /// <summary>
        /// 流水ID
        /// </summary>
        [DataMember]
        public int int_flowId { get; set; }

        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }

        /// <summary>
        /// 规格组合
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }

        /// <summary>
        /// 标准售价1
        /// </summary>
        [DataMember]
        public decimal num_price1 { get; set; }

        /// <summary>
        /// 标准售价2
        /// </summary>
        [DataMember]
        public decimal num_price2 { get; set; }

        /// <summary>
        /// 标准售价3
        /// </summary>
        [DataMember]
        public decimal num_price3 { get; set; }

        /// <summary>
        /// 会员售价1
        /// </summary>
        [DataMember]
        public decimal num_m_price1 { get; set; }

        /// <summary>
        /// 会员售价2
        /// </summary>
        [DataMember]
        public decimal num_m_price2 { get; set; }

        /// <summary>
        /// 会员售价3
        /// </summary>
        [DataMember]
        public decimal num_m_price3 { get; set; }

        /// <summary>
        /// 入周期
        /// </summary>
        [DataMember]
        public string dt_begin { get; set; }

        /// <summary>
        /// 起入周期
        /// </summary>
        [DataMember]
        public string dt_end { get; set; }

        /// <summary>
        /// 入时点
        /// </summary>
        [DataMember]
        public string dt_starttime { get; set; }

        /// <summary>
        /// 起入时点
        /// </summary>
        [DataMember]
        public string dt_endtime { get; set; }

        /// <summary>
        /// 周
        /// </summary>
        [DataMember]
        public string weekDay { get; set; }

        /// <summary>
        /// 操作日期
        /// </summary>
        [DataMember]
        public string dt_operdate { get; set; }
    }

    /// <summary>
    /// selrofen_bt_dish_suit
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_suit
    {
        /// <summary>
        /// 流水ID
        /// </summary>
        [DataMember]
        public int int_flowId { get; set; }
        /// <summary>
        /// 套菜号
        /// </summary>
        [DataMember]
        public string ch_suitno { get; set; }
        /// <summary>
        /// 标识号系统自动生成
        /// </summary>
        [DataMember]
        public int int_suititem { get; set; }
        /// <summary>
        /// 菜式编号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }
        /// <summary>
        /// 菜式数量
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }
        /// <summary>
        /// 增价
        /// </summary>
        [DataMember]
        public decimal num_price_add { get; set; }
        /// <summary>
        /// 省略
        /// </summary>
        [DataMember]
        public string ch_default { get; set; }

    }

    /// <summary>
    /// selrofen_bt_dish_suititem
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_suititem
    {
        /// <summary>
        /// ch_suitno
        /// </summary>
        [DataMember]
        public string ch_suitno { get; set; }

        /// <summary>
        /// int_suititem
        /// </summary>
        [DataMember]
        public int int_suititem { get; set; }

        /// <summary>
        /// vch_suititemname
        /// </summary>
        [DataMember]
        public string vch_suititemname { get; set; }

    }

    /// <summary>
    /// 对方桌餐厅菜式类型表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_type
    {
        /// <summary>
        /// 系列编号
        /// </summary>
        [DataMember]
        public string ch_seriesno { get; set; }
        /// <summary>
        /// 类型编号
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        [DataMember]
        public string vch_typename { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅自助类型设置表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_type_self
    {
        /// <summary>
        /// 对方桌餐厅自助菜谱编号
        /// </summary>
        [DataMember]
        public string ch_menuno { get; set; }
        /// <summary>
        /// 对方桌餐厅自助菜谱名称
        /// </summary>
        [DataMember]
        public string vch_menuname { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅单位菜式计费表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_dish_unit
    {
        /// <summary>
        /// 计费单位编号
        /// </summary>
        [DataMember]
        public string ch_unitno { get; set; }
        /// <summary>
        /// 计费单位名称
        /// </summary>
        [DataMember]
        public string vch_unitname { get; set; }
        /// <summary>
        /// 计数类型,0-单位菜 1-计数菜
        /// </summary>
        [DataMember]
        public string ch_numtype { get; set; }
        /// <summary>
        /// 默认数量
        /// </summary>
        [DataMember]
        public decimal num_default { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅支付方式表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_paymode
    {
        /// <summary>
        /// 支付方式编号
        /// </summary>
        [DataMember]
        public string ch_paymodeno { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        [DataMember]
        public string vch_paymode { get; set; }
        /// <summary>
        /// 类型0-非现金 1-现金
        /// </summary>
        [DataMember]
        public string ch_type { get; set; }
        /// <summary>
        /// 汇率
        /// </summary>
        [DataMember]
        public decimal num_rate { get; set; }
        /// <summary>
        /// 账单快捷码
        /// </summary>
        [DataMember]
        public string ch_shortcut { get; set; }
        /// <summary>
        /// ctrl组合键设置
        /// </summary>
        [DataMember]
        public string ch_ctr { get; set; }
        /// <summary>
        /// ctrl组合键设置
        /// </summary>
        [DataMember]
        public string ch_ctrl { get; set; }
        /// <summary>
        /// 最大面额
        /// </summary>
        [DataMember]
        public decimal num_maxface { get; set; }
        /// <summary>
        /// 积分付款标志
        /// </summary>
        [DataMember]
        public string ch_pointflag { get; set; }
        /// <summary>
        /// 当面额小于账单金额时，是否查询账单
        /// </summary>
        [DataMember]
        public string ch_check { get; set; }
        /// <summary>
        /// 小票编号
        /// </summary>
        [DataMember]
        public string ch_ticketno { get; set; }
        /// <summary>
        /// 有效标志，0有效 1失效
        /// </summary>
        [DataMember]
        public string ch_validflag { get; set; }
        /// <summary>
        /// 是否是账单
        /// </summary>
        [DataMember]
        public string ch_bus { get; set; }
        /// <summary>
        /// 收银操作是否挂单
        /// </summary>
        [DataMember]
        public string ch_hang { get; set; }
        /// <summary>
        /// 支付方式为会员卡
        /// </summary>
        [DataMember]
        public string ch_member { get; set; }
        /// <summary>
        /// 收款人
        /// </summary>
        [DataMember]
        public string ch_payee { get; set; }
        /// <summary>
        /// 支付时不计入会员消费积分
        /// </summary>
        [DataMember]
        public string ch_free { get; set; }
        /// <summary>
        /// 支付时不进行出纳解款
        /// </summary>
        [DataMember]
        public string ch_receivedflag { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅方案表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_project
    {
        /// <summary>
        /// 方案编号
        /// </summary>
        [DataMember]
        public string ch_projectno { get; set; }
        /// <summary>
        /// 方案名称
        /// </summary>
        [DataMember]
        public string vch_projectname { get; set; }
        /// <summary>
        /// 是否计入菜式标志
        /// </summary>
        [DataMember]
        public string ch_dishflag { get; set; }
        /// <summary>
        /// 服务费折扣
        /// </summary>
        [DataMember]
        public int int_service_discount { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅方案明细表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_project_detail
    {
        /// <summary>
        /// 服务费折扣方案编号
        /// </summary>
        [DataMember]
        public string ch_projectno { get; set; }
        /// <summary>
        /// 类型编号
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        [DataMember]
        public string vch_typename { get; set; }
        /// <summary>
        /// 系列编号
        /// </summary>
        [DataMember]
        public string ch_seriesno { get; set; }
        /// <summary>
        /// 系列名称
        /// </summary>
        [DataMember]
        public string vch_seriesname { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public int int_discount { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅区域表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_table_area
    {
        /// <summary>
        /// 区域编号
        /// </summary>
        [DataMember]
        public string ch_areano { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        [DataMember]
        public string vch_areaname { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅台类型表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_bt_table_type
    {
        /// <summary>
        /// 类型编号
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        [DataMember]
        public string vch_typename { get; set; }
        /// <summary>
        /// 价格方式,0-标准售价 1-会员售价
        /// </summary>
        [DataMember]
        public string ch_pricekind { get; set; }
    }

    /// <summary>
    /// 对方桌方抬头信息表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_sys_company
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        [DataMember]
        public string vch_company { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        public string vch_address { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [DataMember]
        public string vch_tel { get; set; }
    }

    /// <summary>
    /// 对方桌餐厅操作员表
    /// </summary>
    [Serializable]
    [DataContract]
    public class selrofen_sys_operator
    {
        /// <summary>
        /// 操作员编号
        /// </summary>
        [DataMember]
        public string vch_operID { get; set; }
        /// <summary>
        /// 操作员姓名
        /// </summary>
        [DataMember]
        public string vch_operator { get; set; }
        /// <summary>
        /// 口令
        /// </summary>
        [DataMember]
        public string vch_password { get; set; }
    }
    #endregion
}
