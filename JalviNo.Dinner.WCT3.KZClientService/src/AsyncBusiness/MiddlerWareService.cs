/*
 * Posts JSON payloads for table state, orders, checkout, payment and reverse settlement to remote
 * platform endpoints, and wraps each reply in an APIResult. Every public method follows the same
 * path: it builds the URL from ClientContext, returns a fixed input-error result for null input,
 * serializes the payload with Json.NET, and posts it through the KZRequest singleton. It then logs
 * the request and reply, and maps a missing reply or any resultCode other than "200" to State =
 * false. Lookup methods wrap a single id as PushTaskModel.fTaskNum before posting. The only state
 * is the lazily created singleton.
 */
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;


    namespace JalviNo.Dinner.WCT3.KZClientService.AsyncBusiness
    {
        public class MiddlerWareService
        {
            private static MiddlerWareService instance;
            public static MiddlerWareService Instance
            {
                get
                {
                    // The instance is created on first access and reused by every later call.
                    if (instance == null)
                    {
                        instance = new MiddlerWareService();
                    }

                    return instance;
                }
            }

            /// <summary>
            /// 上传桌态信息
            /// </summary>
            /// <param name="kz">桌位数据</param>
            /// <returns></returns>
            public APIResult UploadTableAmt(KZTableStateMaster kz)
            {
                // This is the only endpoint built on KZAPIUrl2. The path is appended with no
                // separator, so the configured base must supply the trailing slash.
                string url = ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopManageTaskCtrl/tableStatesTaskHandel";

                // A null table state skips the request and returns State = false with the message
                // "传入数据异常".
                if (kz != null)
                {
                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(kz);
                    // The whole object is the request body. A null ret is treated as a failure
                    // below, the same as a non-"200" resultCode.
                    KeZhiResult ret = KZRequest.Instance.Post<KeZhiResult>(url, postData);
                    // Every call is logged at Info level, success or not. The reply is
                    // re-serialized to JSON, or logged as an empty string when absent.
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    // resultCode is compared as a string, and only "200" counts as success. For
                    // example, a reply with resultCode "500" and resultMsg "x" gives Msg "上传台况数据失败
                    // x".
                    if (ret == null || ret.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} {2}", url, postData, "上传台况数据失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "上传台况数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    // On success Data stays unset, so callers only learn State.
                    return new APIResult()
                    {
                        State = true,
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 上传订单数据
            /// </summary>
            /// <param name="kz">订单数据</param>
            /// <returns></returns>
            public APIResult UploadTableOrder(KZOrderState kz)
            {
                // Follows the same flow as UploadTableAmt, but uses the KZAPIUrl3 order base and
                // the tabTaskHandel path. Success again carries no Data.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageTaskCtrl/tabTaskHandel";

                if (kz != null)
                {
                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(kz);
                    KeZhiResult ret = KZRequest.Instance.Post<KeZhiResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    // A missing reply yields the prefix message alone, with an empty string in
                    // place of resultMsg.
                    if (ret == null || ret.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} {2}", url, postData, "上传待结帐数据失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "上传待结帐数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    return new APIResult()
                    {
                        State = true,
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 查询订单明细
            /// </summary>
            /// <param name="eqid">订单Id</param>
            /// <returns></returns>
            public APIResult GetOrderDetail(string eqid)
            {
                // Unlike the upload methods, this lookup rejects an empty id as well as null,
                // because it checks with IsNullOrEmpty.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageTaskCtrl/orderTaskHandel";

                if (!string.IsNullOrEmpty(eqid))
                {
                    // Instead of sending the id as a raw value, it is wrapped so the body becomes
                    // a JSON object with an fTaskNum field.
                    PushTaskModel pushTask = new PushTaskModel()
                    {
                        fTaskNum = eqid
                    };
                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(pushTask);
                    // The reply is read as KeZhiOffLineResult, and on success its
                    // basePlatformResponseData becomes APIResult.Data.
                    KeZhiOffLineResult ret = KZRequest.Instance.Post<KeZhiOffLineResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    if (ret == null || ret.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} error:{2}", url, postData, "查询线上数据失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "上传结帐数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    return new APIResult()
                    {
                        State = true,
                        Data = ret.basePlatformResponseData
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 上传结账数据
            /// </summary>
            /// <param name="kzState">结账数据</param>
            /// <returns></returns>
            public APIResult UploadCheckOutDetail(KZOrderState kzState)
            {
                // Posts the same KZOrderState type as UploadTableOrder, but to the
                // tableOrderStateTaskHandel path. The reply is read as KeZhiResult.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageTaskCtrl/tableOrderStateTaskHandel";

                if (kzState != null)
                {
                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(kzState);
                    KeZhiResult ret = KZRequest.Instance.Post<KeZhiResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    if (ret == null || ret.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} error:{2}", url, postData, "上传结帐数据失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "上传结帐数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    // Data is taken from KeZhiResult.resultBody here, not from
                    // basePlatformResponseData as in the KeZhiOffLineResult methods, so callers
                    // must expect a different payload shape.
                    return new APIResult()
                    {
                        State = true,
                        Data = ret.resultBody
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 线下通知餐易支付，调用发送消息  【线下餐易支付】
            /// </summary>
            /// <param name="kz"></param>
            /// <returns></returns>
            public APIResult UploadPosStartKzPay(KeZhiOrderPushBody kz)
            {
                // Sends the KeZhiOrderPushBody object as-is to the posStartKzPay path. The reply
                // is read as KeZhiOffLineResult, so success returns basePlatformResponseData.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageTaskCtrl/posStartKzPay";

                if (kz != null)
                {
                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(kz);
                    KeZhiOffLineResult ret = KZRequest.Instance.Post<KeZhiOffLineResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1}  \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    if (ret == null || ret.resultCode != "200")
                    {

                        // This error log holds only the server's resultMsg, with no prefix, so a
                        // missing reply logs an empty message. The returned Msg still carries the
                        // prefix.
                        ClientLogger.Error(string.Format("url:{0}||data:{1} {2}", url, postData, ret == null ? "" : ret.resultMsg));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "线下餐易支付上传结帐数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    return new APIResult()
                    {
                        State = true,
                        Data = ret.basePlatformResponseData
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 线下餐易支付查询结帐明细  【线下餐易支付】
            /// </summary>
            /// <param name="kz"></param>
            /// <returns></returns>
            public APIResult GetPosQueryOrderMes(string kz)
            {
                // Only null is rejected here. An empty string is still wrapped as fTaskNum and
                // posted.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageTaskCtrl/posQueryOrderMes";

                if (kz != null)
                {
                    PushTaskModel p = new PushTaskModel()
                    {
                        fTaskNum = kz
                    };

                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(p);
                    // Failure and success handling follow the shared pattern: a missing reply or a
                    // non-"200" code gives State = false, otherwise basePlatformResponseData is
                    // returned as Data.
                    KeZhiOffLineResult ret = KZRequest.Instance.Post<KeZhiOffLineResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} '\r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    if (ret == null || ret.resultCode != "200")
                    {

                        ClientLogger.Error(string.Format("url:{0}||data:{1} {2}", url, postData, "线下餐易支付查询结帐明细数据失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "线下餐易支付查询结帐明细数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    return new APIResult()
                    {
                        State = true,
                        Data = ret.basePlatformResponseData
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 通知餐易反结账通知
            /// </summary>
            /// <returns></returns>
            public APIResult AntiSettlementKzOrderNotice(KZReturnCheckout kz)
            {
                // The KZReturnCheckout object is posted unchanged to the orderExceptionCrtl
                // controller. This is the only endpoint in the class outside shopManageTaskCtrl
                // and orderManageTaskCtrl.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderExceptionCrtl/posAntiSettlementKzOrderNotice";

                if (kz != null)
                {
                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(kz);
                    KeZhiOffLineResult ret = KZRequest.Instance.Post<KeZhiOffLineResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    if (ret == null || ret.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} {2}", url, postData, "线下反结账通知失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "线下反结账通知失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    // On success the platform's basePlatformResponseData is passed back as Data
                    // for the caller to interpret.
                    return new APIResult()
                    {
                        State = true,
                        Data = ret.basePlatformResponseData
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }

            /// <summary>
            /// 查询反结账订单数据
            /// </summary>
            /// <returns></returns>
            public APIResult QueryOrderForAntiSettlement(string kz)
            {
                // Like GetPosQueryOrderMes, this checks only for null and wraps the id as fTaskNum
                // before posting to posQueryOrderForAntiSettlement.
                string url = ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageTaskCtrl/posQueryOrderForAntiSettlement";

                if (kz != null)
                {

                    PushTaskModel p = new PushTaskModel()
                    {
                        fTaskNum = kz
                    };

                    string postData = Newtonsoft.Json.JsonConvert.SerializeObject(p);

                    KeZhiOffLineResult ret = KZRequest.Instance.Post<KeZhiOffLineResult>(url, postData);
                    ClientLogger.Info(string.Format("url:{0} \r\n data:{1} \r\n ret:{2}", url, postData, ret == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(ret)));
                    if (ret == null || ret.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} {2}", url, postData, "线下反结账取数据失败 " + (ret == null ? "" : ret.resultMsg)));
                        return new APIResult()
                        {
                            State = false,
                            Msg = "线下反结账取数据失败 " + (ret == null ? "" : ret.resultMsg)
                        };
                    }
                    // On success basePlatformResponseData is returned as Data. On failure the Msg
                    // combines "线下反结账取数据失败 " with the server's resultMsg.
                    return new APIResult()
                    {
                        State = true,
                        Data = ret.basePlatformResponseData
                    };
                }
                return new APIResult()
                {
                    State = false,
                    Msg = "传入数据异常"
                };
            }
        }
    }
