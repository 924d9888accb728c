/*
 * Binds one order-detail record's fields as input parameters onto a command the caller supplies,
 * and hands the same command back. Null strings are sent as empty strings. Two optional parameters
 * are added only when the caller's list of procedure parameter names includes them. The
 * evmetor_prod_type argument is only logged here.
 */
using System;
using Assistant.Model.CommBusinessModel;
using System.Data;
using Assistant.Kernel;
using System.Data.Common;
using Assistant.Service.DataHelper;
using System.Collections.Generic;
using System.Text;
using Assistant.Model;

namespace Assistant.Service.Business
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class OrderTakeoutService
    {
        /// <summary>
        /// 同步一条订单详情
        /// </summary>
        public static DbCommand ToOrderDetail(DbCommand cmd2,
            DbUtility db, base_t_order_detail det, string conStr,
            string evmetor_prod_type,
            string db_name,
            List<string> procNewParam)
        {
            // Null strings become empty strings so that every string parameter gets a value; this
            // pattern repeats for each text field below.
            db.AddInParameter(cmd2, "@shopid", DbType.String, det.shopid == null ? "" : det.shopid);
            db.AddInParameter(cmd2, "@openid", DbType.String, det.openid == null ? "" : det.openid);
            db.AddInParameter(cmd2, "@orderno", DbType.String, det.orderno == null ? "" : det.orderno);
            db.AddInParameter(cmd2, "@itemno", DbType.String, det.itemno == null ? "" : det.itemno);
            db.AddInParameter(cmd2, "@item_name", DbType.String, det.item_name == null ? "" : det.item_name);
            // Numeric fields are passed through as they are.
            db.AddInParameter(cmd2, "@ordernum", DbType.Decimal, det.ordernum);
            db.AddInParameter(cmd2, "@item_unit", DbType.String, det.item_unit == null ? "" : det.item_unit);
            db.AddInParameter(cmd2, "@item_spec", DbType.String, det.item_spec == null ? "" : det.item_spec);
            db.AddInParameter(cmd2, "@saleprice", DbType.Decimal, det.saleprice);
            db.AddInParameter(cmd2, "@saleprice_org", DbType.Decimal, det.saleprice_org);
            db.AddInParameter(cmd2, "@type", DbType.String, det.type == null ? "" : det.type);
            db.AddInParameter(cmd2, "@add_suit", DbType.Decimal, det.add_suit);
            db.AddInParameter(cmd2, "@suitflag", DbType.String, det.suitflag == null ? "" : det.suitflag);
            db.AddInParameter(cmd2, "@suitno", DbType.String, det.suitno == null ? "" : det.suitno);
            db.AddInParameter(cmd2, "@special", DbType.String, det.special == null ? "" : det.special);
            // operdate goes through SIString.TryDateTime with DateTime.Now as the second argument.
            db.AddInParameter(cmd2, "@operdate", DbType.DateTime, SIString.TryDateTime(det.operdate,DateTime.Now));
            db.AddInParameter(cmd2, "@sortno", DbType.Int32, det.sortno);
            db.AddInParameter(cmd2, "@old_orderno", DbType.String, det.old_orderno == null ? "" : det.old_orderno);

            Logger.XCXLog("ToOrderDetail 产品类型:"+evmetor_prod_type);
            // Checking procNewParam means a procedure that lacks @vch_chktext is never sent that
            // parameter.
            if(procNewParam.Contains("@vch_chktext"))
            {
                // The StringBuilder is created with capacity size, and the same size is passed to
                // of_cyorderstr along with the buffer, which the call fills.
                int size = 256;
                StringBuilder key = new StringBuilder(size);
                Logger.XCXLog("ToOrderDetail vch_chktext 准备加密");
                // Its inputs are the item number, operdate formatted as yyyyMMddHHmmss (for
                // example 20240102030405), and db_name.
                IssO2O.of_cyorderstr(1, det.itemno, SIString.TryDateTime(det.operdate, DateTime.Now).ToString("yyyyMMddHHmmss"), db_name, key, size);
                var strkey = key.ToString();
                Logger.XCXLog("ToOrderDetail vch_chktext 加密完成："+strkey);
                db.AddInParameter(cmd2, "@vch_chktext", DbType.String, strkey);
            }

            // This is added only when listed, and a null memo is sent as an empty string.
            if (procNewParam.Contains("@vch_dish_memo"))
            {
                var s = det.vch_dish_memo ?? "";
                Logger.XCXLog("ToOrderDetail 命令添加参数 @vch_dish_memo :" + s);
                db.AddInParameter(cmd2, "@vch_dish_memo", DbType.String, s);    
            }
            

            return cmd2;
        }
    }
}
