// Stand-in for the PetaPoco core: Database, running SQL over System.Data.SqlClient and mapping rows by the attributes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PetaPoco.Internal;

namespace PetaPoco
{
    public interface ITransaction : IDisposable
    {
        void Complete();
    }

    /// <summary>Rolls the database's transaction back on Dispose unless Complete was called.</summary>
    internal class Transaction : ITransaction
    {
        private Database _db;

        public Transaction(Database db)
        {
            _db = db;
            _db.BeginTransaction();
        }

        public void Complete()
        {
            _db.CompleteTransaction();
            _db = null;
        }

        public void Dispose() => _db?.AbortTransaction();
    }

    public class Database : IDisposable
    {
        private readonly string _connectionString;
        private SqlConnection _connection;
        private int _connectionDepth;
        private SqlTransaction _transaction;
        private int _transactionDepth;
        private bool _transactionCancelled;

        /// <summary>connectionString is the connection string itself; only SQL Server is spoken.</summary>
        public Database(string connectionString, string providerName = null)
        {
            _connectionString = connectionString;
            EnableAutoSelect = true;
        }

        /// <summary>Queries not starting with SELECT get "SELECT columns FROM table" put in front.</summary>
        public bool EnableAutoSelect { get; set; }

        public ITransaction GetTransaction() => new Transaction(this);

        public void BeginTransaction()
        {
            if (_transactionDepth++ != 0) return;
            Open();
            _transaction = _connection.BeginTransaction();
            _transactionCancelled = false;
        }

        public void AbortTransaction()
        {
            _transactionCancelled = true;
            if (--_transactionDepth == 0) EndTransaction();
        }

        public void CompleteTransaction()
        {
            if (--_transactionDepth == 0) EndTransaction();
        }

        private void EndTransaction()
        {
            if (_transaction == null) return;
            if (_transactionCancelled) _transaction.Rollback(); else _transaction.Commit();
            _transaction.Dispose();
            _transaction = null;
            Close();
        }

        public void Dispose()
        {
            _transaction?.Dispose();
            _transaction = null;
            _connection?.Dispose();
            _connection = null;
            _connectionDepth = 0;
        }

        private void Open()
        {
            if (_connectionDepth == 0)
            {
                var connection = new SqlConnection(_connectionString);
                connection.Open();
                _connection = connection;
            }
            _connectionDepth++;
        }

        private void Close()
        {
            if (--_connectionDepth != 0) return;
            _connection.Dispose();
            _connection = null;
        }

        /// <summary>Runs work on a command for sql whose @0..@n take args; SqlParameter arguments go in as they are.</summary>
        private T Run<T>(string sql, object[] args, Func<SqlCommand, T> work)
        {
            Open();
            try
            {
                var values = new List<object>();
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = Sql.ProcessParams(sql, args, values);
                    cmd.Transaction = _transaction;
                    foreach (var value in values) cmd.Parameters.Add(ToParameter(value, "@" + cmd.Parameters.Count));
                    try { return work(cmd); }
                    finally { cmd.Parameters.Clear(); }
                }
            }
            finally { Close(); }
        }

        private static SqlParameter ToParameter(object value, string name)
        {
            var given = value as SqlParameter;
            if (given != null)
            {
                given.ParameterName = name;
                return given;
            }
            var p = new SqlParameter { ParameterName = name };
            var ansi = value as AnsiString;
            if (ansi != null)
            {
                p.DbType = DbType.AnsiString;
                value = ansi.Value;
            }
            else if (value != null && value.GetType().IsEnum) value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            p.Value = value ?? DBNull.Value;
            return p;
        }

        public int Execute(string sql, params object[] args) => Run(sql, args, cmd => cmd.ExecuteNonQuery());

        public int Execute(Sql sql) => Execute(sql.SQL, sql.Arguments);

        public T ExecuteScalar<T>(string sql, params object[] args) => (T)ChangeType(Run(sql, args, cmd => cmd.ExecuteScalar()), typeof(T));

        public T ExecuteScalar<T>(Sql sql) => ExecuteScalar<T>(sql.SQL, sql.Arguments);

        public List<T> Fetch<T>(string sql, params object[] args)
        {
            if (EnableAutoSelect) sql = AddSelectClause<T>(sql);
            return Run(sql, args, cmd =>
            {
                using (var reader = cmd.ExecuteReader()) return Read<T>(reader);
            });
        }

        public List<T> Fetch<T>(Sql sql) => Fetch<T>(sql.SQL, sql.Arguments);

        /// <summary>
        /// This stub reads every row into a list before returning. PetaPoco's Query instead yields
        /// rows lazily from a reader that stays open while the caller enumerates.
        /// </summary>
        public IEnumerable<T> Query<T>(string sql, params object[] args) => Fetch<T>(sql, args);

        public IEnumerable<T> Query<T>(Sql sql) => Fetch<T>(sql.SQL, sql.Arguments);

        public T Single<T>(string sql, params object[] args) => Fetch<T>(sql, args).Single();

        public T SingleOrDefault<T>(Sql sql) => Fetch<T>(sql).SingleOrDefault();

        public T SingleOrDefault<T>(object primaryKey) => Fetch<T>(WhereKey<T>(), primaryKey).SingleOrDefault();

        public bool Exists<T>(object primaryKey) => Exists<T>(Escape(PocoData.ForType(typeof(T)).TableInfo.PrimaryKey) + "=@0", primaryKey);

        public bool Exists<T>(string sqlCondition, params object[] args) =>
            ExecuteScalar<int>("SELECT COUNT(*) FROM " + Escape(PocoData.ForType(typeof(T)).TableInfo.TableName) + " WHERE " + sqlCondition, args) > 0;

        /// <summary>Reads every row of sql and hands back the requested page (pages count from 1).</summary>
        public Page<T> Page<T>(long page, long itemsPerPage, Sql sql)
        {
            // PetaPoco instead runs a COUNT query and a paged SELECT on the server. Here the
            // totals come from the full list: 25 rows at 10 per page give (25 + 9) / 10 = 3 pages.
            var all = Fetch<T>(sql);
            return new Page<T>
            {
                CurrentPage = page,
                ItemsPerPage = itemsPerPage,
                TotalItems = all.Count,
                TotalPages = (all.Count + itemsPerPage - 1) / itemsPerPage,
                Items = all.Skip((int)((page - 1) * itemsPerPage)).Take((int)itemsPerPage).ToList()
            };
        }

        public void Fill(DataTable table, string sql, params object[] args) => Run(sql, args, cmd => new SqlDataAdapter(cmd).Fill(table));

        public void Fill(DataSet set, string sql, params object[] args) => Run(sql, args, cmd => new SqlDataAdapter(cmd).Fill(set));

        public DataTable FillDataTable(string sql, params object[] args)
        {
            var table = new DataTable();
            Fill(table, sql, args);
            return table;
        }

        /// <summary>A poco is new while its primary key holds null or its type's default value.</summary>
        public bool IsNew(string primaryKeyName, object poco)
        {
            var key = KeyValue(poco, primaryKeyName);
            return key == null || (key.GetType().IsValueType && key.Equals(Activator.CreateInstance(key.GetType())));
        }

        public object Insert(object poco)
        {
            var ti = PocoData.ForType(poco.GetType()).TableInfo;
            return Insert(ti.TableName, ti.PrimaryKey, ti.AutoIncrement, poco);
        }

        /// <summary>Inserts the poco's columns; an auto-increment key is left to the table and read back into the poco.</summary>
        public object Insert(string tableName, string primaryKeyName, bool autoIncrement, object poco)
        {
            var pd = PocoData.ForType(poco.GetType());
            var cols = pd.Columns.Values.Where(c => !c.ResultColumn && !(autoIncrement && string.Equals(c.ColumnName, primaryKeyName, StringComparison.OrdinalIgnoreCase))).ToList();
            var sql = "INSERT INTO " + Escape(tableName) + " (" + string.Join(",", cols.Select(c => Escape(c.ColumnName))) + ") VALUES ("
                + string.Join(",", cols.Select((c, i) => "@" + i)) + ")";
            var args = cols.Select(c => c.PropertyInfo.GetValue(poco, null)).ToArray();
            if (!autoIncrement)
            {
                Execute(sql, args);
                return KeyValue(poco, primaryKeyName);
            }
            var id = ExecuteScalar<object>(sql + ";SELECT SCOPE_IDENTITY()", args);
            PocoColumn key;
            if (pd.Columns.TryGetValue(primaryKeyName, out key)) key.PropertyInfo.SetValue(poco, ChangeType(id, key.PropertyInfo.PropertyType), null);
            return id;
        }

        public int Update(object poco)
        {
            var ti = PocoData.ForType(poco.GetType()).TableInfo;
            return Update(ti.TableName, ti.PrimaryKey, poco, null);
        }

        public int Update(string tableName, string primaryKeyName, object poco) => Update(tableName, primaryKeyName, poco, null);

        /// <summary>Updates the named columns (all but the key and result columns when null) of the row with the poco's key.</summary>
        public int Update(string tableName, string primaryKeyName, object poco, IEnumerable<string> columns)
        {
            var pd = PocoData.ForType(poco.GetType());
            var cols = pd.Columns.Values.Where(c => !c.ResultColumn && !string.Equals(c.ColumnName, primaryKeyName, StringComparison.OrdinalIgnoreCase)
                && (columns == null || columns.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase))).ToList();
            var args = cols.Select(c => c.PropertyInfo.GetValue(poco, null)).Concat(new[] { KeyValue(poco, primaryKeyName) }).ToArray();
            return Execute("UPDATE " + Escape(tableName) + " SET " + string.Join(", ", cols.Select((c, i) => Escape(c.ColumnName) + "=@" + i))
                + " WHERE " + Escape(primaryKeyName) + "=@" + cols.Count, args);
        }

        public int Update<T>(string sql, params object[] args) => Execute("UPDATE " + Escape(PocoData.ForType(typeof(T)).TableInfo.TableName) + " " + sql, args);

        public int Delete(object poco)
        {
            var ti = PocoData.ForType(poco.GetType()).TableInfo;
            return Execute("DELETE FROM " + Escape(ti.TableName) + " WHERE " + Escape(ti.PrimaryKey) + "=@0", KeyValue(poco, ti.PrimaryKey));
        }

        public int Delete<T>(Sql sql) => Execute("DELETE FROM " + Escape(PocoData.ForType(typeof(T)).TableInfo.TableName) + " " + sql.SQL, sql.Arguments);

        /// <summary>Takes a T (its key is used) or the key value itself.</summary>
        public int Delete<T>(object pocoOrPrimaryKey)
        {
            if (pocoOrPrimaryKey is T) return Delete(pocoOrPrimaryKey);
            var ti = PocoData.ForType(typeof(T)).TableInfo;
            return Execute("DELETE FROM " + Escape(ti.TableName) + " WHERE " + Escape(ti.PrimaryKey) + "=@0", pocoOrPrimaryKey);
        }

        private static string Escape(string name) => "[" + name + "]";

        private static string WhereKey<T>() => "WHERE " + Escape(PocoData.ForType(typeof(T)).TableInfo.PrimaryKey) + "=@0";

        private static object KeyValue(object poco, string primaryKeyName)
        {
            PocoColumn col;
            if (PocoData.ForType(poco.GetType()).Columns.TryGetValue(primaryKeyName, out col)) return col.PropertyInfo.GetValue(poco, null);
            var pi = poco.GetType().GetProperty(primaryKeyName);
            if (pi == null) throw new ArgumentException("The primary key " + primaryKeyName + " is not a column of " + poco.GetType().Name);
            return pi.GetValue(poco, null);
        }

        private static readonly Regex RxSelect = new Regex(@"\A\s*(SELECT|EXEC|EXECUTE|WITH|DECLARE|SET)\s", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex RxFrom = new Regex(@"\A\s*FROM\s", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static string AddSelectClause<T>(string sql)
        {
            if (sql.StartsWith(";")) return sql.Substring(1);
            if (IsScalar(typeof(T)) || RxSelect.IsMatch(sql)) return sql;
            var pd = PocoData.ForType(typeof(T));
            var table = Escape(pd.TableInfo.TableName);
            var cols = pd.QueryColumns.Length == 0 ? "NULL" : string.Join(", ", pd.QueryColumns.Select(c => table + "." + Escape(c)));
            return RxFrom.IsMatch(sql) ? "SELECT " + cols + " " + sql : "SELECT " + cols + " FROM " + table + " " + sql;
        }

        private static bool IsScalar(Type t) => t.IsValueType || t == typeof(string) || t == typeof(byte[]);

        /// <summary>Scalar T takes the first column; a poco gets each field whose name matches a column, nulls left at default.</summary>
        private static List<T> Read<T>(IDataReader reader)
        {
            var list = new List<T>();
            var type = typeof(T);
            var pd = IsScalar(type) ? null : PocoData.ForType(type);
            while (reader.Read())
            {
                if (pd == null)
                {
                    list.Add((T)ChangeType(reader.GetValue(0), type));
                    continue;
                }
                var poco = (T)Activator.CreateInstance(type);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    PocoColumn col;
                    if (!reader.IsDBNull(i) && pd.Columns.TryGetValue(reader.GetName(i), out col))
                        col.PropertyInfo.SetValue(poco, ChangeType(reader.GetValue(i), col.PropertyInfo.PropertyType), null);
                }
                list.Add(poco);
            }
            return list;
        }

        private static object ChangeType(object value, Type type)
        {
            if (value == null || value is DBNull) return type.IsValueType ? Activator.CreateInstance(type) : null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
