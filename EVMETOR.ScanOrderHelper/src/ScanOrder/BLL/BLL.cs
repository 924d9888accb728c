/*
 * Turns encrypted web requests and locally stored shop configurations into database access for the
 * scan-order service. GetReqData decrypts request_data, fills shop ID, authorization code and
 * expiry, and rejects expired or incomplete requests. GetConStr by shop ID reads one configuration
 * row through ConfigBll, checks activation and the authorization code when vali is set, decrypts
 * the stored password and returns a ConStr. The branch-wide methods do this for every row, keyed
 * by branch number. Other helpers build registration text and data source names and query SQL
 * Server catalog tables.
 */
using Assistant.ScanOrderHelper.BLL;
using Dapper;
using Newtonsoft.Json;
using PetaPoco;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using Assistant.ScanOrder.Models;

namespace Assistant.ScanOrder.BLL
{
    public class BLL
    {
        public static string _appName = "思迅扫码点餐V2.0助手";

        /// <summary>
        /// sp is the newline placed between the fields that GetRegData joins.
        /// </summary>
        public static string sp = "\n";
        public static char csp = '\n';

        public static int httpTimeout = 20;

        //start 注册表相关属性
        public static string RegEditStartItemKeyName = "EVMETOR.ScanOrderHelper";
        public static string helperExeName = "EVMETOR.ScanOrderHelper.exe";

        //end 注册表相关属性
        public static void GetReqData<T>(Models.Request<T> request)
        {
            if (string.IsNullOrEmpty(request.request_data))
            {
                throw new Exception("no request_data");
            }
            // The decrypted text must hold at least three newline-separated lines (shop ID,
            // authorization code, expiry); with fewer, indexing throws IndexOutOfRangeException
            // before any check below runs. Only '\n' is split on, so "\r\n" line ends would leave
            // '\r' on the fields.
            string requestData = DESEncrypt.Decrypt(request.request_data);
                //解析 request request_data
            string[] requestDatas = requestData.Split('\n');

            request.ShopID = requestDatas[0];
            request.AuthCode = requestDatas[1];
            request.TimeOut = requestDatas[2]; 

            //这里判断超时
            var timeOut = DateTime.Parse(request.TimeOut);
            var dtNow = DateTime.Now;
            if (timeOut < dtNow)
            {
                GLog.WriteLog("服务请求：" + (request.TimeOut ?? "") + " dtNow:" + dtNow.ToString());
                throw new Exception("TIME OUT.请先校正WINDOWS时间");
            }

            if (string.IsNullOrEmpty(request.ShopID))
            {
                throw new Exception("no ShopID");
            }
            if (string.IsNullOrEmpty(request.AuthCode))
            {
                throw new Exception("no AuthCode");
            }
        }

        /// <summary>
        /// 根据 shopId 找连接字符串
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public static ConStr GetConStr(string shopId, bool vali, string authCode, string card_id = null, string branch_no=null)
        {
            if (string.IsNullOrEmpty(shopId))
            {
                throw new Exception("shopId 为空");
            }
            if (string.IsNullOrEmpty(authCode))
            {
                throw new Exception("未提供授权码");
            }

            DataTable dt = ConfigBll.SelectCfg(shopId, authCode, card_id: card_id, branch_no: branch_no);

            if (dt == null || dt.Rows.Count == 0)
            {
                //此分支从关注里面获取对应的分店号
                //step 1 查询shopId对应的数据
                //step2 获取prod_mode/evmetor_prod_type(两者中的类型) 判断是否是单店 是单店则提示卡号/分店号找不到 反之提示没有配置
                if (!string.IsNullOrEmpty(card_id) || !string.IsNullOrEmpty(branch_no))
                {
                    // The narrowed lookup found nothing, so a second lookup without card and
                    // branch chooses the message. For a single-store row (evmetor_prod_type
                    // "issplazav5" and prod_mode "1") the error names the branch number, or the
                    // card number when no branch number was given. Every other case, including an
                    // empty second lookup, falls through to the generic not-configured error with
                    // the machine name.
                    dt = ConfigBll.SelectCfg(shopId, authCode, null, null);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        string evmetor_prod_type = SIString.TryStr(dr["evmetor_prod_type"]);
                        string prod_mode = SIString.TryStr(dr["prod_mode"]);
                        //是单店类型
                        if (evmetor_prod_type == "issplazav5" && prod_mode == "1")
                        {
                            GLog.WriteLog(string.Format("获取DB链接时找不到对应的卡号/分店号：shopId:{0}, card_id:{1}, branch_no:{2}", shopId, card_id, branch_no));
                            //单店错的提示
                            string s_temp = null;
                            if (!string.IsNullOrEmpty(branch_no))
                            {
                                s_temp = "分店号";
                            }
                            else if (!string.IsNullOrEmpty(card_id))
                            {
                                s_temp = "会员卡号";
                            }
                            //单店是卡号/分店号没找到
                            throw new Exception(string.Format("找不到对应的{0}，请检查{0}", s_temp));
                        }
                    }

                }

                throw new Exception("此shopid在助手中没有找到相应配置:" + shopId + ".计算机名：" + Environment.MachineName);
            }
            DataRow row = dt.Rows[0];
            // With vali set, an active value of "0" after trimming rejects the row, while an empty
            // or null active value passes. Authorization codes are compared trimmed and
            // upper-cased, so "ab12 " equals "AB12".
            if (vali)
            {
                if (row["active"].ToString().Trim() == "0")
                {
                    throw new Exception("本地未激活");
                }
                if (row["auth_code"].ToString().Trim().ToUpper() != authCode.Trim().ToUpper())
                {
                    if (AppContext.IsDebug)
                    {
                        GLog.WriteLog(string.Format("本地授权码:{0} WEB授权码:{1}", row["auth_code"].ToString(), authCode));
                    }
                    throw new Exception("授权码错误");
                }
            }

            string db_pwd = String.Empty;
            // An empty stored password stays empty; a stored value that cannot be decrypted also
            // becomes "" through AppContext.DESDecrypt.
            if (!string.IsNullOrEmpty(row["db_pwd"].ToString()))
            {
                db_pwd = AppContext.DESDecrypt(row["db_pwd"].ToString());
            }

            // The seven-argument overload returns ServerConfig.Current.ConnectionString, so conStr
            // is the same for every row.
            string conStr = BLL.GetConStr(row["db_ip"].ToString(), row["db_inst"].ToString(),
                row["db_port"].ToString(), row["db_name"].ToString(),
                row["db_uid"].ToString(), db_pwd, row["evmetor_prod_type"].ToString());

            // The as casts yield null for DBNull or non-string columns, so these ConStr fields can
            // be null even though the row exists.
            var result = new ConStr() { conn = conStr, evmetor_prod_type = row["evmetor_prod_type"] as string, prod_mode = row["prod_mode"] as string, branch_no = row["branch_no"] as string, branch_name = row["branch_name"] as string, modn = row["modn"] as string, pub_key = row["pub_key"] as string };

            return result;
        }

        /// <summary>
        /// 根据 shopId 找连接字符串(带appName)
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="AppName">附加</param>
        /// <returns></returns>
        public static string GetConStrWithAppName(string shopId, bool vali, string authCode, string AppName, string card_id = null, string branch_no = null)
        {
            string conStrWithAppName = (string)GetConStr(shopId, vali, authCode, card_id, branch_no);
            return conStrWithAppName;
        }

        //在这改连接配置
        public static string GetConStr(string db_ip, string db_inst, string db_port, string db_name, string db_uid, string db_pwd, string AppName)
        {
            // The result is the configured ServerConfig.Current connection string whatever values
            // are passed in.
            var conStr = Assistant.ScanOrderHelper.ServerConfig.Current.ConnectionString;
            return conStr;
        }



        /// <summary>
        /// 助手版扩充了字母，不允许输入字母该方法暂时不适用
        /// </summary>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string CheckRandomCode(int len)
        {
            // 36 symbols: digits first, then upper-case letters. Each symbol comes from four fresh
            // random bytes read as a UInt32 modulo 36: a value of 40 gives index 4, '4', and 46
            // gives index 10, 'A'. A len of zero or less returns "".
            char[] charArray = {'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P',
                                  'Q','R','S','T','U','V','W','X','Y','Z'};
            string randomStr = "";
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < len; i++)
                {
                    rng.GetBytes(buffer);
                    randomStr += charArray[BitConverter.ToUInt32(buffer, 0) % (uint)charArray.Length];
                }
            }
            return randomStr;
        }

        public static string GetDataSource(string dbIp, string dbInst, string dbPort)
        {
            string serverName = "";
            serverName += dbIp;
            // ("db1", "SQL1", "1435") gives "db1\SQL1,1435"; the default instance MSSQLSERVER, in
            // any letter case, and port 1433 are left out, so ("db1", "MSSQLSERVER", "1433") gives
            // "db1". Only the checks trim; instance and port are appended as stored.
            if (!string.IsNullOrEmpty(dbInst) && dbInst.Trim().ToLower() != "mssqlserver")
            {
                serverName += "\\" + dbInst;
            }
            if (!string.IsNullOrEmpty(dbPort) && dbPort.Trim() != "1433")
            {
                serverName += "," + dbPort;
            }
            return serverName;
        }

        public static string GetRegData(string wsdUid, string wsdPwd, string authCode, string myip, string port, string dogNO, string evmetorProdName, string branchNo)
        {
            // Joins nine fields with newlines and then branchNo, ten in all. The expiry is 49
            // seconds after the local time, so 14:30:00 gives an expiry ending in 14:30:49,
            // written as yyyy-MM-dd HH:mm:ss. A null branchNo leaves an empty last field.
            DateTime dtNow = DateTime.Now;
            const int timeout = 49;
            var dtTimeOut = dtNow.AddSeconds(timeout);
            string sTimeOut = dtTimeOut.ToString("yyyy-MM-dd HH:mm:ss");
            string requestDataTxt = wsdUid + sp + wsdPwd + sp + authCode + sp + myip + sp + port + sp + sTimeOut + sp + dogNO + sp + evmetorProdName + sp + "1" ;
            requestDataTxt = requestDataTxt + sp + branchNo;
            return requestDataTxt;
        }

        public static bool CheckProductProc(string connStr)
        {
            try
            {
                // Counts stored procedures named pr_wxsf_item_query in sysobjects. Any exception,
                // including a failed connection, also returns false, so false covers both a
                // missing procedure and an unreachable database.
                string sql = string.Format("select count(1) from sysobjects where name ='pr_wxsf_item_query' and type='P' ");

                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (SqlCommand comm = new SqlCommand(sql, conn))
                    {
                        object oResult = comm.ExecuteScalar();
                        if (oResult.ToString() == "0")
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 测试连接字符串对应的数据库是否支持对应的储存过程
        /// </summary>
        /// <param name="connStr"></param>
        /// <param name="procName"></param>
        /// <returns></returns>
        public static bool CheckProcExists(string connStr, string procName)
        {
            try
            {
                // Same check as CheckProductProc for a name passed as a parameter; a null name is
                // sent as the empty string, and any exception returns false.
                string sql = "select count(1) from sysobjects where name = @procName and type='P' ";

                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (SqlCommand comm = new SqlCommand(sql, conn))
                    {
                        comm.Parameters.AddWithValue("@procName", procName ?? string.Empty);
                        object oResult = comm.ExecuteScalar();
                        if (oResult.ToString() == "0")
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否是单店
        /// </summary>
        /// <returns></returns>
        public static bool IsBranchHelper()
        {
            return false;
        }

        public static PetaPoco.Database GetConnect(string connect)
        {
            // Wraps the connection string in a PetaPoco Database that uses the
            // System.Data.SqlClient provider.
            return new Database(connect, "System.Data.SqlClient");
        }

        /// <summary>
        /// 通过给的的shopUserId和authCode去找配置。这场景应用于主店+分店号点菜
        /// </summary>
        /// <param name="shopUserId"></param>
        /// <param name="vali"></param>
        /// <param name="authCode"></param>
        /// <returns></returns>
        public static IDictionary<string, string> GetAllConStrByUserId(string shopUserId, bool vali, string authCode)
        {
            DataTable dt = ConfigBll.GetAllCfgByUserId(shopUserId, authCode);
            // An empty result is logged with both inputs and turned into an exception, so this
            // method never returns an empty dictionary.
            if(dt == null || dt.Rows.Count == 0)
            {
                GLog.WriteLog(string.Format("[U]找到的分店配置数为0：shopUserId:{0}, authCode:{1}", shopUserId, authCode));
                throw new Exception("[U]找到的分店配置数为0");
            }

            return DtToBranchConStrDict(dt, vali, authCode);
        }


        /// <summary>
        /// 通过给的的shop_id和authCode去找配置，这场景应用于主店+分店号点菜
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="vali"></param>
        /// <param name="authCode"></param>
        /// <returns></returns>
        public static IDictionary<string, string> GetAllConStrByShopId(string shop_id, bool vali, string authCode)
        {
            DataTable dt = ConfigBll.GetAllCfgByShopId(shop_id, authCode);
            // Same guard as GetAllConStrByUserId, keyed by shop ID instead of user ID.
            if (dt == null || dt.Rows.Count == 0)
            {
                GLog.WriteLog(string.Format("[s]找到的分店配置数为0：shop_id:{0}, authCode:{1}", shop_id, authCode));
                throw new Exception("[S]找到的分店配置数为0");
            }

            return DtToBranchConStrDict(dt, vali, authCode);
        }

        private static IDictionary<string, string> DtToBranchConStrDict(DataTable dt, bool vali, string authCode)
        {
                        //返回：分店号+DBCONN
            Dictionary<string, string> dict = new Dictionary<string, string>();
            
            // Every row is checked and converted; the first inactive row or mismatched code aborts
            // the whole call. A repeated branch_no makes Dictionary.Add throw ArgumentException,
            // and a null branch_no becomes the empty-string key.
            foreach (DataRow row in dt.Rows)
            {
                if (vali)
                {
                    if (row["active"].ToString().Trim() == "0")
                    {
                        throw new Exception("本地未激活");
                    }
                    if (row["auth_code"].ToString().Trim().ToUpper() != authCode.Trim().ToUpper())
                    {
                        if (AppContext.IsDebug)
                        {
                            GLog.WriteLog(string.Format("本地授权码:{0} WEB授权码:{1}", row["auth_code"].ToString(), authCode));
                        }
                        throw new Exception("授权码错误");
                    }
                }
                string db_ip = row["db_ip"].ToString();
                string db_inst = row["db_inst"].ToString();
                string db_port = row["db_port"].ToString();
                string db_name = row["db_name"].ToString();
                string db_uid = row["db_uid"].ToString();
                string evmetor_prod_type = row["evmetor_prod_type"].ToString();
                string branch_no = row["branch_no"].ToString();

                string db_pwd = String.Empty;
                if (!string.IsNullOrEmpty(row["db_pwd"].ToString()))
                {
                    db_pwd = AppContext.DESDecrypt(row["db_pwd"].ToString());
                }

                // Every value comes from the seven-argument GetConStr, so all entries hold
                // ServerConfig.Current's connection string.
                string conStr = BLL.GetConStr(db_ip, db_inst, db_port, db_name, db_uid, db_pwd, evmetor_prod_type);
                dict.Add(branch_no, conStr);
            }
            return dict;
        }


        /// <summary>
        /// 根据shopId去找配置，并附带返回获取的信息是否是单店，且设备是否受限
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="vali"></param>
        /// <param name="authCode"></param>
        /// <param name="singleChain"></param>
        /// <returns></returns>
        public static IDictionary<string, string> GetAllConStrByShopIdAndTellSingleChain(string shop_id, bool vali, string authCode, out string singleChain)
        {
            // When GetProdTypeFromSingleChainLimited yields nothing, null is returned and no
            // configuration rows are read; otherwise singleChain carries that value out beside the
            // branch dictionary.
            singleChain = ConfigBll.GetProdTypeFromSingleChainLimited(shop_id, authCode);
            if (string.IsNullOrEmpty(singleChain))
            {
                return null;
            }
            DataTable dt = ConfigBll.GetAllCfgByShopId(shop_id, authCode);
            return DtToBranchConStrDict(dt, vali, authCode);
        }

        public static base_cyms_sys_company GetBranchInfo(string conStr)
        {
            string sql = @"
SELECT vch_company, ch_branchno FROM cyms_sys_company
";
            using (var cnn = DAL.DbUtility.CreateConnection(conStr))
            {
                // QueryFirstOrDefault maps the first row's vch_company and ch_branchno into
                // base_cyms_sys_company and returns null when the table is empty.
                var dt = cnn.QueryFirstOrDefault<base_cyms_sys_company>(sql);

                return dt;
            }
        }

        public static bool HasColumn(string conStr, string obj_id, string param_name)
        {
            // OBJECT_ID returns NULL for an unknown object name, which matches no rows, so an
            // unknown table and a missing column both give false; null arguments are sent as empty
            // strings.
            string sql = "SELECT COUNT(1) FROM SYSCOLUMNS WHERE id = OBJECT_ID(@obj_id) AND name = @param_name";
            using (var cnn = DAL.DbUtility.CreateConnection(conStr))
            {
                var count = cnn.QueryFirstOrDefault<int>(sql, new { obj_id = obj_id ?? string.Empty, param_name = param_name ?? string.Empty });

                var ret = count > 0;
                return ret;
            }
        }

        public static IEnumerable<string> GetColumns(string conStr, string obj_id)
        {
            // Returns the column names of the named object, and none when OBJECT_ID cannot resolve
            // the name.
            string sql = "SELECT name FROM SYSCOLUMNS WHERE id = OBJECT_ID(@obj_id)";
            using (var cnn = DAL.DbUtility.CreateConnection(conStr))
            {
                return cnn.Query<string>(sql, new { obj_id = obj_id ?? string.Empty });
            }
        }

        public static bool NeedInitO2O(DataRow dr)
        {
            return true;
        }
    }
}
