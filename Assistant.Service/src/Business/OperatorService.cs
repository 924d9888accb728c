/*
 * Checks operator credentials and changes operator passwords in the operator tables through
 * _dbHelper. Login verifies the password and records which operator last used the given machine in
 * the device table. It then returns a fixed-width binary record with the operator name, the
 * current time and a welcome text. ChangePassword verifies the old password before updating it and
 * reports success only when a row actually changed. Both methods return an error response at the
 * first failed check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Assistant.Kernel;
using Assistant.Model;
using Assistant.Service.Services;
using System.Data.Common;

namespace Assistant.Service.Business
{
    /// <summary>
    ///  登录、修改员工信息 服务
    /// </summary>
    public class OperatorService:ServiceBase,IOperatorService
    {
        /// <summary>
        /// 用户登录  
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ReturnModel Login(OperatorModel model)
        {
            ReturnModel resp = new ReturnModel();
            // An empty account is rejected before any database access.
            if (string.IsNullOrEmpty(model.OperId))
            {
                resp.Datas = GetErrorResponse("登录账号不能为空");
                return resp;
            }
           
            var sql = "SELECT vch_operator FROM dbo.selrofen_sys_operator WHERE vch_operID = @operId AND vch_password = @password";
            // Account 0000 is checked against the wireless password setting in the parameter table
            // instead of the operator table. @operId is still bound but unused by that statement,
            // and the value returned is the literal '0000'.
            if (model.OperId == "0000")
            {
                sql = "SELECT '0000' FROM selrofen_sys_parameter WHERE vch_parameter = 'wireless_pass' AND vch_value = @password";
            }
           
            var t = _dbHelper.ExecuteQueryAsSingle(sql, CommandType.Text, new DbParameter[]
            {
                new SqlParameter("@operId", model.OperId),
                new SqlParameter("@password", model.Password ?? string.Empty)
            });
            // No matching row means the account or password is wrong.
            if (t == null)
            {
                resp.Datas = GetErrorResponse("操作员或密码有误请重新输入!");
                return resp;
            }
            var reSlut = t.ToString();
            // The device row for MachineNo is inserted when none exists and updated otherwise, so
            // each login stamps the machine with operator, factory number and current server time.
            // A null count result takes the update branch.
            var isExit = _dbHelper.ExecuteQueryAsSingle("Select count(1) from selrofen_sys_plane  where plane = @machineNo", CommandType.Text,
                new DbParameter[] { new SqlParameter("@machineNo", model.MachineNo ?? string.Empty) });
            if (isExit != null && isExit.TryDecimal2(0)==0)
            {
                _dbHelper.ExecuteNonQuery(@"insert selrofen_sys_plane(radin_no,plane,writer,update_time,group_no,vch_cdtflag)  values 
                 ('',@machineNo,@operId,getdate(),@factoryNo,'2')", CommandType.Text, new DbParameter[]
                {
                    new SqlParameter("@machineNo", model.MachineNo ?? string.Empty),
                    new SqlParameter("@operId", model.OperId),
                    new SqlParameter("@factoryNo", model.FactoryNo ?? string.Empty)
                });
            }
            else
            {
                _dbHelper.ExecuteNonQuery(@"update selrofen_sys_plane set writer = @operId,update_time = GetDate(),group_no=@factoryNo
		where plane = @machineNo", CommandType.Text, new DbParameter[]
                {
                    new SqlParameter("@operId", model.OperId),
                    new SqlParameter("@factoryNo", model.FactoryNo ?? string.Empty),
                    new SqlParameter("@machineNo", model.MachineNo ?? string.Empty)
                });
            }
            // The record passes operator name with size 8, a timestamp with size 12 (yyMMddHHmmss
            // is exactly 12 characters, two digits each from year to second) and the welcome text
            // with size 200. It is returned as one DataModel with Index 1.
            resp.Code = 0;
            List<DataModel> newresp = new List<DataModel>();
            List<byte> list = new List<byte>();
            list.AddRange(StringToByteArray(reSlut, 8));
            list.AddRange(StringToByteArray(DateTime.Now.ToString("yyMMddHHmmss"), 12));
            list.AddRange(StringToByteArray("欢迎您!祝你工作愉快", 200));
            newresp.Add(new DataModel { Index = 1, Data = list.ToArray(), Length = list.Count });
            resp.Datas = GetSuccessResponse(newresp);
            return resp;
        }

        public ReturnModel ChangePassword(OperChangePasswordModel model)
        {
            ReturnModel resp = new ReturnModel();
            // Account 0000 is refused before any other check, so its password cannot be changed
            // here.
            if (model.OperId == "0000")
            {
                resp.Datas = GetErrorResponse("system账号的密码不能修改");
                return resp;
            }
            if (string.IsNullOrEmpty(model.OldPassword))
            {
                resp.Datas = GetErrorResponse("原密码不能为空");
                return resp;
            }
            if (string.IsNullOrEmpty(model.NewPassword))
            {
                resp.Datas = GetErrorResponse("新密码不能为空");
                return resp;
            }
            var vch_operid = model.OperId;
            var sql = string.Empty;
            if ("0000".Equals(vch_operid))
            {
                sql = string.Format("select vch_value from selrofen_sys_parameter WHERE vch_parameter = 'system_pass'");
            }
            else
            {
                sql = "select vch_password from selrofen_sys_operator WHERE vch_operID = @operId";
            }
           
            var t = _dbHelper.ExecuteQueryAsSingle(sql, CommandType.Text,
                new DbParameter[] { new SqlParameter("@operId", vch_operid ?? string.Empty) });
            // A missing operator yields an empty stored password, which cannot equal the non-empty
            // OldPassword checked above, so the request fails as a wrong password. Only the stored
            // value is trimmed before the exact comparison.
            var password =  t!= null ? t.ToString().Trim() : "";
            if (model.OldPassword != password)
            {
                resp.Datas = GetErrorResponse("原密码不正确！");
                return resp;
            }
            if ("0000".Equals(vch_operid))
            {
                sql = "UPDATE selrofen_sys_parameter SET vch_value = @newPassword WHERE vch_parameter = 'system_pass'";
            }
            else
            {
                sql = "UPDATE selrofen_sys_operator SET vch_password = @newPassword  WHERE vch_operID = @operId";
            }
            var result = _dbHelper.ExecuteNonQuery(sql, CommandType.Text, new DbParameter[]
            {
                new SqlParameter("@newPassword", model.NewPassword),
                new SqlParameter("@operId", vch_operid ?? string.Empty)
            });
            // ExecuteNonQuery returns the affected row count; 0 means no row matched the operator
            // id.
            if (result > 0)
            {
                resp.Code = 0;
                resp.Datas = GetSuccessResponse("修改成功！");
            }
            else
            {
                resp.Datas = GetErrorResponse("修改失败，未找到修改内容！");
            }

            return resp;
        }
    }
}
