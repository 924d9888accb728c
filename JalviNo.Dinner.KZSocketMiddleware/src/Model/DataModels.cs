// Data the KZ services and the POS bills pass between them.
namespace JalviNo.Dinner.KZSocketMiddleware.Model
{
    /// <summary>Result of a service call: State, a message, and the data.</summary>
    public class APIResult
    {
        public bool State { get; set; }
        public string Msg { get; set; }
        public object Data { get; set; }
    }

    /// <summary>A member signed in through the API (no fields are read).</summary>
    public class EvmetorMember
    {
    }

    /// <summary>A fixed charge (tea/water fee) of the POS (pr_wct_m_get_teafee_list_kz).</summary>
    public class WaterFeeModel
    {
        public string ch_feeno { get; set; }
        public string vch_feename { get; set; }
        public decimal num_price { get; set; }
    }

    /// <summary>A business time (pr_wct_m_get_bustype_kz).</summary>
    public class BusTypeModel
    {
        public string ch_bustype { get; set; }
        public string vch_name { get; set; }
        public string dt_begin { get; set; }
    }

    /// <summary>A dish line of a bill with its bill head (ch_type "2" rows are dishes; issuccess "N" carries ret_message).</summary>
    public class ReturnOrderDetailInfo
    {
        public string issuccess { get; set; }
        public string ret_message { get; set; }
        public string ch_type { get; set; }
        public string branchno { get; set; }
        public string ch_billno { get; set; }
        public string ch_tableno { get; set; }
        public string ch_tablename { get; set; }
        public int int_person { get; set; }
        public string kd_date { get; set; }
        public string vch_billmemo { get; set; }
        public string kzorderno { get; set; }
        public string fExtOrderNum { get; set; }
        public decimal fServiceFee { get; set; }
        public int int_id { get; set; }
        public int int_flowid { get; set; }
        public string kz_flowid { get; set; }
        public string ch_dishno { get; set; }
        public string ch_dishname { get; set; }
        public string vch_spec { get; set; }
        public string ch_typeno { get; set; }
        public string vch_typename { get; set; }
        public decimal num_num { get; set; }
        public decimal num_price2 { get; set; }
        public decimal num_price_org { get; set; }
        public decimal num_price_add { get; set; }
        public decimal num_price_add_tmp { get; set; }
        public decimal num_amt { get; set; }
        public string ch_presentflag { get; set; }
        public decimal fTicketSplitMoney { get; set; }
        public decimal fTicketSplitMoneyOfPos { get; set; }
        public string fIsOnlineCanMofifyPrice { get; set; }
        public string fIsOnlineModifyPrice { get; set; }
        public string fLineSuitFlag { get; set; }
    }

    /// <summary>A cooking note of a dish line (int_id).</summary>
    public class ReturnOrderMemo
    {
        public string ch_billno { get; set; }
        public string ch_tableno { get; set; }
        public int int_id { get; set; }
        public string memo_no { get; set; }
        public string memo_name { get; set; }
        public decimal memo_num { get; set; }
        public decimal memo_price { get; set; }
    }

    /// <summary>A dish ordered online, as written to the POS's order table.</summary>
    public class selrofen_u_tmp_orderdish
    {
        public int id { get; set; }
        public string billno { get; set; }
        public string tableno { get; set; }
        public string dishno { get; set; }
        public string spec { get; set; }
        public decimal num { get; set; }
        public decimal price { get; set; }
        public decimal price_org { get; set; }
        public decimal amt_change { get; set; }
        public decimal amt_add { get; set; }
        public string change_dish { get; set; }
        public string suitflag { get; set; }
        public string suitno { get; set; }
        public string special { get; set; }
        public string seatflag { get; set; }
        public string dishflag { get; set; }
        public string weigh { get; set; }
        public string presentflag { get; set; }
        public System.DateTime operdate { get; set; }
        public int discount { get; set; }
        public string kz_flowid { get; set; }
        public decimal fTicketSplitMoney { get; set; }
        public decimal fTicketSplitMoneyOfPos { get; set; }
    }

    /// <summary>A cooking note of an online dish, as written to the POS's memo table.</summary>
    public class selrofen_u_orderdish_memo
    {
        public int id { get; set; }
        public string billno { get; set; }
        public string tableno { get; set; }
        public string type { get; set; }
        public int int_pm_id { get; set; }
        public string no { get; set; }
        public string print_memo { get; set; }
        public decimal num { get; set; }
        public decimal price { get; set; }
        public string qtyflag { get; set; }
        public string hand { get; set; }
        public string weigh { get; set; }
    }

    /// <summary>One payment of a checkout.</summary>
    public class PayMethodInfo
    {
        public string PayNum { get; set; }
        public string PaySubNum { get; set; }
        public decimal Fee { get; set; }
        public string PayState { get; set; }
        public string PayType { get; set; }
        public string PayTime { get; set; }
        public string CardCode { get; set; }
        public string DarkCode { get; set; }
        public string fRemark { get; set; }
    }

    /// <summary>A pending order notice of the POS (a bill settled or changed).</summary>
    public class KZOrderNoticeInfo
    {
        public int int_flowID { get; set; }
        public string vch_fOrderNum { get; set; }
        public string vch_fTableCode { get; set; }
        public string vch_fOrderState { get; set; }
        public string vch_billno { get; set; }
        public string vch_payno { get; set; }
    }

    /// <summary>Sales figures of one period of the day.</summary>
    public class SalesStatistics
    {
        public decimal OriMoney { get; set; }
        public decimal Amount { get; set; }
        public decimal KzMoney { get; set; }
        public int OrderCount { get; set; }
        public decimal TableRate { get; set; }
        public int Attendance { get; set; }
        public decimal PerPrice { get; set; }
        public decimal AvePrice { get; set; }
        public int ToDayTableCount { get; set; }
        public int NowTableCount { get; set; }
        public decimal fToDayConsumeAmount { get; set; }
        public string fDateType { get; set; }
        public string fStartTime { get; set; }
        public string fEndTime { get; set; }
    }

    /// <summary>The state of a table's bill.</summary>
    public class TableOrderState
    {
        public string tableno { get; set; }
        public string billno { get; set; }
        public string payno { get; set; }
        public string ch_state { get; set; }
    }
}
