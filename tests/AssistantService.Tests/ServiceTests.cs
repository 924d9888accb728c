/*
 * Calls the Assistant service classes directly against the shared SQL Server database. Each test
 * inserts the rows it needs with Scalar, calls one service method, and checks both the reply and
 * the tables it wrote. Replies come in two shapes. Some are JSON strings checked for "Code":0 or
 * "Code":1. Others are ReturnModel frames: the first byte is a status and later frames hold text
 * or fixed-width binary records.
 */
using Assistant.Kernel;
using Assistant.Model;
using Assistant.Model.CommBusinessModel;
using Assistant.Service.Business;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the connection string is set before every
    /// test, not once.
    /// </summary>
    public ServiceTests()
    {
        SqlEnvironment.ConnectionString = SqlServerFixture.ConnectionString;
    }

    /// <summary>
    /// A fresh connection per statement; inserts and updates return null, queries the first column
    /// of the first row.
    /// </summary>
    static object Scalar(string sql)
    {
        using (var c = new SqlConnection(SqlServerFixture.ConnectionString))
        {
            c.Open();
            return new SqlCommand(sql, c).ExecuteScalar();
        }
    }

    /// <summary>Frame 0 is the status byte (0 success); frame 1 the message, or the caller's record.</summary>
    static string Text(ReturnModel r, int frame = 1) => Encoding.Default.GetString(r.Datas[frame].Data).TrimEnd('\0');

    /// <summary>
    /// One online-paid checkout line: bill billno on table A02, pay mode "4", amount pay, and
    /// voucher wx-4200001. The operate time is the current time as yyyy-MM-dd HH:mm:ss.
    /// </summary>
    static Request<OrderSettleAccountsRequest> Settle(string billno, decimal pay) => new Request<OrderSettleAccountsRequest>
    {
        Data = new OrderSettleAccountsRequest { lstData = new List<base_wxsf_checkout_tmp_detail> { new base_wxsf_checkout_tmp_detail {
            ch_branchno = "001", ch_billno = billno, ch_tableno = "A02", ch_paymodeno = "4", num_pay = pay,
            dt_operdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), online_payno = "wx-4200001", vch_memberno = "" } } }
    };

    [Fact]
    public void SettleAccounts_settles_an_online_paid_bill()
    {
        Scalar("insert into selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost) values ('S0001', 'A02', 50)");
        // Bill S0001 costs 50 and 50 is paid, so the bill is settled in full.
        string json = new CheckoutService().SettleAccounts(Settle("S0001", 50m));
        Assert.Contains("\"Code\":0", json);
        // The pay number is the bill number prefixed with P; Trim allows for a padded column
        // value.
        Assert.Equal("PS0001", Scalar("select ch_payno from selrofen_u_tmp_table where ch_billno = 'S0001'").ToString().Trim());
        // The online payment number is kept as the checkout line's voucher number.
        Assert.Equal("wx-4200001", Scalar("select vch_voucherno from selrofen_u_checkout_detail where ch_billno = 'S0001'"));
    }

    [Fact]
    public void SettleAccounts_of_an_unknown_bill_fails_and_keeps_nothing()
    {
        // No bill row exists for NOSUCH, so the reply is an error that names it.
        string json = new CheckoutService().SettleAccounts(Settle("NOSUCH", 10m));
        Assert.Contains("\"Code\":1", json);
        Assert.Contains("NOSUCH", json);
        // The temporary checkout line must not be left behind after the refusal.
        Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from wxsf_checkout_tmp_detail where ch_billno = 'NOSUCH'")));
    }

    [Fact]
    public void GetPayAmount_sends_the_amount_due_in_cents_in_a_four_byte_frame()
    {
        Scalar("insert into selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost) values ('G0001', 'C02', 83.65)");
        var r = new CheckoutService().GetPayAmount(new CheckOutAmountModel { TableNo = "C02", DiscountsType = "", OperId = "0001" });
        // 83.65 × 100 = 8365 cents, sent as a four-byte integer that BitConverter reads back in
        // the machine's byte order.
        Assert.Equal(4, r.Datas[1].Length);
        Assert.Equal(8365, BitConverter.ToInt32(r.Datas[1].Data, 0));
    }

    [Fact]
    public void Discount_of_the_whole_bill_sets_the_table_cost()
    {
        Scalar("update selrofen_bt_table set ch_billno = 'D0001' where ch_tableno = 'B01'");
        Scalar("insert into selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost) values ('D0001', 'B01', 88)");
        Scalar("insert into selrofen_u_master (ch_billno) values ('D0001')");
        // The dishes come to 2 × 38 + 1 × 12 = 88, the table cost inserted above.
        Scalar("insert into selrofen_u_tmp_orderdish (ch_billno, ch_tableno, ch_dishno, num_num, num_price, num_price_org) values " +
               "('D0001', 'B01', '0000001', 2, 38, 38), ('D0001', 'B01', '0000003', 1, 12, 12)");
        // DiscountType 0 with ratio "90" discounts the whole bill: 88 × 0.90 = 79.2. The master
        // row's discount text records the ratio.
        var r = new DiscountService().Discount(new DiscountManageInfo { TableNo = "B01", OperId = "0000", DiscountType = 0, DiscountRatio = "90" });
        Assert.Equal(0, r.Datas[0].Data[0]);
        Assert.Equal(79.2m, Convert.ToDecimal(Scalar("select num_cost from selrofen_u_tmp_table where ch_billno = 'D0001'")));
        Assert.Equal("全单90折", Scalar("select vch_disproject from selrofen_u_master where ch_billno = 'D0001'"));
    }

    [Fact]
    public void DishWarn_added_shows_in_the_sold_out_list()
    {
        var service = new DishWarnService();
        // The warning runs from an hour ago to a day ahead, so it is in force when queried.
        string json = service.Add(new Request<DishWarnAdd> { DeviceId = "pos1", Data = new DishWarnAdd {
            ch_dishno = "0000002", vch_spec = "", num_warn = 10, num_warn_inform = 2, operID = "0101",
            dt_operdate = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"), dt_end = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") } });
        Assert.Contains("\"Code\":0", json);
        // Single fails if the dish is missing or listed twice; Trim allows for a padded dish
        // number.
        var item = service.QueryDishWarn().Data.Single(d => d.ch_dishno.Trim() == "0000002");
        Assert.Equal(10m, item.num_warn);
    }

    [Fact]
    public void DownLoad_of_the_dish_series_packs_one_record_a_series()
    {
        Scalar("insert into selrofen_bt_dish_series values ('01', '热菜'), ('02', '主食')");
        var r = new DownLoadService().GetDishSeries();
        // Frame 0 is the status and each of the two series gets its own frame, three in all.
        Assert.Equal(3, r.Datas.Count);
        // Each series record is 16 bytes, and the second series inserted lands in frame 2.
        Assert.Equal(16, r.Datas[2].Length);
        Assert.StartsWith("02", Text(r, 2));
    }

    [Fact]
    public void DownLoad_of_the_special_prices_sends_the_offer_days()
    {
        var r = new DownLoadService().GetSpecialInfo();
        // The offer days are read as two 10-character fields at byte offsets 26 and 36 of the
        // first record.
        Assert.Equal("2026010100", Encoding.Default.GetString(r.Datas[1].Data, 26, 10));
        Assert.Equal("2099123123", Encoding.Default.GetString(r.Datas[1].Data, 36, 10));
    }

    [Fact]
    public void MemberQuery_finds_a_member_or_says_none()
    {
        // Type 07 carries 90, which the reply shows as 9.0 in "整单9.0折": 90 / 10 = 9.0.
        Scalar("insert into t_m_member_type values ('07', '金卡', '2', 90, '', '1')");
        Scalar("insert into t_m_member (vch_memberno, vch_member, ch_typeno, vch_handtel) values ('M7001', '张三', '07', '13900000001')");
        var service = new MemberService();
        // The member is found by phone number as well as by member number.
        var found = service.MemberQuery(new MemberManageInfo { MemberNo = "13900000001" });
        Assert.Equal(0, found.Datas[0].Data[0]);
        Assert.Contains("会员名称:张三", Text(found));
        Assert.Contains("整单9.0折", Text(found));
        var none = service.MemberQuery(new MemberManageInfo { MemberNo = "nobody" });
        Assert.Equal(1, none.Datas[0].Data[0]);
        Assert.Equal("找不到对应的会员信息", Text(none));
        // part of one member's number finds that member; no number, or a part of several, finds no one
        Assert.Contains("会员名称:张三", Text(service.MemberQuery(new MemberManageInfo { MemberNo = "M700" })));
        Assert.Equal(1, service.MemberQuery(new MemberManageInfo { MemberNo = "" }).Datas[0].Data[0]);
        Assert.Equal(1, service.MemberQuery(new MemberManageInfo { MemberNo = "1370000000" }).Datas[0].Data[0]);
    }

    [Fact]
    public void Login_takes_the_right_password_only()
    {
        Scalar("insert into selrofen_sys_operator (vch_operID, vch_operator, vch_password) values ('0101', 'Li', '123')");
        var service = new OperatorService();
        var ok = service.Login(new OperatorModel { OperId = "0101", Password = "123", MachineNo = "P7", FactoryNo = "F1" });
        Assert.Equal(0, ok.Datas[0].Data[0]);
        // The operator's name fills the first 8 bytes of frame 1, padded with NUL characters.
        Assert.Equal("Li", Encoding.Default.GetString(ok.Datas[1].Data, 0, 8).TrimEnd('\0'));
        // A good login records the operator as writer for machine P7.
        Assert.Equal("0101", Scalar("select writer from selrofen_sys_plane where plane = 'P7'"));
        var wrong = service.Login(new OperatorModel { OperId = "0101", Password = "124", MachineNo = "P7" });
        Assert.Equal("操作员或密码有误请重新输入!", Text(wrong));
    }

    [Fact]
    public void ChangePassword_needs_the_old_one()
    {
        Scalar("insert into selrofen_sys_operator (vch_operID, vch_operator, vch_password) values ('0102', 'Wang', '111')");
        var service = new OperatorService();
        // A wrong old password leaves the stored one unchanged, so the next call still needs
        // "111".
        Assert.Equal("原密码不正确！", Text(service.ChangePassword(new OperChangePasswordModel { OperId = "0102", OldPassword = "000", NewPassword = "222" })));
        Assert.Equal("修改成功！", Text(service.ChangePassword(new OperChangePasswordModel { OperId = "0102", OldPassword = "111", NewPassword = "222" })));
        Assert.Equal("222", Scalar("select vch_password from selrofen_sys_operator where vch_operID = '0102'"));
    }

    [Fact]
    public void PayByBarCode_of_a_pay_code_order_answers_unpaid_and_leaves_the_bill_open()
    {
        Scalar("insert into selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost) values ('Q0001', 'C01', 66)");
        var service = new PayService();
        var code = service.GetPayUrl(new DCBPayURLModel { TableNo = "C01", OperId = "0001", DiscountsType = "", PayType = "0" });
        // GetPayUrl's frame 1 carries the order number as 20 bytes from offset 4.
        string orderno = Encoding.Default.GetString(code.Datas[1].Data, 4, 20).TrimEnd('\0');
        // The order was made for a pay code, so a bar code payment against it is answered as
        // unpaid.
        var paid = service.PayByBarCode(new DCBPayModel { orderno = orderno, autono = "134567890123456789", operid = "0001" });
        Assert.Equal(1, paid.Datas[0].Data[0]);
        Assert.Equal("交易发生异常：未支付", Text(paid));
        // The bill keeps a NULL pay number, so it stays open.
        Assert.Equal(DBNull.Value, Scalar("select ch_payno from selrofen_u_tmp_table where ch_billno = 'Q0001'"));
    }

    /// <summary>
    /// Two lines. The first is two of dish 0000001 at 38, with a two-portion memo at 3 each. The
    /// second is one of dish 0000002 at price 0, original price 2.
    /// </summary>
    static Request<OrderDishWriteRequest> Order(string orderno, string tableno) => new Request<OrderDishWriteRequest>
    {
        DeviceId = "xcx", Data = new OrderDishWriteRequest
        {
            master = new base_t_order_dish { orderno = orderno, tableno = tableno, branchno = "001", payflag = "0", personnum = 2, total_cost = 79 },
            lstData = new List<base_t_order_detail>
            {
                new base_t_order_detail { orderno = orderno, itemno = "0000001", ordernum = 2, saleprice = 38, saleprice_org = 38, sortno = 1,
                    zf = new List<base_zf_list> { new base_zf_list { ch_memono = "01", vch_memo = "加辣", num_num = 2, num_price = 3 } } },
                new base_t_order_detail { orderno = orderno, itemno = "0000002", ordernum = 1, saleprice = 0, saleprice_org = 2, sortno = 2 }
            }
        }
    };

    [Fact]
    public void Write_is_refused_at_the_dongle_or_for_an_unknown_table_and_keeps_nothing()
    {
        // each line's check text comes from the dongle library, which refuses here
        Assert.ThrowsAny<TypeLoadException>(() => new OrderService().Write(Order("X0001", "A01")));
        // The failed write leaves no order row behind.
        Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from wxsf_order_dish_mid where orderno = 'X0001'")));
        var unknown = Order("X0002", "Z99");
        // With no lines the write never reaches the per-line dongle check, so the refusal comes
        // from the unknown table Z99.
        unknown.Data.lstData.Clear();
        string refused = new OrderService().Write(unknown);
        Assert.Contains("\"Code\":1", refused);
        Assert.Contains("Z99", refused);
        Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from wxsf_order_dish_mid where orderno = 'X0002'")));
    }
}
