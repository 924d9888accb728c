/*
 * Stores and reads one client configuration record in the xcx_mq_helper table through the static
 * DbHelperSQL helper: shop, login and phone fields, an activation code and state, and database
 * connection details. None of the statements has a WHERE clause, so reads use the first row
 * returned and updates or deletes act on every row. This means the table is treated as holding a
 * single record. DataRowToModel turns a result row into the model, and the other methods build
 * fixed SQL text with typed parameters and reduce the helper's results to a bool or a string.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Assistant.Garlario.Model;

namespace Assistant.Garlario.DAL
{
    /// <summary>
    /// 客户端配置
    /// </summary>
    public static class DAL_xcx_mq_helper
    {
        #region Maod

        /// <summary>
        /// True when DbHelperSQL.Exists finds a nonzero count for the table, that is, when any
        /// configuration row has been saved.
        /// </summary>
        public static bool Exists()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from xcx_mq_helper");
            return DbHelperSQL.Exists(strSql.ToString());
        }


        /// <summary>
        /// Inserts a new row from every model field and returns true when DbHelperSQL.ExecuteSql
        /// reports a nonzero result. It does not check for an existing row, so calling it twice
        /// leaves two rows, and GetModel then reads only the first one returned.
        /// </summary>
        public static bool Add(Assistant.Garlario.Model.xcx_mq_helper model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into xcx_mq_helper(");
            strSql.Append(" [ShopId],[UserName],[PassWord],[PhoneNo],[AutoCode],");
            strSql.Append(" [ActiveState],[ConnectionString],[DbServer],[DbName],[DbUser],");
            strSql.Append(" [DbPass],[ProductName]");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@ShopId,@UserName,@PassWord,@PhoneNo,@AutoCode,");
            strSql.Append("@ActiveState,@ConnectionString,@DbServer,@DbName,@DbUser,");
            strSql.Append("@DbPass,@ProductName");
            strSql.Append(")");
            // The appended SELECT returns the new identity value, but this method only compares
            // the ExecuteSql result with zero and never reads that value.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@ShopId", SqlDbType.VarChar,50),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneNo", SqlDbType.VarChar,50),
					new SqlParameter("@AutoCode", SqlDbType.VarChar,50),
					new SqlParameter("@ActiveState", SqlDbType.Char,1),
					new SqlParameter("@ConnectionString", SqlDbType.VarChar,50),
					new SqlParameter("@DbServer", SqlDbType.VarChar,50),
					new SqlParameter("@DbName", SqlDbType.VarChar,50),
					new SqlParameter("@DbUser", SqlDbType.VarChar,50),
					new SqlParameter("@DbPass", SqlDbType.VarChar,50),
					new SqlParameter("@ProductName", SqlDbType.VarChar,50)};
            parameters[0].Value = model.ShopId;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.PassWord;
            parameters[3].Value = model.PhoneNo;
            // AutoCode, ActiveState and ProductName turn null into an empty string before the
            // insert. The other fields are passed exactly as the model holds them.
            parameters[4].Value = string.IsNullOrEmpty(model.AutoCode) ? string.Empty : model.AutoCode;
            parameters[5].Value = string.IsNullOrEmpty(model.ActiveState) ? string.Empty : model.ActiveState;
            parameters[6].Value = model.ConnectionString;
            parameters[7].Value = model.DbServer;
            parameters[8].Value = model.DbName;
            parameters[9].Value = model.DbUser;
            parameters[10].Value = model.DbPass;
            parameters[11].Value = string.IsNullOrEmpty(model.ProductName) ? string.Empty : model.ProductName;
            var result = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Zero from ExecuteSql becomes false and any other value becomes true.
            return result == 0 ? false : true;
        }


        /// <summary>
        /// Overwrites all twelve columns with the model's values. Unlike Add, it passes AutoCode,
        /// ActiveState and ProductName through without replacing null with an empty string.
        /// </summary>
        public static bool Update(Assistant.Garlario.Model.xcx_mq_helper model)
        {
            StringBuilder strSql = new StringBuilder();
            // With no WHERE clause, every row in the table gets the same values. If the table is
            // empty, nothing changes, and the zero result makes the method return false.
            strSql.Append("UPDATE xcx_mq_helper SET");
            strSql.Append(" [ShopId] = @ShopId, [UserName] = @UserName, [PassWord] = @PassWord, [PhoneNo] = @PhoneNo, [AutoCode] = @AutoCode,");
            strSql.Append(" [ActiveState] = @ActiveState, [ConnectionString] = @ConnectionString, [DbServer] = @DbServer, [DbName] = @DbName,");
            strSql.Append(" [DbUser] = @DbUser, [DbPass] = @DbPass, [ProductName] = @ProductName");
            SqlParameter[] parameters = {
					new SqlParameter("@ShopId", SqlDbType.VarChar,50),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneNo", SqlDbType.VarChar,50),
					new SqlParameter("@AutoCode", SqlDbType.VarChar,50),
					new SqlParameter("@ActiveState", SqlDbType.Char,1),
					new SqlParameter("@ConnectionString", SqlDbType.VarChar,50),
					new SqlParameter("@DbServer", SqlDbType.VarChar,50),
					new SqlParameter("@DbName", SqlDbType.VarChar,50),
					new SqlParameter("@DbUser", SqlDbType.VarChar,50),
					new SqlParameter("@DbPass", SqlDbType.VarChar,50),
					new SqlParameter("@ProductName", SqlDbType.VarChar,50)};
            parameters[0].Value = model.ShopId;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.PassWord;
            parameters[3].Value = model.PhoneNo;
            parameters[4].Value = model.AutoCode;
            parameters[5].Value = model.ActiveState;
            parameters[6].Value = model.ConnectionString;
            parameters[7].Value = model.DbServer;
            parameters[8].Value = model.DbName;
            parameters[9].Value = model.DbUser;
            parameters[10].Value = model.DbPass;
            parameters[11].Value = model.ProductName;
            var result = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return result == 0 ? false : true;
        }


        /// <summary>
        /// Runs SELECT * and maps only the first row of the first table. It returns null when the
        /// table has no rows.
        /// </summary>
        public static xcx_mq_helper GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from xcx_mq_helper");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the "activated" label only when the stored value equals the string "1". A null
        /// result or any other value, such as "0" or an empty string, gives the "not activated"
        /// label.
        /// </summary>
        public static string GetActiveState()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ActiveState from xcx_mq_helper");
            var result = DbHelperSQL.GetSingle(strSql.ToString());
            // The null check comes first so that an empty table cannot lead to calling Equals on
            // null.
            if (result != null && result.Equals("1"))
            {
                return "已激活";
            }
            return "未激活";
            
        }
        /// <summary>
        /// Returns the stored AutoCode as text, or an empty string when DbHelperSQL.GetSingle
        /// returns null.
        /// </summary>
        public static string GetAutoCode()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AutoCode from xcx_mq_helper");
            var result = DbHelperSQL.GetSingle(strSql.ToString());
            if (result == null)
            {
                return "";
            }

            return result.ToString();

        }

        /// <summary>
        /// Sets only the activation code and state, on every row, and leaves the connection and
        /// login fields untouched. ActiveState is sent as a one-character Char parameter, so "1" is
        /// the value GetActiveState reads as activated.
        /// </summary>
        public static bool UpdateActive(string AutoCode, string ActiveState)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update xcx_mq_helper set AutoCode=@AutoCode,ActiveState=@ActiveState");
            SqlParameter[] parameters = {
					new SqlParameter("@AutoCode", SqlDbType.VarChar,50),
					new SqlParameter("@ActiveState", SqlDbType.Char,1)};
            parameters[0].Value = AutoCode;
            parameters[1].Value = ActiveState;
            var result = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return result == 0 ? false : true;
        }

        /// <summary>
        /// Removes every row of the configuration table. Afterward, Exists reports false and
        /// GetModel returns null.
        /// </summary>
        public static bool Delete()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete xcx_mq_helper");
            // The ExecuteSql result is stored as an object and only compared with null, so the
            // number of rows removed does not affect the return value.
            object result = DbHelperSQL.ExecuteSql(strSql.ToString());
            if (result == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        //删除小微配置
        public static bool Delete_selrofen_wx_parameter()
        {
            // Clears every row of selrofen_wx_parameter, a second table that this class otherwise
            // never reads or writes. It uses the same null check on the ExecuteSql result as
            // Delete.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete selrofen_wx_parameter");
            object result = DbHelperSQL.ExecuteSql(strSql.ToString());
            if (result == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Copies a result row into a new model. A null row gives a model with all fields left at
        /// their defaults. A column missing from the row makes the DataRow indexer throw.
        /// </summary>
        public static Assistant.Garlario.Model.xcx_mq_helper DataRowToModel(DataRow row)
        {
            Assistant.Garlario.Model.xcx_mq_helper model = new Assistant.Garlario.Model.xcx_mq_helper();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is "", so the empty-string
                // test also skips NULL columns. For example, a NULL PhoneNo leaves model.PhoneNo
                // unset.
                if (row["ShopId"] != null && row["ShopId"].ToString() != "")
                {
                    model.ShopId = row["ShopId"].ToString();
                }
                // UserName and PassWord have no empty-string test, so a NULL or empty value is
                // copied in as "" instead of leaving the field at its default.
                if (row["UserName"] != null)
                {
                    model.UserName = row["UserName"].ToString();
                }
                if (row["PassWord"] != null)
                {
                    model.PassWord = row["PassWord"].ToString();
                }
                if (row["PhoneNo"] != null && row["PhoneNo"].ToString() != "")
                {
                    model.PhoneNo = row["PhoneNo"].ToString();
                }
                if (row["AutoCode"] != null && row["AutoCode"].ToString() != "")
                {
                    model.AutoCode = row["AutoCode"].ToString();
                }
                if (row["ActiveState"] != null && row["ActiveState"].ToString() != "")
                {
                    model.ActiveState = row["ActiveState"].ToString();
                }
                if (row["ConnectionString"] != null && row["ConnectionString"].ToString() != "")
                {
                    model.ConnectionString = row["ConnectionString"].ToString();
                }
                if (row["DbServer"] != null && row["DbServer"].ToString() != "")
                {
                    model.DbServer = row["DbServer"].ToString();
                }
                if (row["DbName"] != null && row["DbName"].ToString() != "")
                {
                    model.DbName = row["DbName"].ToString();
                }
                if (row["DbUser"] != null && row["DbUser"].ToString() != "")
                {
                    model.DbUser = row["DbUser"].ToString();
                }
                if (row["DbPass"] != null && row["DbPass"].ToString() != "")
                {
                    model.DbPass = row["DbPass"].ToString();
                }
                if (row["ProductName"] != null && row["ProductName"].ToString() != "")
                {
                    model.ProductName = row["ProductName"].ToString();
                }
            }
            return model;
        }
        #endregion  成员方法
    }
}
