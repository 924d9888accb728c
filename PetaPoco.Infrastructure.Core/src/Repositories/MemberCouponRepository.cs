/*
 * Lists a member's coupons in two groups, still valid and already expired, each as one page plus a
 * matching total. Every query unions two sources: whole-store tickets from t_m_member_ticket
 * joined to its master table, and item-specific coupons from t_m_member_dishfav_detail joined to
 * selrofen_bt_dishfav_master, both limited to the member and to ch_flag 'N'. Both halves project
 * the same columns (no, title, date, date_c, useDes, money, scopeInfo, isGeneral), so the union
 * lines up and maps onto MemberCoupon. Validity is judged on dates alone, compared as yyyy-mm-dd
 * strings. Unlike the balance repositories, these queries have no BranchType switch.
 */
using PetaPoco.Framework.Data.PetaPoco;
using System.Collections.Generic;
using System.Linq;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    #region Auto Generated Repositories

    #endregion
    
    #region Custom Repositories

    public class MemberCouponRepository : SingleRepository<MemberCoupon>
    {

        /// <summary>
        /// 获取未过期的优惠券
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public List<MemberCoupon> GetCouponLog(string MemberNo,int startIndex,int endIndex)
        {
            // Pages the valid coupons: ROW_NUMBER orders them by date_c ascending, so those ending
            // soonest come first, and the final WHERE keeps rows startIndex through endIndex
            // inclusive.
            Sql sql = Sql.Builder.Append("SELECT * FROM ( ");
            sql.Append("SELECT ROW_NUMBER() OVER ( ");
            sql.Append("order by date_c ");
            sql.Append(")AS Row, T.* ");
            sql.Append("from ( ");

            //数据源
            sql.Append("select a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            // date_c is a sort key that sums the day, hour and minute boundary counts until
            // dt_end; with the end exactly one day ahead it is 1440 + 1440 + 1440 = 4320, and it
            // turns negative once dt_end has passed.
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            // Whole-store tickets build useDes from 满, the threshold num_amt, 减, then the discount
            // num_ticket, and report num_ticket as money; scopeInfo and isGeneral are constant
            // text, with isGeneral being the string 'true' rather than a bit.
            sql.Append("'满'+ CONVERT(varchar(10),a.num_amt) + '减' + CONVERT(varchar(10),a.num_ticket) as useDes,a.num_ticket as money,'全场通用' as scopeInfo,'true' as isGeneral ");
            // Because of the left join, a ticket that lacks a master row is still listed, with a
            // null title.
            sql.Append("from t_m_member_ticket as a left join t_m_member_ticket_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno where a.vch_memberno = @0 AND ch_flag = 'N' ", MemberNo);
            // A coupon is valid when today's date falls between dt_begin and dt_end with both ends
            // included, so it is listed from the start of its first day through the end of its
            // last day.
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_begin, 120) <= CONVERT(VARCHAR(10), GETDATE(), 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_end, 120) >= CONVERT(VARCHAR(10), GETDATE(), 120)");
            sql.Append("UNION ALL");
            sql.Append("SELECT a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            // Item coupons build useDes from b.ch_type: types 0 and 1 show the coupon name, type 2
            // appends ,折让: followed by num_amount and 元, and any other type leaves useDes null.
            sql.Append("(CASE b.ch_type ");
            sql.Append("WHEN '0' THEN b.vch_ticketname ");
            sql.Append("WHEN '1' THEN b.vch_ticketname ");
            sql.Append("WHEN '2' THEN b.vch_ticketname + ',折让:' + CONVERT(VARCHAR(10),b.num_amount) + '元' ");
            sql.Append("END ) AS useDes,b.num_amount as money,'按指定商品使用' as scopeInfo,'false' as isGeneral ");
            // money and the CASE read from the master table, so an item coupon with no master row
            // comes back with null title, useDes and money.
            sql.Append("FROM t_m_member_dishfav_detail as a left join selrofen_bt_dishfav_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno ");
            sql.Append("where a.vch_memberno = @0 AND ch_flag = 'N' ", MemberNo);
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_begin, 120) <= CONVERT(VARCHAR(10), GETDATE(), 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_end, 120) >= CONVERT(VARCHAR(10), GETDATE(), 120) ");
            sql.Append(") T ");
            sql.Append(") TT ");
            sql.Append("WHERE TT.Row between " + startIndex + " and " + endIndex + " ");
            return this.Query(sql).ToList();
        }

        /// <summary>
        /// 获取未过期优惠券记录总数
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public string GetRecordCount(string MemberNo)
        {
            // Counts exactly the union that GetCouponLog pages through, with the same member,
            // ch_flag and date-window filters; the computed columns do not change the count.
            Sql sql = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");

            //数据源
            sql.Append("select a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            sql.Append("'满'+ CONVERT(varchar(10),a.num_amt) + '减' + CONVERT(varchar(10),a.num_ticket) as useDes,a.num_ticket as money,'全场通用' as scopeInfo,'true' as isGeneral ");
            sql.Append("from t_m_member_ticket as a left join t_m_member_ticket_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno where a.vch_memberno = @0 AND ch_flag = 'N' ", MemberNo);
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_begin, 120) <= CONVERT(VARCHAR(10), GETDATE(), 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_end, 120) >= CONVERT(VARCHAR(10), GETDATE(), 120)");
            sql.Append("UNION ALL");
            sql.Append("SELECT a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            sql.Append("(CASE b.ch_type ");
            sql.Append("WHEN '0' THEN b.vch_ticketname ");
            sql.Append("WHEN '1' THEN b.vch_ticketname ");
            sql.Append("WHEN '2' THEN b.vch_ticketname + ',折让:' + CONVERT(VARCHAR(10),b.num_amount) + '元' ");
            sql.Append("END ) AS useDes,b.num_amount as money,'按指定商品使用' as scopeInfo,'false' as isGeneral ");
            sql.Append("FROM t_m_member_dishfav_detail as a left join selrofen_bt_dishfav_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno ");
            sql.Append("where a.vch_memberno = @0 AND ch_flag = 'N' ", MemberNo);
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_begin, 120) <= CONVERT(VARCHAR(10), GETDATE(), 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), a.dt_end, 120) >= CONVERT(VARCHAR(10), GETDATE(), 120) ");
            sql.Append(") T ");
            return this.Scalar(sql);
        }

        /// <summary>
        /// 获取已过期的优惠券
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public List<MemberCoupon> GetCouponLog_Expired(string MemberNo, int startIndex, int endIndex)
        {
            // Expired coupons are ordered by date_c descending, so the most recently expired ones,
            // whose negative key is closest to zero, come first.
            Sql sql = Sql.Builder.Append("SELECT * FROM ( ");
            sql.Append("SELECT ROW_NUMBER() OVER ( ");
            sql.Append("order by date_c desc");
            sql.Append(")AS Row, T.* ");
            sql.Append("from ( ");

            //数据源
            sql.Append("select a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            sql.Append("'满'+ CONVERT(varchar(10),a.num_amt) + '减' + CONVERT(varchar(10),a.num_ticket) as useDes,a.num_ticket as money,'全场通用' as scopeInfo,'true' as isGeneral ");
            sql.Append("from t_m_member_ticket as a left join t_m_member_ticket_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno where a.vch_memberno = @0 AND ch_flag = 'N' ", MemberNo);
            // A coupon is expired when today's yyyy-mm-dd string is strictly after the string for
            // dt_end, so a coupon that ends today still counts as valid; coupons whose begin day
            // is still ahead appear in neither list.
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_begin, 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120) ");
            sql.Append("UNION ALL");
            sql.Append("SELECT a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            sql.Append("(CASE b.ch_type ");
            sql.Append("WHEN '0' THEN b.vch_ticketname ");
            sql.Append("WHEN '1' THEN b.vch_ticketname ");
            sql.Append("WHEN '2' THEN b.vch_ticketname + ',折让:' + CONVERT(VARCHAR(10),b.num_amount) + '元' ");
            sql.Append("END ) AS useDes,b.num_amount as money,'按指定商品使用' as scopeInfo,'false' as isGeneral ");
            sql.Append("FROM t_m_member_dishfav_detail as a left join selrofen_bt_dishfav_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno ");
            sql.Append("where a.vch_memberno = @0 AND ch_flag = 'N' ", MemberNo);
            // Item coupons use the same end-date test as the whole-store half.
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120) ");
            sql.Append(") T ");
            sql.Append(") TT ");
            // Keeps rows startIndex through endIndex of the descending order, both ends included.
            sql.Append("WHERE TT.Row between " + startIndex + " and " + endIndex + " ");
            return this.Query(sql).ToList();
        }

        /// <summary>
        /// 获取已过期优惠券记录总数
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public string GetRecordCount_Expired(string MemberNo)
        {
            // Counts the expired union with the filters of GetCouponLog_Expired, except that the
            // whole-store half here tests dt_end alone; keep the two in step when changing either
            // one.
            Sql sql = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");

            //数据源
            sql.Append("select a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            sql.Append("'满'+ CONVERT(varchar(10),a.num_amt) + '减' + CONVERT(varchar(10),a.num_ticket) as useDes,a.num_ticket as money,'全场通用' as scopeInfo,'true' as isGeneral ");
            sql.Append("from t_m_member_ticket as a left join t_m_member_ticket_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno where a.vch_memberno = @0 AND ch_flag = 'N' ",MemberNo);
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120)");
            sql.Append("UNION ALL");
            sql.Append("SELECT a.ch_ticketno as no,b.vch_ticketname as title,CONVERT(VARCHAR(10), a.dt_begin, 102)+'~' + CONVERT(VARCHAR(10), a.dt_end, 120) as date, ");
            sql.Append("CONVERT(INT,DATEDIFF(Day, getdate(), a.dt_end)*24*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Hour,getdate(), a.dt_end)*60)+ ");
            sql.Append("CONVERT(INT,DATEDIFF(Minute, getdate(), a.dt_end)) as date_c, ");
            sql.Append("(CASE b.ch_type ");
            sql.Append("WHEN '0' THEN b.vch_ticketname ");
            sql.Append("WHEN '1' THEN b.vch_ticketname ");
            sql.Append("WHEN '2' THEN b.vch_ticketname + ',折让:' + CONVERT(VARCHAR(10),b.num_amount) + '元' ");
            sql.Append("END ) AS useDes,b.num_amount as money,'按指定商品使用' as scopeInfo,'false' as isGeneral ");
            sql.Append("FROM t_m_member_dishfav_detail as a left join selrofen_bt_dishfav_master as b ");
            sql.Append("on a.ch_ticketno = b.ch_ticketno ");
            sql.Append("where a.vch_memberno = @0 AND ch_flag = 'N' ",MemberNo);
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120) ");
            sql.Append("AND CONVERT(VARCHAR(10), GETDATE(), 120) > CONVERT(VARCHAR(10), a.dt_end, 120) ");
            sql.Append(") T ");
            return this.Scalar(sql);
        }
    }

    #endregion

}
