using System.Collections.Generic;
using Assistant.ScanOrder.Models;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// The gifts members redeem with points (POS table t_m_gift), for the cloud's gift page.
    /// </summary>
    public class GiftGoods
    {
        public string Query<T>(T req) where T : Request<GiftGoodsQueryRequest>
        {
            var rsp = new Response<GiftGoodsQueryResponse>();
            List<base_t_m_gift> rows = Member.Query<base_t_m_gift>(Member.Con(req, null), "pr_wxsf_gift_query", new { expt_gift_no_array = req.Data.expt_gift_no_array ?? "" });
            rsp.Data = new GiftGoodsQueryResponse { lstData = rows };
            return Member.Json(Member.Found(rsp, rows.Count));
        }
    }
}
