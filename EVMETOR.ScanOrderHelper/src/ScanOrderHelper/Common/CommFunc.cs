/*
 * Fetches scan-code order headers and order lines from a web service, turns each reply into JSON
 * that Newtonsoft can read, passes the matched orders to a local service, and then posts
 * confirmations back. InovkeQuery sends each request and expands JSON that arrives wrapped inside
 * string values. JsonDateChanged then rewrites /Date(ms)/ tokens as local time text and removes
 * quotes around objects and arrays. ScanBarCodeDownOrder runs that whole path using the shop id
 * and user held in ServerConfig.Current, and InitParamter fills those from the database config row
 * and clientcfg.ini. The remaining members are serialization and byte/stream helpers.
 */
using Assistant.Model.Common;
using Assistant.ScanOrderHelper.BLL;
using Assistant.ScanOrderHelper.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using EVMETOR.Core.Data;

namespace Assistant.ScanOrderHelper.Common
{
    public static class CommFunc
    {
        /// <summary>
        /// Writes argument as the request body for any method other than "get" (compared
        /// case-insensitively), then reads the reply as UTF-8 and post-processes it. A failed
        /// connection or an error status throws a WebException from GetResponse, and
        /// ScanBarCodeDownOrder catches it.
        /// </summary>
        public static string InovkeQuery(string argument, string url, string method)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(argument);
            // With no format arguments, string.Format returns the URL with doubled braces
            // collapsed to single ones, and a lone brace throws FormatException.
            string requestUrl = string.Format(url);
            HttpWebRequest request = WebRequest.Create(requestUrl) as HttpWebRequest;
            request.Method = method;
            request.KeepAlive = true;
            // The byte count goes into a custom header named "ContentLength", which is separate
            // from the request's ContentLength property.
            request.Headers.Add("ContentLength", bytes.Length.ToString());
            if (method.ToLower() == "get")
            {
                request.ContentType = "application/text";
            }
            else
            {
                request.ContentType = "application/text";
                // The using block closes the writer and the request stream, which has to happen
                // before GetResponse sends the request.
                Stream requestStream = request.GetRequestStream();
                using (StreamWriter writer = new StreamWriter(requestStream))
                {
                    writer.Write(argument);
                }
            }

            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            Stream responseStream = response.GetResponseStream();
            string result = "";
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            // JSON text held in string values is expanded in place, so a quoted, escaped reply
            // such as "{\"a\":1}" reaches the caller as {"a":1}. A reply that is not JSON loses
            // every backslash. A leading and trailing quote are then trimmed.
            try
            {
                result = ExpandJsonStrings(ParseJson(result)).ToString(Newtonsoft.Json.Formatting.None);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                result = result.Replace("\\", "");
            }
            // A reply that is a bare JSON string, such as "ok" in quotes, re-serializes with its
            // quotes, and these two trims reduce it to ok.
            if (result.StartsWith("\""))
            {
                result = result.Substring(1);
            }
            if (result.EndsWith("\""))
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// Reads one JSON value and throws a JsonException subclass on malformed text, which both
        /// callers catch.
        /// </summary>
        private static JToken ParseJson(string text)
        {
            using (Newtonsoft.Json.JsonTextReader reader = new Newtonsoft.Json.JsonTextReader(new StringReader(text)))
            {
                // Date-like strings stay strings rather than becoming DateTime and being
                // reformatted, and non-integer numbers are read as decimal rather than double.
                reader.DateParseHandling = Newtonsoft.Json.DateParseHandling.None;
                reader.FloatParseHandling = Newtonsoft.Json.FloatParseHandling.Decimal;
                return JToken.ReadFrom(reader);
            }
        }

        /// <summary>
        /// Replaces each string value whose trimmed text starts with { or [ and parses as JSON with
        /// the parsed token, so {"data":"[1,2]"} becomes {"data":[1,2]}. A string that fails to
        /// parse is kept as it is.
        /// </summary>
        private static JToken ExpandJsonStrings(JToken token)
        {
            if (token.Type == JTokenType.String)
            {
                string s = ((string)token).Trim();
                if (!s.StartsWith("{") && !s.StartsWith("["))
                {
                    return token;
                }
                try
                {
                    // The recursive call expands strings nested inside the newly parsed value, so
                    // JSON encoded several times over is unwrapped layer by layer.
                    return ExpandJsonStrings(ParseJson(s));
                }
                catch (Newtonsoft.Json.JsonException)
                {
                    return token;
                }
            }
            JContainer container = token as JContainer;
            if (container == null)
            {
                return token;
            }
            // ToList takes a snapshot of the string values first, because Replace changes the tree
            // that Descendants would otherwise still be walking.
            foreach (JValue v in container.Descendants().OfType<JValue>().Where(x => x.Type == JTokenType.String).ToList())
            {
                JToken expanded = ExpandJsonStrings(v);
                // When nothing was expanded, the same JValue comes back, and this reference check
                // leaves it in place.
                if (expanded != v)
                {
                    v.Replace(expanded);
                }
            }
            return token;
        }

        /// <summary>
        /// obj supplies only the runtime type, and a new instance read from the UTF-8 bytes of
        /// jsonString is returned. A null obj throws on GetType.
        /// </summary>
        public static object JsonToObject(string jsonString, object obj)
        {
            //将Json字符串转化为Json类型对象
            DataContractJsonSerializer deseralizer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(jsonString));
            return deseralizer.ReadObject(ms);

        }
        /// <summary>
        /// Returns "" for null. DataContractJsonSerializer writes "/" as "\/" and writes DateTime
        /// as \/Date(ms)\/ for UTC values or \/Date(ms+hhmm)\/ otherwise. Only the form without an
        /// offset matches the regex, and each match becomes text from GetDatetimeString2. Offset
        /// tokens end up as /Date(ms+hhmm)/ after the slash unescape.
        /// </summary>
        public static string ObjectToJsonString(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                ms.Flush();
                string json = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
                MatchEvaluator matchEvaluator = new MatchEvaluator(GetDatetimeString2);
                // Written as a C# literal, this is the regex \\/Date\(\d+\)\\/, which matches a
                // literal backslash-slash on both sides.
                string pattern = "\\\\/Date\\(\\d+\\)\\\\/";
                Regex regex = new Regex(pattern);
                json = regex.Replace(json, matchEvaluator);
                // This must come after the date replace, because the regex needs the backslashes
                // that this line removes.
                json = json.Replace("\\/", "/");
                return json;
            }
        }
        /// <summary>
        /// Strips the \/Date( and )\/ wrapper and adds the milliseconds to 1970-01-01. Any failure
        /// returns "", so the token is replaced with an empty value.
        /// </summary>
        static string GetDatetimeString2(Match m)
        {
            string result = "";
            try
            {
                string longDateString = m.Groups[0].Value;
                longDateString = longDateString.Replace(@"\/Date(", "");
                longDateString = longDateString.Replace(@")\/", "");
                DateTime dtStart = new DateTime(1970, 1, 1);
                dtStart = dtStart.AddMilliseconds(long.Parse(longDateString));
                // The base DateTime has Unspecified kind, so ToUniversalTime treats it as local
                // time: 0 ms on a UTC+8 machine gives "1969-12-31 16:00:00".
                dtStart = dtStart.ToUniversalTime();
                result = dtStart.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch { }
            return result;
        }
        /// <summary>
        /// 返序列化JSON对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static T JsonDeserialize<T>(string jsonString)
        {
            // Before reading, each \/Date(ms)\/ token without an offset is replaced by a local
            // "yyyy-MM-dd" date with the time dropped. The member of T at that spot therefore
            // receives plain text instead of a date token.
            jsonString = Regex.Replace(jsonString, @"\\/Date\((\d+)\)\\/", match =>
            {
                DateTime dt = new DateTime(1970, 1, 1);

                dt = dt.AddMilliseconds(long.Parse(match.Groups[1].Value));

                // An Unspecified value is treated as UTC here, so 86400000 ms on a UTC+8 machine
                // is local 08:00 that day, giving "1970-01-02".
                dt = dt.ToLocalTime();

                return dt.ToString("yyyy-MM-dd");
            });

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));

            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));

            T obj = (T)ser.ReadObject(ms);

            return obj;
        }

        /// <summary>
        /// Serializes with the declared type T rather than the runtime type. Only date tokens that
        /// carry a "+" offset are rewritten, and escaped slashes stay as "\/".
        /// </summary>
        public static string JsonSerializer<T>(T t)
        {

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));

            MemoryStream ms = new MemoryStream();

            ser.WriteObject(ms, t);

            string jsonString = Encoding.UTF8.GetString(ms.ToArray());

            ms.Close();

            // A token without an offset, or one with a "-" offset, does not match and stays as
            // written.
            string p = @"\\/Date\((\d+)\+\d+\)\\/";

            MatchEvaluator matchEvaluator = new MatchEvaluator(ConvertJsonDateToDateString);

            Regex reg = new Regex(p);

            jsonString = reg.Replace(jsonString, matchEvaluator);

            return jsonString;
        }
        /// <summary>
        /// 将Json序列化的时间由/Date(1294499956278+0800)转为字符串
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private static string ConvertJsonDateToDateString(Match m)
        {
            string result = string.Empty;

            // Group 1 holds only the milliseconds, so the written offset is ignored and the
            // machine's own zone is applied: 0 on a UTC+8 machine gives "1970-01-01 08:00:00".
            DateTime dt = new DateTime(1970, 1, 1);

            dt = dt.AddMilliseconds(long.Parse(m.Groups[1].Value));

            dt = dt.ToLocalTime();

            result = dt.ToString("yyyy-MM-dd HH:mm:ss");

            return result;
        }
        /// <summary>
        /// 将时间字符串转为Json时间
        /// </summary>
        /// <returns></returns>
        private static string ConvertDateStringToJsonDate(Match m)
        {
            string result = string.Empty;

            // Parses the whole match as date text, converts it from local time to UTC, and writes
            // the milliseconds since 1970-01-01 with a fixed "+0800" suffix.
            DateTime dt = DateTime.Parse(m.Groups[0].Value);

            dt = dt.ToUniversalTime();

            TimeSpan ts = dt - DateTime.Parse("1970-01-01");

            // TotalMilliseconds is a double, so a value with sub-millisecond ticks prints with a
            // fractional part.
            result = string.Format("\\/Date({0}+0800)\\/", ts.TotalMilliseconds);

            return result;
        }

        /// <summary>
        /// Prepares reply text for Newtonsoft. Each /Date(ms[+offset])/ becomes local "yyyy-MM-dd
        /// HH:mm:ss" text. Then every quote directly before { or [ and every quote directly after }
        /// or ] is removed, so "data":"[{...}]" becomes "data":[{...}]. The quote rule applies
        /// inside string values too. Each scan restarts from 0 after every change.
        /// </summary>
        public static string JsonDateChanged(string str)
        {
            int i = 0;
            if (str.Contains(@"/Date("))
            {
                while (i != -1)
                {
                    // This loop ends because each pass replaces the token it found, and the
                    // replacement text contains no "/Date(".
                    i = str.IndexOf(@"/Date(", i);

                    if (i == -1)
                    {
                        break;
                    }
                    // The token ends at the next "/". That assumes the unescaped /Date(...)/ form
                    // InovkeQuery returns; with "\/Date(5)\/" the number would keep ")\" and fail
                    // to parse.
                    int j = str.IndexOf(@"/", i + 1);
                    if (j == -1)
                    {
                        break;
                    }
                    string preValue = str.Substring(i, j - i + 1);
                    string curvalue = preValue.Replace("/Date(", "").Replace(")/", "");

                    // Anything after "+" is dropped. A "-" offset stays in the number, and
                    // long.Parse then throws FormatException.
                    long k = long.Parse(curvalue.Split('+')[0]);

                    DateTime dtStart = new DateTime(1970, 1, 1);

                    dtStart = dtStart.AddMilliseconds(k);
                    string newValue = dtStart.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                    // Replace rewrites every copy of the same token in one step.
                    str = str.Replace(preValue, newValue);
                    i = 0;
                }
            }
            i = 0;
            if (str.Contains("{"))
            {
                while (i != -1)
                {
                    i = str.IndexOf("{", i);
                    // i > 0 skips both the not-found case (-1) and a brace at position 0, which
                    // has no character before it.
                    if (i > 0 && str[i - 1] == '"')
                    {
                        str = str.Remove(i - 1, 1);
                        i = 0;
                    }
                    if (i == -1)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            i = 0;
            if (str.Contains("}"))
            {
                while (i != -1)
                {
                    i = str.IndexOf("}", i);
                    // The check against the last index keeps str[i + 1] inside the string. A
                    // bracket at the very end stops the loop at the next check.
                    if (i > 0 && i != str.Length - 1 && str[i + 1] == '"')
                    {
                        str = str.Remove(i + 1, 1);
                        i = 0;
                    }
                    if (i == str.Length - 1 || i == -1)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }

                }
            }
            i = 0;
            if (str.Contains("["))
            {
                while (i != -1)
                {
                    i = str.IndexOf("[", i);
                    if (i > 0 && str[i - 1] == '"')
                    {
                        str = str.Remove(i - 1, 1);
                        i = 0;
                    }
                    if (i == -1)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            i = 0;
            if (str.Contains("]"))
            {
                while (i != -1)
                {
                    i = str.IndexOf("]", i);
                    if (i > 0 && i != str.Length - 1 && str[i + 1] == '"')
                    {
                        str = str.Remove(i + 1, 1);
                        i = 0;
                    }
                    if (i == str.Length - 1 || i == -1)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 扫码点菜下单
        /// </summary>
        /// <returns></returns>
        public static int ScanBarCodeDownOrder()
        {
            //获取ScanBarcodeManage类，用于获取URL地址
            ScanBarcodeManage tran = new ScanBarcodeManage();
            string url; //函数调用URL地址
            string d; //调用函数返回结果，字符串
            // Downloads headers and then lines for the shop set in ServerConfig.Current. An empty
            // list at either step returns 0 before anything is stored locally. Any exception,
            // including a null Data, is logged and also returns 0.
            try
            {

                url = tran.GetOrderMasterURL(ServerConfig.Current.ScanBarCodeTel, ServerConfig.Current.ScanBarCodeShopId);
                LoggerSM.WriteScanOrderLog("调用地址：" + url);
                d = InovkeQuery("", url, "get");
                LoggerSM.WriteScanOrderLog("返回结果：" + d);
                string masterJson = JsonDateChanged(d);
                BarCodeResponseModel<List<ScanCodeOrderMasterModel>> masterlist = Newtonsoft.Json.JsonConvert.DeserializeObject<BarCodeResponseModel<List<ScanCodeOrderMasterModel>>>(masterJson);

                if (masterlist.Data.Count == 0)
                {
                    return 0;
                }

                url = tran.GetOrderDetailURL(ServerConfig.Current.ScanBarCodeTel, ServerConfig.Current.ScanBarCodeShopId);
                LoggerSM.WriteScanOrderLog("调用地址：" + url);
                d = InovkeQuery("", url, "get");
                LoggerSM.WriteScanOrderLog("返回结果：" + d);
                string detailJson = JsonDateChanged(d);
                BarCodeResponseModel<List<ScanCodeOrderDetailModel>> detaillist = Newtonsoft.Json.JsonConvert.DeserializeObject<BarCodeResponseModel<List<ScanCodeOrderDetailModel>>>(detailJson);
                if (detaillist.Data.Count == 0)
                {
                    return 0;
                }

                //找出单头有单身没有的数据
                ArrayList al = new ArrayList();
                foreach (var item in masterlist.Data)
                {
                    // Order numbers are matched by exact string equality.
                    if (!detaillist.Data.Exists(x => x.orderno == item.orderno))
                    {
                        al.Add(item.orderno);
                    }
                }

                if (al.Count > 0)
                {
                    string message = string.Empty;
                    foreach (var item in al)
                    {
                        message += item.ToString() + ",";
                        // Removal runs over masterlist while the loop walks al, so no list is
                        // changed while it is being enumerated.
                        masterlist.Data.RemoveAll(x => x.orderno == item.ToString());
                    }

                    LoggerSM.WriteScanOrderLog("单号：" + message.TrimEnd(',') + "不存在明细数据，本次不下载，下次继续下载！");
                }

                // Keeps only lines whose header survived. For example, with headers A and B and
                // lines A1 and C1, B is held back and logged, C1 is dropped, and A is uploaded
                // with A1.
                detaillist.Data.RemoveAll(x => !masterlist.Data.Exists(y => y.orderno == x.orderno));

                if (masterlist.Data.Count == 0 || detaillist.Data.Count == 0)
                {
                    LoggerSM.WriteScanOrderLog("订单数据异常，本次未下载成功！");
                    return 0;
                }

                UTmpOrderdishQuService bl = new UTmpOrderdishQuService();
                string msg = string.Empty;
                // If the local upload fails, nothing is confirmed online and 0 is returned.
                bool isSuccess = bl.UploadScanBarCodeOrders(masterlist.Data, detaillist.Data, ref msg);
                if (!isSuccess)
                {
                    return 0;
                }

                LoggerSM.WriteScanOrderLog("确认订单信息，标记线上订单下载状态！");
                url = tran.GetPostURL();
                // The body is the prefix text followed by the JSON array of kept headers, with
                // dates rewritten by ObjectToJsonString. The replies to both posts are only
                // logged, so they do not change the count returned.
                string postBody = ObjectToJsonString(masterlist.Data);
                string argument = "operstion=confirmmasterorder," + postBody;
                LoggerSM.WriteScanOrderLog("调用地址：" + url);
                LoggerSM.WriteScanOrderLog("调用参数：" + argument);
                d = InovkeQuery(argument, url, "post");
                LoggerSM.WriteScanOrderLog("返回结果：" + d);

                // The detail list holds only lines of the headers kept above, so only those lines are confirmed.
                postBody = ObjectToJsonString(detaillist.Data);
                argument = "operstion=confirmdetailorder," + postBody;
                LoggerSM.WriteScanOrderLog("调用地址：" + url);
                LoggerSM.WriteScanOrderLog("调用参数：" + argument);
                d = InovkeQuery(argument, url, "post");
                LoggerSM.WriteScanOrderLog("返回结果：" + d);

                LoggerSM.WriteScanOrderLog(string.Format("下载成功{0}", masterlist.Data.Count + "单"));

                // The count is the number of headers passed to the local upload.
                return masterlist.Data.Count;
            }
            catch (Exception ex)
            {
                LoggerSM.WriteScanOrderLog(string.Format("下载异常:{0}", ex.ToString()));
                return 0;
            }
        }

        /// <summary>
        /// Loads the branch number and company name from the database into ServerConfig.Current. A
        /// failure is only logged, and earlier values stay in place.
        /// </summary>
        public static void InitDbServer()
        {
            try
            {
                var tlbll = new UTmpOrderdishQuService();
                string vchCompany = string.Empty;
                ServerConfig.Current.BranchNo = tlbll.GetWXBranchNo(out vchCompany);
                ServerConfig.Current.VchCompany = vchCompany;
            }
            catch (Exception ex)
            {
                LoggerSM.QrError("连接数据库失败：" + "\r\n" + ex.ToString());
            }
        }

        public static void InitParamter()
        {
            // Without a connection string, nothing is loaded, and none of the ini-based settings
            // below are set either.
            if (string.IsNullOrEmpty(ServerConfig.Current.ConnectionString))
            {
                return;
            }
            var tlbll = new UTmpOrderdishQuService();
            //ini文件路径
            string startpath = System.Windows.Forms.Application.StartupPath + "\\clientcfg.ini";
            var currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "dishuploadtype", "1", startpath);
            // Any stored value other than "1" is treated as "2".
            ServerConfig.Current.DishUploadType = currenttype.ToString() == "1" ? "1" : "2";
            // This stays false unless a config row is found below.
            ScanOrderAppContext.IsRegist = false;
            System.Data.DataTable dt = ConfigBll.SelectCfg();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first config row is used.
                IList<ScanOrder.Models.wxsfcfg> li = ModelConvertHelper<ScanOrder.Models.wxsfcfg>.ConvertToModel(dt);
                if (li != null && li.Count > 0)
                {
                    ScanOrder.Models.wxsfcfg m = li[0];
                    ServerConfig.Current.Currentwxsfcfg = m;
                    ServerConfig.Current.BranchNo = m.branch_no;
                    ServerConfig.Current.AutoCode = m.auth_code;
                    ServerConfig.Current.ScanBarCodeShopId = m.shop_id;
                    ServerConfig.Current.ScanBarCodeTel = m.shop_user_id;
                    ServerConfig.Current.VchCompany = m.branch_name;
                    // The password, old password and user name come from the ini file and
                    // overwrite the fields on the loaded model before they are copied to
                    // ServerConfig.Current.
                    currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "wx_reg_pwd_server", "", startpath);
                    m.shop_pwd = currenttype.ToString();
                    currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "wx_reg_pwd_old", "", startpath);
                    m.shop_pwd_old = currenttype.ToString();
                    currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "wx_reg_username", "", startpath);
                    m.username = currenttype.ToString();
                    currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "wx_reg_intervaltime", "60", startpath); //扫码下单间隔时间(s)
                    // int.Parse throws FormatException on a non-numeric ini value, and nothing in
                    // this method catches it.
                    ServerConfig.Current.ScanIntervalTime = int.Parse(currenttype);

                    ServerConfig.Current.ScanPwd = m.shop_pwd;
                    ServerConfig.Current.ScanUserName = m.username;
                    ServerConfig.Current.ScanPwd = m.shop_pwd;
                    ScanOrderAppContext.IsRegist = true;
                    try
                    {
                        ScanOrderAppContext.CurrentUser = new WCTUserModel()
                        {
                            User = m.shop_user_id,
                            UserType = "SM",
                            UserPwd = m.shop_pwd
                        };
                        //微信多点登录
                        var val = Kernel.DbValueHelper.GetkeyValue("SM.User", "");
                        // The stored SM.User and SM.Psw are written only when SM.User is empty, so
                        // an existing stored login is kept. Failures in this block are ignored,
                        // and IsRegist stays true.
                        if (string.IsNullOrEmpty(val))
                        {
                            Kernel.DbValueHelper.SetKeyValue("SM.User", m.shop_user_id, "");
                            Kernel.DbValueHelper.SetKeyValue("SM.Psw", m.shop_pwd, "");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // These two settings are read whether or not a config row exists.
            currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "wx_reg_em_auto_sleep", "20", startpath);
            ServerConfig.Current.em_auto_sleep = int.Parse(currenttype);
            currenttype = Kernel.IniFileHelper.GetLocalSysParam("scan", "wx_reg_is_auto", "false", startpath);
            ServerConfig.Current.autostart = currenttype.ToUpper() == "TRUE" ? true : false;
            //初始化参数
            if (ServerConfig.Current.em_auto_sleep < 10 || ServerConfig.Current.em_auto_sleep > 200)
            {
                ServerConfig.Current.em_auto_sleep = 20;
            }
            if (ServerConfig.Current.ScanIntervalTime < 10 || ServerConfig.Current.ScanIntervalTime > 200)
            {
                ServerConfig.Current.ScanIntervalTime = 60;
            }



        }

        /// <summary>
        /// 文件转换成二进制
        /// </summary>
        /// <param name="fileName">图片名称</param>
        /// <returns>图片编码的二进制</returns>
        public static byte[] SetImageToByteArray(string fileName)
        {
            // Reads the whole file with a single Read call into a buffer sized from the stream
            // length. Any exception, such as a missing file, returns null.
            byte[] fs = null;
            try
            {
                FileStream fstream = new FileStream(fileName, FileMode.Open);
                FileInfo fInfo = new FileInfo(fileName);
                int length1 = (int)fstream.Length;
                fs = new byte[length1];
                fstream.Read(fs, 0, length1);
                fstream.Close();
                return fs;
            }
            catch
            {
                return fs;
            }

        }
        public static MemoryStream ByteToStream(byte[] mybyte)
        {

            // Null gives null. Otherwise it returns a stream over the whole array, positioned at
            // 0.
            if (mybyte == null) return null;
            MemoryStream aFileStream = new MemoryStream(mybyte, 0, mybyte.Length);
            return aFileStream;
        }

    }
}
