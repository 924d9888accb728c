/*
 * Static layer over a single shared ConfigDal that stores shop configuration rows such as product
 * type, mode, auth code and database address. Most methods forward straight to the data layer.
 * SelectCfg re-queries a multi-store "issplazav5" shop by branch or card.
 * UpdateAllRegInfoForSingleChain builds a model from a user's first config row and passes it to
 * the data layer. DbUsedByOther normalizes local database addresses before the occupancy count.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.BLL;
using System.Data;

namespace Assistant.ScanOrderHelper.BLL
{
    //配置服务接口实现
    public class ConfigBll
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by every call in the process.
        /// </summary>
        private static ConfigDal _liteDal = new ConfigDal();
        /// <summary>
        /// 创建cfg数据表，如果没有创建的话
        /// </summary>
        public static void CreateCfgDb()
        {
            _liteDal.CreateCfgDb();
        }

        /// <summary>
        /// 插入所有字段，忽略logstr
        /// </summary>
        /// <param name="m"></param>
        public static void InsertCfg(Assistant.ScanOrder.Models.wxsfcfg m)
        {
            _liteDal.InsertCfg(m);
        }

        /// <summary>
        /// 根据不同的产品类型查询
        /// </summary>
        /// <param name="shop_id"></param>
        /// <returns></returns>
        public static DataTable SelectCfg(string shop_id, string authCode, string card_id = null, string branch_no = null)
        {
            // Only the first row's evmetor_prod_type and prod_mode decide whether to narrow; a
            // DBNull in either reads as null through as and keeps the first result.
            DataTable dt = _liteDal.SelectCfg(shop_id, authCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                string productType = row["evmetor_prod_type"] as string;
                string prod_mode = row["prod_mode"] as string;
                //是五代并且是多门店版
                if (productType == "issplazav5" && prod_mode == "1")
                {
                    // branch_no takes precedence over card_id, and with neither given the table
                    // from the first query is returned. Example: "issplazav5", prod_mode "1" and
                    // branch_no "005" rerun the query filtered by branch only.
                    if (!string.IsNullOrWhiteSpace(branch_no))
                    {
                        dt = _liteDal.SelectCfg(shop_id, authCode, productType, prod_mode, null, branch_no);
                    }
                    else if (!string.IsNullOrWhiteSpace(card_id))
                    {
                        dt = _liteDal.SelectCfg(shop_id, authCode, productType, prod_mode, card_id, null);
                    }
                }
            }
            return dt;
        }



        /// <summary>
        /// 通过 shop_user_id,authCode 返回多条
        /// </summary>
        /// <param name="shop_user_id"></param>
        /// <returns></returns>
        public static DataTable SelectByUserId(string shop_user_id, string authCode)
        {
            return _liteDal.SelectByUserId(shop_user_id, authCode);
        }

        /// <summary>
        /// 按档口号查询：档口号即分店号
        /// </summary>
        public static DataTable SelectCfg(string shop_id, string authCode, string booth_no)
        {
            // booth_no is passed as branch_no, so it follows the same multi-store narrowing rule.
            return SelectCfg(shop_id, authCode, null, booth_no);
        }

        public static DataTable SelectCfg()
        {
            return _liteDal.SelectCfg();
        }

        /// <summary>
        /// 通过门店id删除
        /// </summary>
        /// <param name="shop_id"></param> 
        /// <returns></returns>
        public static int DelCfg(string shop_id)
        {
            return _liteDal.DelCfg(shop_id);
        }
        /// <summary>
        /// 通过guid删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DelById(string id)
        {
            return _liteDal.DelById(id);
        }

        /// <summary>
        /// 更新所有字段，忽略logstr
        /// </summary>
        /// <param name="m"></param>
        public static void UpdateCfg(Assistant.ScanOrder.Models.wxsfcfg m)
        {
            _liteDal.UpdateCfg(m);
        } 
        public static void UpdateCfgAuthCode(Assistant.ScanOrder.Models.wxsfcfg m)
        {
            _liteDal.UpdateCfgAuthCode(m);
        }

        /// <summary>
        /// 单连锁版本，不同的门店，注册信息完全相同（场所用户连锁）
        /// </summary>
        /// <param name="shop_user_id"></param>
        public static void UpdateAllRegInfoForSingleChain(string shop_user_id, string authCode, string evmetor_prod_type)
        {
            // The first row supplies the shared registration fields; active and prod_mode are
            // forced to "1", and fields not set below keep the model's defaults.
            DataTable dt = _liteDal.SelectByUserId(shop_user_id, authCode);
            if (dt == null || dt.Rows.Count == 0)
            { throw new System.Exception("UpdateAllRegInfoForSingleChain - 此用户没有配置:" + shop_user_id + "." + System.Environment.MachineName + "." + authCode + "." + evmetor_prod_type); }
            DataRow row1 = dt.Rows[0];
            Assistant.ScanOrder.Models.wxsfcfg m = new Assistant.ScanOrder.Models.wxsfcfg()
            {
                active = "1",
                auth_code = row1["auth_code"].ToString(),
                modn = row1["modn"].ToString(),
                prod_mode = "1",
                pub_key = row1["pub_key"].ToString(),
                shop_id = row1["shop_id"].ToString(),
                evmetor_prod_type = evmetor_prod_type,
            };
            // ToString on a DBNull cell gives an empty string, so a missing auth_code or shop_id
            // is caught by these checks before the update runs.
            if (string.IsNullOrWhiteSpace(m.auth_code))
            { throw new System.Exception("UpdateAllRegInfoForSingleChain - auth_code为空:" + shop_user_id + "." + authCode + "." + evmetor_prod_type); }

            if (string.IsNullOrWhiteSpace(m.shop_id))
            { throw new System.Exception("UpdateAllRegInfoForSingleChain - shop_id为空:" + shop_user_id + "." + authCode + "." + evmetor_prod_type); }

            _liteDal.UpdateAllRegInfoForSingleChain(m);
        }
        /// <summary>
        /// 检测数据库ip,数据库名是否已经被占用
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static bool DbUsedByOther(Assistant.ScanOrder.Models.wxsfcfg m)
        {
            if (m.db_ip == "." || m.db_ip == "localhost")
            { m.db_ip = "127.0.0.1"; }
            int re = _liteDal.DbUsedByOther(m);
            // A count of one or more means the address and database are already taken.
            if (re >= 1) return true;
            return false;
        }

        /// <summary>
        /// 更新激活状态
        /// </summary>
        public static void UpdateCfgActive(Assistant.ScanOrder.Models.wxsfcfg m)
        {
            _liteDal.UpdateCfgActive(m);
        }

        /// <summary>
        /// 查看是否有这样的总部门店
        /// </summary>
        /// <param name="shop_user_id"></param>
        /// <param name="auth_code"></param>
        /// <returns></returns>
        public static bool ProductShopHasHQ(string shop_user_id, string auth_code, string evmetor_prod_type)
        {
            return _liteDal.ProductShopHasHQ(shop_user_id, auth_code, evmetor_prod_type);
        }

        public static bool ProductHasMode(string shop_id, string evmetor_prod_type, string prod_mode)
        {
            return _liteDal.ProductHasMode(shop_id, evmetor_prod_type, prod_mode);
        }


        public static DataTable GetAllCfgByUserId(string shop_user_id, string auth_code)
        {
            return _liteDal.GetAllCfgByUserId(shop_user_id, auth_code);
        }

        public static DataTable GetAllCfgByShopId(string shop_id, string auth_code)
        {
            return _liteDal.GetAllCfgByShopId(shop_id, auth_code);
        }

        /// <summary>
        /// 单店，前端没有送 productType=singlechainlimited 过来， 也可以判断出来此门店是limited
        /// 单前置机有可能送singlechainlimited 过来
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="auth_code"></param>
        /// <returns></returns>
        public static string GetProdTypeFromSingleChainLimited(string shop_id, string auth_code)
        {
            return _liteDal.GetProdTypeFromSingleChainLimited(shop_id, auth_code);
        }
    }
}
