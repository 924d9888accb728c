/*
 * Provides dish warning operations backed by SQL Server stored procedures through PetaPoco. Cancel
 * and Add each run one procedure inside a transaction and read back a single row, where retcode
 * "Y" means success. Each then serializes a Response to JSON. QueryDishWarn and QueryDishWarnDCB
 * fetch the current warning list and catch every exception, returning an empty list with a failure
 * code. QueryDishWarnForPos serializes the first list, and QueryDishWarnForDCB packs each row of
 * the second into a binary record. Every method opens its own connection from the shared _dbHelper
 * connection string, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Assistant.Service.Services;
using Assistant.Model;
using Assistant.Model.DCBModel;
using System.Data;
using System.Data.Common;
using Assistant.Kernel;

namespace Assistant.Service.Business
{
    public class DishWarnService : ServiceBase, IDishWarnService
    {
       /// <summary>
       /// 取消沽清
       /// </summary>
       /// <param name="request"></param>
       /// <returns></returns>
        public string Cancel<T>(T request)where T : Request<DishWarnCancel>
        {
            var response = new Response<DefaultResponse>();
            try
            {
                // Cancel logs its input only in debug mode, whereas Add logs every call.
                if (GlobalEnvironment.Current.Debug)
                {
                    Logger.Pos("DishWarn Cancel:" + request.DeviceId + "\t" + request.Data.dishNo + "\t"
                           + request.Data.dishSpec + "\t" + request.Data.operID);
                }

                using (var db = new PetaPoco.Database(_dbHelper.ConnectionString))
                {
                    // With auto-select on, PetaPoco may prepend its own SELECT clause to SQL it
                    // does not recognise as a query. Turning it off sends the exec text unchanged;
                    // the other queries below do the same for the same reason.
                    db.EnableAutoSelect = false;
                    db.BeginTransaction();
                    // Single expects exactly one row: no row or several rows make it throw, and
                    // the catch below turns that into a failure response.
                    var retStr = db.Single<GeneralSqlRetItem>("exec pr_mobile_dishwarn_del  @0, @1, @2",
                                                             request.Data.dishNo, request.Data.dishSpec, request.Data.operID
                                                    );
                    db.CompleteTransaction();

                    // Any retcode other than "Y" counts as failure, and the procedure's own msg is
                    // passed back to the client as the message.
                    if (retStr.retcode != "Y")
                    {
                        response.Code = Codes.FAILED;
                        response.Message = retStr.msg;
                    }
                    else
                    {
                        response.Code = Codes.SUCCESS;
                        response.Message = "取消沽清成功";
                    }
                }

                return ObjectToJsonString(response);
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is both logged and appended to
                // the client message.
                Logger.Pos(ex.ToString());
                response.Code = Codes.FAILED;
                response.Message = "取消沽清失败" + ex.ToString();

            }

            return ObjectToJsonString(response);
        }


        /// <summary>
        /// 新增沽清
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string Add<T>(T request)where T : Request<DishWarnAdd>
        {
            var response = new Response<DefaultResponse>();
            try
            {
                // Logs every value sent to the procedure, in the same order as the args array
                // below.
                Logger.Pos("DishWarn Add:" + request.DeviceId + "\t" + request.Data.ch_dishno  
                    + "\t" + request.Data.vch_spec + "\t" + request.Data.operID 
                    + "\t" + request.Data.num_warn + "\t" + request.Data.num_warn_inform
                    + "\t" + request.Data.dt_operdate + "\t" + request.Data.dt_end);

                using (var db = new PetaPoco.Database(_dbHelper.ConnectionString))
                {
                    db.EnableAutoSelect = false;
                    db.BeginTransaction();
                    // Order matters: positions 0 to 6 bind to @0 through @6. The procedure
                    // receives dish number, spec, warn quantity, inform quantity, operation date,
                    // end date, then operator.
                    var args = new object[]
                    {
                       request.Data.ch_dishno, request.Data.vch_spec, request.Data.num_warn
                       , request.Data.num_warn_inform, request.Data.dt_operdate, request.Data.dt_end, request.Data.operID
                    };
                    var retStr = db.Single<GeneralSqlRetItem>("exec pr_mobile_dishwarn_add  @0, @1, @2,@3,@4,@5,@6", args);
                    db.CompleteTransaction();

                    if (retStr.retcode != "Y")
                    {
                        response.Code = Codes.FAILED;
                        response.Message = retStr.msg;
                    }
                    else
                    {
                        response.Code = Codes.SUCCESS;
                        response.Message = "新增沽清成功";
                    }
                }

                return ObjectToJsonString(response);
            }
            catch (Exception ex)
            {
                Logger.Pos(ex.ToString());
                response.Code = Codes.FAILED;
                response.Message = "新增沽清失败" + ex.ToString();

            }

            return ObjectToJsonString(response);
        }


        /// <summary>
        /// 查询沽清(POS)
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string QueryDishWarnForPos<T>(T request)where T : Request<DefaultRequest>
        {
            // The request argument is not read, so every caller gets the full list.
            var result = QueryDishWarn();
            return ObjectToJsonString(result);
          
        }

        /// <summary>
        /// 查询沽清(电磁炉)
        /// </summary>
        /// <returns></returns>
        public ReturnModel  QueryDishWarnForDCB()
        {
           
            try
            {
               
                var m = QueryDishWarnDCB();
                var newresp = new List<DataModel>();
                foreach (var r in m.Data)
                {
                    // Each record is dish number (size 5), dish name directly followed by spec
                    // (size 20), unit name (size 4), then the remaining quantity as a 4-byte float
                    // in the machine's byte order. For example, num_warn 10 and num_sale 3 store
                    // 7.0f.
                    var list = new List<byte>();
                   
                    list.AddRange(StringToByteArray(r.ch_dishno.ToString(), 5));
                    list.AddRange(StringToByteArray(r.vch_dishname.ToString() + r.vch_spec.ToString(), 20));
                    // A null unit name is sent as an empty string. A null dish number, name or
                    // spec throws on ToString and ends in the catch.
                    list.AddRange(StringToByteArray(r.vch_unitname??"", 4));
                    list.AddRange(BitConverter.GetBytes(Assistant.Kernel.Extensions.TryConvert<float>(r.num_warn) - Assistant.Kernel.Extensions.TryConvert<float>(r.num_sale)));

                    // Index is the record's 1-based position in the fetched list.
                    newresp.Add(new DataModel { Index = m.Data.IndexOf(r) + 1, Data = list.ToArray(), Length = list.Count });
                }
                // QueryDishWarnDCB catches its own errors and hands back an empty list, in which
                // case this builds a success response with no records.
                return new ReturnModel() { Code = 0, Datas = GetSuccessResponse(newresp) };
            }
            catch (Exception)
            {

                return new ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
         
            

        }

        /// <summary>
        /// 沽清查询(POS)
        /// </summary>
        /// <returns></returns>
        public Response<List<DishWarnItem>> QueryDishWarn()
        {
            var result = new Response<List<DishWarnItem>>();
            try
            {
                using (var db = new PetaPoco.Database(_dbHelper.ConnectionString))
                {
                    db.EnableAutoSelect = false;
                    db.BeginTransaction();
                    var data = db.Fetch<DishWarnItem>("exec pr_ipad_guqing_dish ");
                    db.CompleteTransaction();
                    foreach (var d in data)
                    {
                        // num_warn is overwritten with the quantity still available, so clients
                        // see warn minus sold; for example, 10 warned with 3 sold is returned as
                        // 7.
                        d.num_warn = d.num_warn - d.num_sale;
                    }
                    result.Data = data;
                    result.Code = Codes.SUCCESS;
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Pos(ex.ToString());
                result.Code = Codes.FAILED;
                result.Message = "查询沽清失败" + ex.ToString();
                // An empty list rather than null lets callers iterate Data without a null check.
                result.Data = new List<DishWarnItem>();
            }
            return result;
        }

        /// <summary>
        /// 沽清查询(电磁炉)
        /// </summary>
        /// <returns></returns>
        public Response<List<DishWarnItemDcb>> QueryDishWarnDCB()
        {
            var result = new Response<List<DishWarnItemDcb>>();
            try
            {
                using (var db = new PetaPoco.Database(_dbHelper.ConnectionString))
                {
                    db.EnableAutoSelect = false;
                    db.BeginTransaction();
                    // Rows are returned unadjusted here; the warn minus sold subtraction for this
                    // list happens in QueryDishWarnForDCB during encoding.
                    var data = db.Fetch<DishWarnItemDcb>("exec pr_ipad_guqing_dish_dcb ");
                    db.CompleteTransaction();
                    result.Data = data;
                    result.Code = Codes.SUCCESS;
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Pos(ex.ToString());
                result.Code = Codes.FAILED;
                result.Message = "查询沽清失败" + ex.ToString();
                result.Data = new List<DishWarnItemDcb>();
            }
            return result;
        }

        public DishWarnService() { }
    }
}
