/*
 * Wraps a SolvaLin.Command.PaymentMethod command object for checkout from the point of sale,
 * logging each call and surrounding payment with order-data steps. There are two overload
 * families: string/out overloads that log with a "pb" prefix and model overloads that log with
 * ".net". In business model "2", AddDish and AddDishMemo fill _list and _memos, which
 * CreateKezhiPayOrderData turns into the push body; other models fetch order data by desk and
 * order number. StartPay uploads that body to get a task number, runs the command's payment and,
 * on code "200", queries the settled order by task number and pushes it through
 * KezhiPushOrderData. ChargeBack follows the same notice, query and push pattern for reversals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolvaLin.Init;
using SolvaLin.Model;
using JalviNo.Dinner.WCT3.KZClientService.AsyncBusiness;
using JalviNo.Dinner.WCT3.KZClientService.Services;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using SolvaLin.Command;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;

namespace JalviNo.Dinner.WCT3.KZClientService.OffLineBusiness
{
    public class PaymentMethod
    {
        /// <summary>
        /// Command object that every payment call delegates to; created once per instance and
        /// reused across calls.
        /// </summary>
        private SolvaLin.Command.PaymentMethod method;
        /// <summary>
        /// Order body built by the latest StartPay; replaced on each run, and fOperId or
        /// fExtOrderNumber is set on it before upload.
        /// </summary>
        private KeZhiOrderPushBody _body;
        /// <summary>
        /// Dish lines from the latest AddDish; null until AddDish runs, and passed as is to
        /// CreateKezhiPayOrderData in business model "2".
        /// </summary>
        private List<ReturnOrderDetailInfo> _list;
        /// <summary>
        /// Memo lines from the latest AddDishMemo; null until that call, and passed with _list when
        /// building the fast-food order body.
        /// </summary>
        private List<ReturnOrderMemo> _memos;

        public PaymentMethod()
        {
            method = new SolvaLin.Command.PaymentMethod();
            _body = new KeZhiOrderPushBody();
            // Logger setup runs here so it is done before any method on this instance logs.
            ClientLogger.Init();
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="fShopCode"></param>
        /// <param name="fOptFlag"></param>
        /// <param name="ret"></param>
        public void PayLogin(string fShopCode, string fOptFlag, out string ret)
        {
            ret = string.Empty;
            // An empty or null shop code returns a fixed message in ret without calling the
            // command object.
            if (string.IsNullOrEmpty(fShopCode))
            {
                ret = "客至密钥不能为空";
                return;
            }
            ClientLogger.Info(string.Format("pb PayLogin：fShopCode:{0} fOptFlag:{1}", fShopCode, fOptFlag));
            method.PayLogin(fShopCode, fOptFlag, out ret);
            ClientLogger.Info(string.Format("pb PayLogin返回：ret:{0} ", ret));

        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="model"></param>
        public SolvaLin.Model.PayLoginRet PayLogin(SolvaLin.Model.PayLogin model)
        {
            // Unlike the string overload there is no input check here; the model and the result
            // are logged as JSON around the delegated call.
            ClientLogger.Info(string.Format(".net PayLogin：model:{0} ", JsonConvert.SerializeObject(model)));
            var result = method.PayLogin(model);
            ClientLogger.Info(string.Format(".net PayLogin返回：result:{0} ", JsonConvert.SerializeObject(result)));
            return result;
        }


        /// <summary>
        /// 上传桌号
        /// </summary>
        /// <param name="fShopCode"></param>
        /// <param name="cusCode"></param>
        /// <param name="cusType"></param>
        /// <param name="deskName"></param>
        /// <param name="fOptFlag"></param>
        /// <param name="ret"></param>
        public void PrintDeskNo(string fShopCode, string cusCode, string cusType, string deskName, string fOptFlag, out string ret)
        {
            // No input check here; ret is cleared and then set by the command object.
            ClientLogger.Info(string.Format("pb PrintDeskNo：fShopCode:{0} cusCode:{1} cusType:{2} deskName:{3} fOptFlag:{4}", fShopCode, cusCode, cusType, deskName, fOptFlag));
            ret = string.Empty;
            method.PrintDeskNo(fShopCode, cusCode, cusType, deskName, fOptFlag, out ret);
            ClientLogger.Info(string.Format("pb PrintDeskNo返回：ret:{0} ", ret));

        }

        /// <summary>
        /// Model overload of the desk upload, delegating to the command object and logging model
        /// and result as JSON.
        /// </summary>
        public SolvaLin.Model.PrintdeskResult PrintDeskNo(SolvaLin.Model.PrintdeskSend model)
        {
            ClientLogger.Info(string.Format(".net PrintDeskNo model:{0} ", JsonConvert.SerializeObject(model)));
            var result = method.PrintDeskNo(model);
            ClientLogger.Info(string.Format(".net PrintDeskNo返回 result:{0} ", JsonConvert.SerializeObject(result)));
            return result;
        }



        /// <param name="DataSource"></param>
        /// <param name="InitialCatalog"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param> 
        public void InitForPB(string shopId, string DataSource, string InitialCatalog, string UserID, string Password)
        {
            // The password is logged as asterisks rather than its value.
            ClientLogger.Info(string.Format("pb InitForPB：shopId:{0} DataSource:{1} InitialCatalog:{2} UserID:{3} Password:{4}", shopId, DataSource, InitialCatalog, UserID, "******"));
            string newDllPath = "";
            try
            {
                //获取到名称
                string pName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                ClientLogger.Info(string.Format("获取到当前执行dll路径 :{0}", pName));

                // CodeBase is a URI, so UriBuilder.Path plus UnescapeDataString turns it back into
                // a file path, for example "%20" becomes a space, before the directory is taken.
                string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                var filePath = System.IO.Path.GetDirectoryName(path);
                ClientLogger.Info(string.Format("获取到当前执行路径 :{0}", filePath));

                System.IO.DirectoryInfo DirInfo = new System.IO.DirectoryInfo(filePath);
                // The parent directory is only logged; at a drive root Parent is null and the
                // resulting exception is caught below.
                var realPName = DirInfo.Parent.FullName;
                ClientLogger.Info(string.Format("获取到上级路径 :{0}", realPName));


            } catch (Exception e)
            {
                // Errors from the path lookup are logged and swallowed so the initialisation below
                // still runs.
                ClientLogger.Info(string.Format("删文件报错了：{0}", e.ToString()));
                if (System.IO.File.Exists(newDllPath))
                {
                    try
                    {
                        System.IO.File.Delete(newDllPath);
                    } catch (Exception e1)
                    {
                        ClientLogger.Info(string.Format("更新名称报错了：{0}", e1.ToString()));
                    }
                }

            }



            // Shop and database settings are passed on whether or not the path lookup above
            // succeeded.
            ClientHelper.InitForRest8(shopId, DataSource, InitialCatalog, UserID, Password);
        }

        /// <summary>
        /// Parses '|'-separated dish records with '^'-separated fields into a new _list, discarding
        /// any earlier one. No exception handling is done here, so a non-numeric quantity, price,
        /// person count, id or rate throws a FormatException from Convert to the caller.
        /// </summary>
        public void AddDish(string strDish)
        {
            ClientLogger.Info(string.Format(" AddDish  :{0}   ", strDish));
            _list = new List<ReturnOrderDetailInfo>();
            // Split always yields at least one element; an empty string gives one empty record,
            // which fails the length check, so _list ends empty.
            var records = strDish.Split('|');
            if (records.Length == 0) { return; }
            foreach (var item in records)
            {
                var dish = item.Split('^');
                // A short record stops parsing of all later records, not just this one. Index 19,
                // like index 20 below, is read only when present.
                if (dish.Length == 0 || dish.Length < 19) { break; }
                ReturnOrderDetailInfo model = new ReturnOrderDetailInfo();
                model.ch_billno = dish[0];
                model.ch_tableno = dish[1];
                model.ch_dishno = dish[2];
                model.ch_dishname = dish[3];
                model.vch_spec = dish[4];
                model.ch_typeno = dish[5];
                model.vch_typename = dish[6];
                model.num_num = Convert.ToDecimal(dish[7]);
                model.num_price2 = Convert.ToDecimal(dish[8]);
                model.num_price_add = Convert.ToDecimal(dish[9]);
                model.int_person = Convert.ToInt32(dish[10]);
                model.vch_billmemo = dish[11];
                // Field 12 is not read; the type is always set to "2" here.
                model.ch_type = "2";
                model.kd_date = dish[13];
                model.kz_flowid = dish[14];
                model.int_id = Convert.ToInt32(dish[15]);
                model.kzorderno = dish[16];
                // The added-price temp value is always reset to zero rather than taken from the
                // record.
                model.num_price_add_tmp = 0;
                model.ch_presentflag = dish[18];
                if (dish.Length >= 20)
                {
                    model.fIsOnlineCanMofifyPrice = dish[19];
                }
                // Field 17 is stored negated in fTicketSplitMoneyOfPos, so a rate of 3.5 becomes
                // -3.5.
                decimal rate = Convert.ToDecimal(dish[17]);
                // Example: quantity 2, price 10, added price 1 gives 2*10+1 = 21; with present
                // flag "Y" the amount is 0.
                model.num_amt = model.ch_presentflag == "Y" ? 0 : (model.num_num * model.num_price2 + model.num_price_add);
                model.fTicketSplitMoneyOfPos = -rate;
                // The flow id copies the line id from field 15.
                model.int_flowid = model.int_id;
                if (dish.Length >= 21)
                {
                    model.fLineSuitFlag = dish[20];
                }
                _list.Add(model);
            }
        }

        /// <summary>
        /// Parses '|'-separated memo records with '^'-separated fields into a new _memos list,
        /// discarding any earlier one; bad numbers throw from Convert to the caller.
        /// </summary>
        public void AddDishMemo(string strMemo)
        {
            ClientLogger.Info(string.Format(" AddDishMemo  :{0} ", strMemo));
            _memos = new List<ReturnOrderMemo>();
            var records = strMemo.Split('|');
            if (records.Length == 0) { return; }
            foreach (var item in records)
            {
                var dish = item.Split('^');
                // Short records are skipped rather than stopping the loop. Index 6 is read below,
                // so a record needs at least 7 fields.
                if (dish.Length == 0 || dish.Length < 7) { continue; }
                ReturnOrderMemo model = new ReturnOrderMemo();
                model.ch_billno = dish[0];
                model.ch_tableno = dish[1];
                model.int_id = Convert.ToInt32(dish[2]);
                model.memo_no = dish[3];
                model.memo_name = dish[4];
                model.memo_num = Convert.ToDecimal(dish[5]);
                model.memo_price = Convert.ToDecimal(dish[6]);
                // A memo quantity of 0 is stored as 1; the price is kept as given.
                if (model.memo_num == 0)
                {
                    model.memo_num = 1;
                }
                _memos.Add(model);
            }
        }

        public void StartPay(string fOperName, string fOperCode, string fCusCode, string fCusName, string fCusPhone,
            long fFee, long fFeeAll,
            string fOrderNum, string fThirdOrderNum, string fShopCode, string fDeskNo, string fOptFlag, string fBusinessModel, out string ret)
        {
            try
            {
                // The whole flow runs in a try, so any exception is logged and only its message
                // comes back in ret.
                ClientLogger.Info(string.Format("pb StartPay  Start "));
                ret = string.Empty;
                ClientLogger.Info(string.Format("pb AddOrder：fOperName:{0}\r\n fOperCode:{1}\r\n fCusCode:{2}\r\n fCusName:{3}\r\n fCusPhone:{4}\r\n fFee:{5}\r\n fFeeAll:{6}\r\n fOrderNum:{7}\r\n fThirdOrderNum:{8}\r\n  fShopCode:{9}\r\n  fDeskNo:{10}\r\n  fOptFlag:{11}\r\n   fBusinessModel:{12}\r\n   ", fOperName, fOperCode, fCusCode, fCusName, fCusPhone, fFee, fFeeAll, fOrderNum, fThirdOrderNum, fShopCode, fDeskNo, fOptFlag, fBusinessModel));
                // The command object is prepared here, before its AddOrder and StartPay calls
                // below.
                CreatePaymentMethod();
                ClientLogger.Info(string.Format("pb CreatePaymentMethod 完成 "));
                APIResult result = new APIResult();
                // Business model "2" builds the body from _list and _memos, so AddDish and
                // AddDishMemo must run first; any other value fetches order data by desk with "1"
                // and both order numbers.
                if (fBusinessModel == "2")
                {
                    _body = new KeZhiOrderPushBody();
                    result = KZOrderKZClientService.Instance.CreateKezhiPayOrderData(_list, _memos);
                    if (!result.State)
                    {
                        ClientLogger.Info(string.Format("pb StartPay 快餐查询订单信息异常 :{0} ", JsonConvert.SerializeObject(result)));
                        ret = result.Msg;
                        return;
                    }
                    // If Data is not a KeZhiOrderPushBody the cast gives null and the assignment
                    // below throws, ending in the catch.
                    _body = result.Data as KeZhiOrderPushBody;
                }
                else
                {
                    result = KZOrderKZClientService.Instance.GetKezhiPayOrderData(fDeskNo, "1", fOrderNum, fThirdOrderNum);
                    if (result == null || !result.State)
                    {
                        ClientLogger.Info(string.Format("pb StartPay 查询订单信息异常 :{0} ", JsonConvert.SerializeObject(result)));
                        ret = result.Msg;
                        return;
                    }
                    ClientLogger.Info(string.Format("pb StartPay 查询订单信息 :{0} ", JsonConvert.SerializeObject(result)));
                    _body = result.Data as KeZhiOrderPushBody;
                }
                // The operator code is put on the body before it is uploaded.
                _body.fOperId = fOperCode;
                result = MiddlerWareService.Instance.UploadPosStartKzPay(_body);
                if (!result.State)
                {
                    ret = result == null ? "上传结帐信息失败" : result.Msg;
                    ClientLogger.Info(string.Format("pb StartPay 推送订单明细异常 :{0} ", JsonConvert.SerializeObject(result)));
                    return;
                }
                ClientLogger.Info(string.Format("pb StartPay 上传订单信息 :{0} ", JsonConvert.SerializeObject(result)));
                // Data is parsed from its string form; when Data is null, deserializing "" gives
                // null and the task number becomes "".
                BasePlatformResponseOffData kzResult = JsonConvert.DeserializeObject<BasePlatformResponseOffData>(result.Data == null ? "" : result.Data.ToString());
                string _taskId = kzResult == null ? "" : kzResult.baseMapResponse.fTaskNum;
                ClientLogger.Info(string.Format("pb StartPay 获取到任务编号 :{0} ", _taskId));
                // The task number from the upload is passed to AddOrder so the payment is tied to
                // the uploaded order.
                method.AddOrder(fOperName, fOperCode, fCusCode, fCusName, fCusPhone, fFee, fFeeAll, fOrderNum,
                    fThirdOrderNum, fShopCode, fDeskNo, fOptFlag, _taskId, fBusinessModel);

                //调用收款
                method.StartPay(out ret);
                ClientLogger.Info(string.Format("pb StartPay返回：ret:{0}  ", ret));

                // ret is split on backslash and its first segment is the status code; for example
                // "200\ok" gives "200". Any other code returns ret unchanged from the command
                // object.
                var results = ret.Split("\\".ToArray());
                if (results.Length < 1) { return; }
                string resultCode = results[0];
                if (resultCode != "200") { return; }
                //调用pos结帐
                result = MiddlerWareService.Instance.GetPosQueryOrderMes(_taskId);
                ClientLogger.Info(string.Format("pb 查询结帐信息返回 result:{0} ", JsonConvert.SerializeObject(result)));
                if (!result.State)
                {
                    ret = result == null ? "查询结帐信息失败" : result.Msg;
                    return;
                }
                KeZhiOrderPushBody pushbody = JsonConvert.DeserializeObject<KeZhiOrderPushBody>(result.Data == null ? "" : result.Data.ToString());
                // Model "2" is pushed as settlement mode "1" and business model "2"; every other
                // model is pushed as settlement mode "2" and business model "1".
                if (fBusinessModel == "2")
                {
                    pushbody.fSettlementMode = "1";
                    pushbody.fBusinessModel = "2";
                }
                else
                {
                    pushbody.fSettlementMode = "2";
                    pushbody.fBusinessModel = "1";
                }
                result = KZOrderKZClientService.Instance.KezhiPushOrderData(pushbody);
                ClientLogger.Info(string.Format("pb 线下结帐返回 result:{0} ", JsonConvert.SerializeObject(result)));
                // ret ends as "200" only when the final push succeeds; otherwise it holds the push
                // message, or "" when none.
                ret = !result.State ? result.Msg ?? "" : "200";
            }
            catch (Exception ex)
            {
                ClientLogger.Info(string.Format("pb StartPay Error {0}", ex.ToString()));
                ret = ex.Message;
            }
        }

        /// <summary>
        /// Called by the string StartPay before AddOrder; the model StartPay does not call it.
        /// </summary>
        public void CreatePaymentMethod()
        {
            ClientLogger.Info(string.Format("pb CreatePaymentMethod "));
            method.CreatePaymentMethod();
        }
        /// <summary>
        /// Model counterpart of StartPay. It does not call CreatePaymentMethod or AddOrder, sets
        /// fExtOrderNumber from fThirdOrderNum instead of fOperId, passes "" as the third order
        /// number when fetching order data, stores the task number in model.fTaskNum before paying,
        /// and has no try, so exceptions reach the caller.
        /// </summary>
        public SolvaLin.Model.PayResultInfo StartPay(SolvaLin.Model.Order model)
        {
            ClientLogger.Info(string.Format(".net StartPay model:{0} ", JsonConvert.SerializeObject(model)));
            SolvaLin.Model.PayResultInfo info = new SolvaLin.Model.PayResultInfo();
            APIResult result = new APIResult();
            if (model.fBusinessModel == "2")
            {
                _body = new KeZhiOrderPushBody();
                result = KZOrderKZClientService.Instance.CreateKezhiPayOrderData(_list, _memos);
                ClientLogger.Info(string.Format(".net StartPay 快餐模式生成订单信息 :{0} ", JsonConvert.SerializeObject(result)));
                // In these failure branches State is false, so resultCode is always "0".
                if (!result.State)
                {
                    ClientLogger.Info(string.Format(".net StartPay 快餐查询订单信息异常 :{0} ", JsonConvert.SerializeObject(result)));
                    info = new SolvaLin.Model.PayResultInfo()
                    {
                        resultCode = result.State ? "200" : "0",
                        resultMsg = result == null ? "" : result.Msg
                    };
                    return info;
                }
                _body = result.Data as KeZhiOrderPushBody;
            }
            else
            {
                result = KZOrderKZClientService.Instance.GetKezhiPayOrderData(model.fDeskNo, "1", model.fOrderNum, "");
                if (result == null || !result.State)
                {
                    info = new SolvaLin.Model.PayResultInfo()
                    {
                        resultCode = result.State ? "200" : "0",
                        resultMsg = result == null ? "" : result.Msg
                    };
                    ClientLogger.Info(string.Format(".net StartPay 查询订单信息异常 :{0} ", JsonConvert.SerializeObject(info)));
                    return info;
                }
                ClientLogger.Info(string.Format(".net StartPay 查询订单信息 :{0} ", JsonConvert.SerializeObject(result)));
                _body = result.Data as KeZhiOrderPushBody;
            }
            
            _body.fExtOrderNumber = model.fThirdOrderNum;
            result = MiddlerWareService.Instance.UploadPosStartKzPay(_body);
            if (!result.State)
            {
                info = new SolvaLin.Model.PayResultInfo()
                {
                    resultCode = result.State ? "200" : "0",
                    resultMsg = result == null ? "" : result.Msg
                };
                ClientLogger.Info(string.Format(".net StartPay 推送订单明细异常 :{0} ", JsonConvert.SerializeObject(info)));
                return info;
            }
            ClientLogger.Info(string.Format(".net StartPay 上传订单信息 :{0} ", JsonConvert.SerializeObject(result)));
            BasePlatformResponseOffData kzResult = JsonConvert.DeserializeObject<BasePlatformResponseOffData>(result.Data == null ? "" : result.Data.ToString());
            string _taskId = kzResult == null ? "" : kzResult.baseMapResponse.fTaskNum;
            model.fTaskNum = _taskId;
            ClientLogger.Info(string.Format(".net StartPay 获取到任务编号 :{0} ", _taskId));
            // The command object's result is returned as is when its code is not "200".
            info = method.StartPay(model);
            ClientLogger.Info(string.Format(".net StartPay返回 result:{0} ", JsonConvert.SerializeObject(info)));
            if (info.resultCode != "200")
            {
                return info;
            }
            result = MiddlerWareService.Instance.GetPosQueryOrderMes(_taskId);
            ClientLogger.Info(string.Format(".net 查询结帐信息返回 result:{0} ", JsonConvert.SerializeObject(result)));
            if (!result.State)
            {
                info = new SolvaLin.Model.PayResultInfo()
                {
                    resultCode = result.State ? "200" : "0",
                    resultMsg = result == null ? "" : result.Msg
                };
                return info;
            }
            KeZhiOrderPushBody pushbody = JsonConvert.DeserializeObject<KeZhiOrderPushBody>(result.Data == null ? "" : result.Data.ToString());
            if (model.fBusinessModel == "2")
            {
                pushbody.fSettlementMode = "1";
                pushbody.fBusinessModel = "2";
                // In fast-food mode, lines whose fIsOnlineModifyPrice is set and not "0" get
                // fOtherBefore copied from fOtherMoney before the push.
                if (pushbody.fOrderSubList != null)
                {
                    if (pushbody.fOrderSubList.ToList().Exists(x => !string.IsNullOrEmpty(x.fIsOnlineModifyPrice) && x.fIsOnlineModifyPrice != "0"))
                    {
                        List<KeZhiOrderSubItem> EditList = pushbody.fOrderSubList.ToList().FindAll(x => !string.IsNullOrEmpty(x.fIsOnlineModifyPrice) && x.fIsOnlineModifyPrice != "0");
                        //将这部分金额赋值过来
                        foreach (var item in EditList)
                        {
                            item.fOtherBefore = item.fOtherMoney;
                        }
                    }
                }
            }
            else
            {
                pushbody.fSettlementMode = "2";
                pushbody.fBusinessModel = "1";
            }
            result = KZOrderKZClientService.Instance.KezhiPushOrderData(pushbody);
            ClientLogger.Info(string.Format(".net 线下结帐返回 result:{0} ", JsonConvert.SerializeObject(result)));
            // A failed final push gives resultCode "" here, unlike the "0" set by the earlier
            // failure branches.
            info = new SolvaLin.Model.PayResultInfo()
            {
                resultCode = result.State ? "200" : "",
                resultMsg = result == null ? "" : result.Msg
            };
            return info;
        }

        /// <summary>
        /// Pass-through to the command object with no logging.
        /// </summary>
        public void CancelCuopon(string fOperName, string fOperCode, string fCusCode, string fCusName, string fCusPhone,
            string fShopCode, string fOptFlag, out string ret)
        {
            ret = string.Empty;
            method.CancelCuopon(fOperName, fOperCode, fCusCode, fCusName, fCusPhone, fShopCode, fOptFlag, out ret);
        }

        /// <summary>
        /// Model pass-through to the command object with no logging.
        /// </summary>
        public SolvaLin.Model.PayResultInfo CancelCuopon(SolvaLin.Model.Order model)
        {
            return method.CancelCuopon(model);
        }

        /// <summary>
        /// Pass-through to the command object.
        /// </summary>
        public void initKZConfig(string printName, string fOptFlag)
        {
            method.initKZConfig(printName, fOptFlag);
        }

        /// <summary>
        /// Handles a return or anti-settlement with order type "4": it sends a notice, reads the
        /// task number, then queries the reversed order by it. The return value is either an error
        /// message or starts with "200". With payType empty or "0", it returns "200|" plus
        /// fNewOrderNumber without pushing, for example "200|N1"; otherwise it pushes the order and
        /// returns "200" or the push message.
        /// </summary>
        public string ChargeBack(string fOrderNumber, string fExtOrderNumber, string fOrderOperType, string payType) {
            string errorDesc = string.Empty;
            ClientLogger.Info(string.Format(" ChargeBack  :{0}  {1}  {2}  {3}", fOrderNumber, fExtOrderNumber, fOrderOperType, payType));
            KZReturnCheckout model = new KZReturnCheckout();
            model.fExtOrderNumber = fExtOrderNumber;
            model.fOrderNumber = fOrderNumber;
            model.fOrderOperType = fOrderOperType;
            model.fOrderType = "4"; //订单类型：4退单及反结算
            APIResult result = MiddlerWareService.Instance.AntiSettlementKzOrderNotice(model);

            if (!result.State)
            {
                errorDesc = result.Msg;
                ClientLogger.Info(string.Format(errorDesc));
                return errorDesc;
            }

            // As in StartPay, null Data deserializes to null and gives an empty task number.
            BasePlatformResponseOffData kzResult = JsonConvert.DeserializeObject<BasePlatformResponseOffData>(result.Data == null ? "" : result.Data.ToString());
            string _taskId = kzResult == null ? "" : kzResult.baseMapResponse.fTaskNum;
            ClientLogger.Info(string.Format(" 获取到任务ID  :{0}  ", _taskId));

            result = MiddlerWareService.Instance.QueryOrderForAntiSettlement(_taskId);
            if (!result.State)
            {
                errorDesc = result == null ? "查询反结帐信息失败" : result.Msg;
                ClientLogger.Info(errorDesc);
                return errorDesc;
            }

            KeZhiOrderPushBody pushbody = JsonConvert.DeserializeObject<KeZhiOrderPushBody>(result.Data == null ? "" : result.Data.ToString());
            if (pushbody == null)
            {
                errorDesc = string.Format("拉取线上反结账信息失败！");
                ClientLogger.Info(errorDesc);
                return errorDesc;
            }
            if (string.IsNullOrEmpty(payType) || payType == "0")
            {
                ClientLogger.Info(string.Format("线下反结账通知线上完成，使用线下付款的继续"));
                errorDesc = "200|" + pushbody.fNewOrderNumber;
                ClientLogger.Info(errorDesc);
                return errorDesc;
            }

            result = KZOrderKZClientService.Instance.KezhiPushOrderData(pushbody);
            ClientLogger.Info(string.Format("线下退单/反结帐返回 result:{0} ", JsonConvert.SerializeObject(result)));
            errorDesc = !result.State ? result.Msg ?? "" : "200";
            return errorDesc;
        }

         

        /// <summary>
        /// Pass-through to the command object.
        /// </summary>
        public void ChangeConfig(string fOperName, string fOperCode, string shopUniqueId, string fOptFlag1, string fOptFlag2)
        {
            method.ChangeConfig(fOperName, fOperCode, shopUniqueId, fOptFlag1, fOptFlag2);
        }


        /// <summary>
        /// Runs InitConfig.Init on a new config object; this is separate from InitForPB.
        /// </summary>
        public void Init()
        {
            InitConfig config = new InitConfig();
            config.Init();
        }
    }
}
