/*
 * Reads product version rows from the pr_wxsf_get_prod_ver stored procedure and packs them into
 * one string inside an APIResult. Errors are logged and returned as State = false with the
 * exception message. The shared connection is closed in every case.
 */
using Dapper;
using Newtonsoft.Json;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.KZSocketMiddleware.Interface;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using System;
using System.Data;
using System.Data.SqlClient;


namespace JalviNo.Dinner.WCT3.KZClientService.Services
{
    public class ShopServicecs : BaseService, IShopConfigService
    {
        public APIResult ShopCheck()
        {
            try
            {
                string str = "";
                DynamicParameters dynamicParameters = new DynamicParameters();
                
                IDataReader dataReader = Conn.ExecuteReader("pr_wxsf_get_prod_ver", dynamicParameters, null, null, CommandType.StoredProcedure);
                while (dataReader.Read())
                {
                    // Each row adds column 3, then "@", then column 2, with nothing between rows.
                    // For example, rows (x, y, "2", "A") and (x, y, "3", "B") give "A@2B@3", and
                    // no rows give "". A NULL in either column makes GetString throw, which the
                    // catch below turns into State = false.
                    str += dataReader.GetString(3);
                    str += "@";
                    str += dataReader.GetString(2);
                }
                dataReader.Close();
                return new APIResult
                {
                    State = true,
                    Data = str //终端版本
                };
            }
            catch (Exception ex)
            {
                ClientLogger.Error("pr_wxsf_get_prod_ver", ex);
                return new APIResult
                {
                    State = false,
                    Msg = ex.Message
                };
            }
            finally
            {
                Conn.Close();
            }
        }

    }
}
