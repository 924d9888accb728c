/*
 * Reads catalogue data from SQL Server stored procedures and packs each result row into a
 * fixed-layout byte record for a download reply. Every public method follows the same path. It
 * calls one procedure through the inherited _dbHelper and walks the returned DataTable, appending
 * each field's bytes to a List<byte>. Each finished row becomes a DataModel with a 1-based Index.
 * The list goes through GetSuccessResponse into a ReturnModel, and any exception is caught and
 * turned into a GetErrorResponse payload instead. The methods share nothing but what ServiceBase
 * supplies, so they can be called in any order.
 */
using Assistant.Kernel;
using EVMETOR.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Assistant.Service.Business
{
    /// <summary>
    /// Holds no fields of its own. Database access, Logger, StringToByteArray and both response
    /// builders come from ServiceBase, so each method here is a self-contained query-and-pack
    /// routine with no parameters.
    /// </summary>
    public class DownLoadService : ServiceBase, Services.IDownLoadService
    {

        /// <summary>
        /// Does no setup; _dbHelper is never assigned in this class, so it must already be usable
        /// once the ServiceBase constructor has run.
        /// </summary>
        public DownLoadService()
        {
        }

        /// <summary>
        /// Builds exactly one record: company name followed by phone. If the procedure returns no
        /// rows, both strings stay empty and are still packed, so the reply holds one record either
        /// way.
        /// </summary>
        public Model.ReturnModel GetShopInfo()
        {
            try
            {
                // Both strings start empty, so a null or empty table still yields a record built
                // from two empty strings rather than an exception.
                string cCompName = string.Empty;
                string cPhone = string.Empty;
                // iResult and strResult only seed the output parameters; this method never reads
                // what the procedure writes back into them.
                int iResult = 0;
                string strResult = "";

                // Passes @iMTNo as an empty string and no @sBase.
                DataTable dtShopInfo = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Shop_Info", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });
                if (dtShopInfo != null && dtShopInfo.Rows.Count > 0)
                {
                    // Columns are read by position, not by name: column 0 is taken as the name and
                    // column 1 as the phone. Reordering the procedure's select list would swap
                    // what is packed. Only the first row is used; further rows are ignored.
                    cCompName = dtShopInfo.Rows[0][0].ToString();
                    cPhone = dtShopInfo.Rows[0][1].ToString();
                }
                List<byte> buffs = new List<byte>();

                // The record is the two fields back to back, name requested at length 20 and phone
                // at length 6, so a reader must split it at that boundary in that order.
                buffs.AddRange(StringToByteArray(cCompName, 20));
                buffs.AddRange(StringToByteArray(cPhone.ToString(), 6));

                List<Model.DataModel> returnData = new List<Model.DataModel>();
                returnData.Add(new Model.DataModel() { Index = 1, Data = buffs.ToArray(), Length = buffs.Count });

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }


                // Success carries Code 0; the packed record rides inside Datas.
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };


            }
            catch (Exception ex)
            {
                // Unlike the other methods, the exception message is appended to the failure text.
                // Code stays 0, the same as on success, so only the Datas built by
                // GetErrorResponse tells the two apart.
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败:" + ex.Message) };
            }
        }

        /// <summary>
        /// Produces one record per sort row: sort code (length 4) then sort name (length 12).
        /// Unlike GetShopInfo, columns are read by name here.
        /// </summary>
        public Model.ReturnModel GetDishSeries()
        {
            try
            {
                var iResult = 0;
                string strResult = "";

                // Passes @sBase as "0" together with an empty @iMTNo. The same pair is used by the
                // dish, code-index, group, spec and dish-make queries below.
                DataTable dts = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Sort_Info", CommandType.StoredProcedure, new SqlParameter("@sBase", "0"), new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dts != null && dts.Rows.Count > 0)
                {
                    foreach (DataRow dr in dts.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cSortCode"].ToString(), 4));
                        buffs.AddRange(StringToByteArray(dr["cSortName"].ToString(), 12));

                        // IndexOf searches the row collection for the current row, so Index is the
                        // row's 1-based position: the first row gets 1, the third gets 3.
                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                // A null or empty table produces a single placeholder with Index 1 and zero-length
                // Data, so the success response is never an empty list.
                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                // This is the only method whose failure reply uses Code 1. The exception itself is
                // discarded and only the fixed failure text is sent.
                return new Model.ReturnModel() { Code = 1, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Packs the dish list, the widest record mixing text and binary fields. It is also the
        /// only method that reads the procedure's output values, both to log them and to report a
        /// failure.
        /// </summary>
        public Model.ReturnModel GetDishs()
        {
            try
            {

                var iResult = 0;
                string strResult = "";
                // The parameters are kept in an array so the outputs can be read after the call by
                // position. Index 2 is iResult and index 3 is strResult, so reordering this array
                // breaks the log line and the failure text. Size 200 gives the returned text room
                // to come back.
                SqlParameter[] paras = new SqlParameter[]{
                   new SqlParameter("@sBase", "0"),
                    new SqlParameter("@iMTNo", ""),
                   new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output },
                   new SqlParameter("@strResult", strResult) { Size = 200, Direction = ParameterDirection.Output }
                };
                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Dish_Info", CommandType.StoredProcedure, paras);
                // Logs both output values on every call, before the rows are examined.
                Logger.DCB("iResult：" + paras[2].Value.ToString() + "   strResult:" + paras[3].Value.ToString());

                // A single row whose first column is an empty string is taken as the procedure's
                // failure signal. In that case no records are packed and the reply carries
                // strResult's text instead. That reply still uses Code 0.
                if (dt != null && dt.Rows.Count == 1
                       && dt.Rows[0][0].ToString() == "")
                {
                    return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败:" + paras[3].Value.ToString()) };
                }

                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        // The text fields come first in a fixed order: code (5), sort code (4),
                        // name (20), code index (10) and unit (4), each at the requested length.
                        buffs.AddRange(StringToByteArray(dr["cCode"].ToString(), 5));
                        buffs.AddRange(StringToByteArray(dr["cSortCode"].ToString(), 4));
                        buffs.AddRange(StringToByteArray(dr["cName"].ToString(), 20));
                        buffs.AddRange(StringToByteArray(dr["cCodeIndex"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["cUnit"].ToString(), 4));
                        // The price becomes whole cents before packing: 12.50 × 100 = 1250. It is
                        // sent as a 4-byte int in the machine's byte order, which is E2 04 00 00
                        // on a little-endian host.
                        buffs.AddRange(BitConverter.GetBytes(Assistant.Kernel.Extensions.TryConvert<int>(EVMETOR.Core.Extensions.TryDecimal(dr["fPrice"], 0) * 100)));

                        // Five single-byte flags follow in a fixed order: bGroupFlag,
                        // bNowPriceFlag, bRecommendFlag, bSpecFlag, bDbUnit. With text fields at
                        // their requested lengths, a record is 5+4+20+10+4+4+5 = 52 bytes.
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["bGroupFlag"]) });
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["bNowPriceFlag"]) });
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["bRecommendFlag"]) });
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["bSpecFlag"]) });
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["bDbUnit"]) });
                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                // Reached also when the table is null; the empty placeholder keeps the reply shape
                // the same as for the other lists.
                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                // Any exception, including one from a missing column or from the logging line,
                // ends here with Code 0 and a fixed message.
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Maps code-index strings to dish codes: one record per row, index (length 10) first, then
        /// dish code (length 5).
        /// </summary>
        public Model.ReturnModel GetDishCodeIndex()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                // Uses the same @sBase "0" and empty @iMTNo pair as the dish query.
                DataTable dtFoodCode = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Code_Index", CommandType.StoredProcedure, new SqlParameter("@sBase", "0"), new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dtFoodCode != null && dtFoodCode.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtFoodCode.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cCodeIndex"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["cDishCode"].ToString(), 5));

                        // Index follows row order as returned by the procedure, so any ordering
                        // the reader relies on comes from the procedure.
                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Each group row becomes a mixed record. It holds group code text (5), group number as a
        /// 2-byte short, dish code text (5), spec text (10), add-price in cents as a 4-byte int,
        /// quantity as a 4-byte float and a default flag byte.
        /// </summary>
        public Model.ReturnModel GetDishGroups()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Group_Info", CommandType.StoredProcedure, new SqlParameter("@sBase", "0"), new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cGroupCode"].ToString(), 5));
                        // cGroupNo is converted to short, so it takes 2 bytes; group number 3 is
                        // sent as 03 00 on a little-endian host.
                        buffs.AddRange(BitConverter.GetBytes(EVMETOR.Core.Extensions.TryConvert<short>(dr["cGroupNo"])));
                        buffs.AddRange(StringToByteArray(dr["cDishCode"].ToString(), 5));
                        buffs.AddRange(StringToByteArray(dr["cStrSpec"].ToString(), 10));
                        // The add-price is scaled to cents like the dish price: 2.00 becomes 200.
                        buffs.AddRange(BitConverter.GetBytes(Assistant.Kernel.Extensions.TryConvert<int>(EVMETOR.Core.Extensions.TryDecimal(dr["fAddPrice"], 0) * 100)));
                        // Quantity is not scaled. It goes out as a single-precision float, so 1.5
                        // is sent as its 4 IEEE 754 bytes rather than as 150.
                        buffs.AddRange(BitConverter.GetBytes(EVMETOR.Core.Extensions.TryConvert<float>(dr["fDishQty"])));
                        // The default-group marker is reduced to one byte.
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["fDefGroup"]) });

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Each spec row packs dish code (5), spec code (10), price in cents as a 4-byte int, then
        /// the default-spec flag as one byte.
        /// </summary>
        public Model.ReturnModel GetDishSpecs()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Dish_Spec", CommandType.StoredProcedure, new SqlParameter("@sBase", "0"), new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cDishCode"].ToString(), 5));
                        buffs.AddRange(StringToByteArray(dr["cSpecCode"].ToString(), 10));
                        // As in GetDishs, a spec price of 8.80 is sent as the int 880.
                        buffs.AddRange(BitConverter.GetBytes(Assistant.Kernel.Extensions.TryConvert<int>(EVMETOR.Core.Extensions.TryDecimal(dr["fPrice"], 0) * 100)));
                        buffs.AddRange(new byte[] { EVMETOR.Core.Extensions.TryConvert<byte>(dr["fDefSpec"]) });

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        public Model.ReturnModel GetMakes()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Make_Info", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cCode"].ToString(), 3));
                        buffs.AddRange(StringToByteArray(dr["cName"].ToString(), 14));
                        // iFunValue is packed as text at length 1, not as a binary number. Its
                        // string form, for example "2", goes through StringToByteArray rather than
                        // BitConverter.
                        buffs.AddRange(StringToByteArray(dr["iFunValue"].ToString(), 1));
                        // The surcharge uses the same ×100 cents encoding as dish prices, so 1.00
                        // is sent as 100.
                        buffs.AddRange(BitConverter.GetBytes(Assistant.Kernel.Extensions.TryConvert<int>(EVMETOR.Core.Extensions.TryDecimal(dr["fPrice"], 0) * 100)));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        public Model.ReturnModel GetMakeIndex()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Make_Index", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cIndexCode"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["cMakeCode"].ToString(), 3));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Pairs each dish with a make and that pairing's price: dish code (5), make code (3),
        /// price in cents as a 4-byte int.
        /// </summary>
        public Model.ReturnModel GetDishMakes()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                // Uses @sBase "0", unlike GetMakes and GetMakeIndex, which pass only @iMTNo.
                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Dish_Make", CommandType.StoredProcedure, new SqlParameter("@sBase", "0"), new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cDishCode"].ToString(), 5));
                        buffs.AddRange(StringToByteArray(dr["cMakeCode"].ToString(), 3));
                        buffs.AddRange(BitConverter.GetBytes(Assistant.Kernel.Extensions.TryConvert<int>(EVMETOR.Core.Extensions.TryDecimal(dr["fPrice"], 0) * 100)));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Discount plan records are just code (3) and name (20); no price or rate is packed.
        /// </summary>
        public Model.ReturnModel GetDiscPlans()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Disc_Plan", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cCode"].ToString(), 3));
                        // The name is requested at length 20, wider than the 14 used for make and
                        // return-reason names.
                        buffs.AddRange(StringToByteArray(dr["cName"].ToString(), 20));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Return-reason records hold code (3) and name (14), one per row.
        /// </summary>
        public Model.ReturnModel GetReturnDishReason()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_RetDish_Reason", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cCode"].ToString(), 3));
                        buffs.AddRange(StringToByteArray(dr["cName"].ToString(), 14));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        /// <summary>
        /// Every field in these records goes out as text, numbers included. Quantities, prices and
        /// flags are passed through ToString, so a price of 12.50 travels as the string "12.50" in
        /// the current culture's format, not as 1250 cents.
        /// </summary>
        public Model.ReturnModel GetSpecialInfo()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Special_Inf", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        // Code (5) and spec (10) identify the item the special applies to,
                        // followed by quantity and type as text.
                        buffs.AddRange(StringToByteArray(dr["cCode"].ToString(), 5));
                        buffs.AddRange(StringToByteArray(dr["cSpec"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["fQty"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["bType"].ToString(), 1));
                        // Both dates are packed as 10-character text in the "yyyyMMddHH" pattern,
                        // for example "2024051409". DateTime.Parse throws on a null or unparsable
                        // value, and the catch turns that into a failed reply for the whole list.
                        buffs.AddRange(StringToByteArray(DateTime.Parse(dr["dtBegin"].ToString()).ToString("yyyyMMddHH"), 10));
                        buffs.AddRange(StringToByteArray(DateTime.Parse(dr["dtEnd"].ToString()).ToString("yyyyMMddHH"), 10));
                        // The time-of-day bounds and WeekFlag are copied as their raw string form
                        // at length 10, with no parsing or reformatting.
                        buffs.AddRange(StringToByteArray(dr["TimeBegin"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["TimeEnd"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["WeekFlag"].ToString(), 10));
                        // The second group of fields is the special item: code, spec, flag,
                        // quantity and price, again all as text.
                        buffs.AddRange(StringToByteArray(dr["cSpecialCode"].ToString(), 5));
                        buffs.AddRange(StringToByteArray(dr["cSpecialSpec"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["bSpecialFlag"].ToString(), 1));
                        buffs.AddRange(StringToByteArray(dr["fSpecialQty"].ToString(), 10));
                        buffs.AddRange(StringToByteArray(dr["fSpecialPrice"].ToString(), 10));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                // An empty or null table still yields the single placeholder record.
                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                // A date that fails to parse in any row lands here, so one bad row loses the whole
                // list.
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }
        public Model.ReturnModel GetTableInfos()
        {
            try
            {

                var iResult = 0;
                string strResult = "";

                DataTable dt = _dbHelper.ExecuteQueryAsDataTable("MT_Get_Table_Inf", CommandType.StoredProcedure, new SqlParameter("@iMTNo", ""), new SqlParameter("@iResult", iResult) { Direction = ParameterDirection.Output }, new SqlParameter("@strResult", strResult) { Direction = ParameterDirection.Output });


                List<Model.DataModel> returnData = new List<Model.DataModel>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        List<byte> buffs = new List<byte>();

                        buffs.AddRange(StringToByteArray(dr["cCode"].ToString(), 4));
                        buffs.AddRange(StringToByteArray(dr["cName"].ToString(), 20));

                        returnData.Add(new Model.DataModel() { Index = dr.Table.Rows.IndexOf(dr) + 1, Data = buffs.ToArray(), Length = buffs.Count });
                    }
                }

                if (returnData.Count == 0)
                {
                    returnData.Add(new Model.DataModel() { Index = 1, Data = new byte[] { }, Length = 0 });
                }
                // Same reply shape as every other list: Code 0 and at least one DataModel.
                return new Model.ReturnModel() { Code = 0, Datas = GetSuccessResponse(returnData) };

            }
            catch (Exception)
            {
                return new Model.ReturnModel() { Code = 0, Datas = GetErrorResponse("查询失败") };
            }
        }

    }
}
