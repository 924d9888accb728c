using System;
using System.Data.SqlClient;

namespace Assistant.Kernel
{
    /// <summary>Keeps the assistant's key/value settings (XCX.User, WarnDate ...) in the POS table sys_Assistant_paramter(Pkey, PValue).</summary>
    public static class DbValueHelper
    {
        private static string _connectionString;

        public static void InitConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>PValue of the key, or an empty string when the key is absent; an empty connectionString uses InitConnection's.</summary>
        public static string GetkeyValue(string key, string connectionString)
        {
            using (SqlConnection con = new SqlConnection(string.IsNullOrEmpty(connectionString) ? _connectionString : connectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT PValue FROM sys_Assistant_paramter WHERE Pkey = @Pkey", con))
            {
                cmd.Parameters.AddWithValue("@Pkey", key);
                con.Open();
                object value = cmd.ExecuteScalar();
                return value == null || value == DBNull.Value ? string.Empty : value.ToString();
            }
        }

        /// <summary>Updates the key's PValue, inserting the key when absent.</summary>
        public static void SetKeyValue(string key, string value, string connectionString)
        {
            using (SqlConnection con = new SqlConnection(string.IsNullOrEmpty(connectionString) ? _connectionString : connectionString))
            using (SqlCommand cmd = new SqlCommand(@"IF EXISTS (SELECT 1 FROM sys_Assistant_paramter WHERE Pkey = @Pkey)
    UPDATE sys_Assistant_paramter SET PValue = @PValue WHERE Pkey = @Pkey
ELSE
    INSERT INTO sys_Assistant_paramter (Pkey, PValue) VALUES (@Pkey, @PValue)", con))
            {
                cmd.Parameters.AddWithValue("@Pkey", key);
                cmd.Parameters.AddWithValue("@PValue", (object)value ?? DBNull.Value);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
