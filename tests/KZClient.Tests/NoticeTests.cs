/*
 * Runs each notice job once through WorkOnce and compares what it posted, read back through
 * KZ.Sent, with rows in the POS database read through KZ.Sql. The checks rely on rows already in
 * the database, such as settled order KZ20260001 and the states in selrofen_kz_table.
 */
using System;
using System.Linq;
using JalviNo.Dinner.WCT3.KZClientService.Notice;
using Xunit;

namespace KZClient.Tests
{
    /// <summary>The notices BackWorker runs: each posts what the POS database holds.</summary>
    [Collection("KZ")]
    public class NoticeTests
    {
        /// <summary>
        /// Makes sure KZ's setup has run before any job calls WorkOnce.
        /// </summary>
        public NoticeTests() => KZ.Ready();

        [Fact]
        public void SettledOrderIsNoticedWithItsDishesAndMarkedSent()
        {
            // Besides posting the settled order with its dishes and cook items, the job must set
            // the order's row in selrofen_kz_order_notice to ch_state "1", which the last line
            // checks.
            OrderNotice.WorkOnce();
            var notice = KZ.Sent("kzPlatformOrder/orderManageCtrl/orderSettleNotice").Single(n => (string)n["fOrderNum"] == "KZ20260001");
            var body = notice["resultBody"];
            Assert.Equal(4300, (int)body["fOrderMoney"]);
            Assert.Equal(500, (int)body["fServiceFee"]);
            Assert.Equal("不要香菜", (string)body["fTableInfo"]["fBz"]);
            var dish = body["fOrderSubList"].Single(d => (string)d["fGoodsNum"] == "0000001");
            Assert.Equal("加辣", (string)dish["fCookList"].Single()["fCookName"]);
            Assert.Equal("1", KZ.Sql("SELECT ch_state FROM selrofen_kz_order_notice WHERE vch_fOrderNum = @p0", "KZ20260001"));
        }

        [Fact]
        public void SoldOutDishIsSentOnce()
        {
            KZ.Sql("INSERT INTO selrofen_u_dish_warn (ch_dishno, vch_spec, num_warn, dt_operdate, dt_end, ch_state) VALUES (@p0, '', 0, @p1, @p2, '1')",
                "0000002", DateTime.Today.AddHours(10), DateTime.Today.AddHours(22));
            // Two runs over the single warn row must produce only one sellClearGoodsSync post for
            // dish 0000002. Its start time comes from dt_operdate at 10:00, formatted as today's
            // yyyyMMdd followed by 100000.
            DishWarnNotice.WorkOnce();
            DishWarnNotice.WorkOnce();
            var sent = KZ.Sent("kzPlatformProduct/goodsInfo/sellClearGoodsSync").Where(d => (string)d["fGoodsNum"] == "0000002").ToList();
            Assert.Single(sent);
            Assert.Equal("2", (string)sent[0]["fisSell"]);
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "100000", (string)sent[0]["fStartDateTime"]);
        }

        [Fact]
        public void TodaysSalesAreSent()
        {
            DaySalesStatisticsNotice.WorkOnce();
            // Held posts build up over the run, so Last() takes the one this WorkOnce just added.
            var sales = KZ.Sent("kzPlatformShop/shopSaleCtrl/saleRealDataSync").Last();
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), (string)sales["fCreateTime"]);
            // The table count must match the rows with ch_state '0'. The total must be at least
            // 43, and the KZ share can be no more than the total.
            Assert.Equal(Convert.ToInt32(KZ.Sql("SELECT COUNT(*) FROM selrofen_kz_table WHERE ch_state = '0'")), (int)sales["fNowTableCount"]);
            Assert.True((decimal)sales["fMoney"] >= 43m && (decimal)sales["fKzMoney"] <= (decimal)sales["fMoney"]);
        }

        [Fact]
        public void DayTotalOfSettledBillsIsSent()
        {
            DaySumNotice.WorkOnce();
            var day = KZ.Sent("kzPlatformShop/shopSalesRecord/syncShopSalesRecordInfo4Add").Last();
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), (string)day["fDate"]);
            // The order count must match the rows with ch_state '1', and the date is formatted
            // yyyy-MM-dd here, unlike the yyyyMMdd used in the sales post.
            Assert.Equal(Convert.ToInt32(KZ.Sql("SELECT COUNT(*) FROM selrofen_kz_table WHERE ch_state = '1'")), (int)day["fOrderCount"]);
            Assert.True((decimal)day["fMoney"] >= 43m);
        }
    }
}
