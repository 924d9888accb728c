// Stand-in for the POS's SQL Server: the SQLite database (schema + seed, created fresh at each start), sessions and procedures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Creates a fresh SQLite database from sql/schema.sql and sql/seed.sql at each Create,
    /// deleting any file already at that path, so unlike SQL Server no data is kept from an earlier
    /// run; procedures are then parsed from sql/procs.
    /// </summary>
    class Database
    {
        public string File;
        public readonly Dictionary<string, Proc> Procs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Each column name's declared type, as the first table that has it declares it.</summary>
        public readonly Dictionary<string, string> Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static long tranIds;

        public static string SqlDir
        {
            get
            {
                var d = Path.Combine(Path.GetDirectoryName(typeof(Database).Assembly.Location), "sql");
                return Directory.Exists(d) ? d : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
            }
        }

        /// <summary>Text columns of CREATE TABLE compare as the POS's Chinese_PRC_CI_AS does: case and trailing spaces ignored.</summary>
        /// <summary>IDENTITY columns become SQLite's INTEGER PRIMARY KEY AUTOINCREMENT (other primary keys then dropped).</summary>
        public static string Collate(string ddl)
        {
            const RegexOptions ic = RegexOptions.IgnoreCase;
            ddl = Regex.Replace(ddl, @"\b((?:n?varchar|n?char|n?text)\s*(?:\(\s*(?:\d+|max)\s*\))?)(?!\s*COLLATE)", "$1 COLLATE CI_AS", ic);
            ddl = Regex.Replace(ddl, @"\s+(NON)?CLUSTERED\b|\s+ON\s+(""PRIMARY""|\[PRIMARY\])", "", ic);
            var identity = new Regex(@"\b(?:(?:big|small|tiny)?int|(?:numeric|decimal)\s*\(\s*\d+\s*(?:,\s*0\s*)?\))\s+IDENTITY\b\s*(?:\(\s*\d+\s*,\s*\d+\s*\))?", ic);
            if (!identity.IsMatch(ddl)) return ddl;
            // When the text has any IDENTITY column, every other PRIMARY KEY clause in the whole
            // text is removed, so those keys are not checked for uniqueness as SQL Server checks
            // them.
            ddl = Regex.Replace(ddl, @",\s*(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*\([^)]*\)|\s+PRIMARY\s+KEY\b", "", ic);
            // The IDENTITY(seed, increment) part is replaced whole, so new rows are numbered one
            // above the largest id so far, whatever seed and increment SQL Server was given.
            return identity.Replace(ddl, "INTEGER PRIMARY KEY AUTOINCREMENT");
        }

        public static Database Create(string file)
        {
            SqliteFunction.RegisterFunction(typeof(CiAs));
            var d = new Database { File = file ?? Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N") + ".db") };
            if (System.IO.File.Exists(d.File)) System.IO.File.Delete(d.File);
            if (file == null)
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { foreach (var x in new[] { "", "-wal", "-shm" }) try { System.IO.File.Delete(d.File + x); } catch { } };
            using (var c = d.Open())
            {
                using (var cmd = new SqliteCommand("PRAGMA journal_mode=WAL", c)) cmd.ExecuteNonQuery();
                foreach (var script in new[] { "schema.sql", "seed.sql" })
                {
                    var text = System.IO.File.ReadAllText(Path.Combine(SqlDir, script));
                    using (var cmd = new SqliteCommand(script == "schema.sql" ? Collate(text) : text, c))
                        try { cmd.ExecuteNonQuery(); }
                        catch (SqliteException e) { throw new SqlError("sql/" + script + ": " + e.Message.Replace("\r", "").Replace("\n", " ")); }
                }
                using (var cmd = new SqliteCommand("SELECT p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'", c))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) if (!d.Columns.ContainsKey(r.GetString(0))) d.Columns[r.GetString(0)] = r.GetString(1);
            }
            var procs = Path.Combine(SqlDir, "procs");
            if (Directory.Exists(procs))
                foreach (var f in Directory.GetFiles(procs, "*.sql").OrderBy(x => x))
                {
                    try
                    {
                        var p = Proc.Parse(System.IO.File.ReadAllText(f));
                        d.Procs[p.Name] = p;
                    }
                    catch (Exception e) { Console.Error.WriteLine("SqlServerStandIn: " + f + " skipped: " + e.Message); }
                }
            using (var c = d.Open())
                foreach (var p in d.Procs.Values)
                    foreach (var a in p.Params.Select(x => x.Name).DefaultIfEmpty(null))
                        using (var cmd = new SqliteCommand("INSERT INTO standin_procs VALUES (@n, @t, @p)", c))
                        {
                            cmd.Parameters.Add(new SqliteParameter("@n", p.Name));
                            cmd.Parameters.Add(new SqliteParameter("@t", p.Function ? "FN" : "P"));
                            cmd.Parameters.Add(new SqliteParameter("@p", a));
                            cmd.ExecuteNonQuery();
                        }
            return d;
        }

        public SqliteConnection Open()
        {
            var c = new SqliteConnection("Data Source=" + File + ";Version=3");
            c.Open();
            using (var cmd = new SqliteCommand("PRAGMA busy_timeout=15000", c)) cmd.ExecuteNonQuery();
            return c;
        }

        public long NextTranId() => System.Threading.Interlocked.Increment(ref tranIds);
    }

    [SqliteFunction(Name = "CI_AS", FuncType = FunctionType.Collation)]
    class CiAs : SqliteFunction
    {
        /// <summary>
        /// OrdinalIgnoreCase orders by character code, not by the Chinese_PRC sort order SQL Server
        /// uses, so ORDER BY on Chinese text can come out in another order.
        /// </summary>
        public override int Compare(string a, string b) => string.Compare(a?.TrimEnd(' '), b?.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
    }

    class Session
    {
        public string Database;
        public readonly SqliteConnection Db;
        public readonly Engine Engine;
        public long TranId;
        public Session(Database d) { Db = d.Open(); Engine = new Engine(d, this); }
        public void Reset() { if (TranId != 0) Engine.Rollback(); }
        public void Close() { try { Reset(); } catch { } Db.Dispose(); }
    }

    /// <summary>A procedure or function read from sql/procs/&lt;name&gt;.sql (CREATE PROCEDURE / CREATE FUNCTION).</summary>
    class Proc
    {
        public string Name;
        public bool Function;
        public List<ProcParam> Params = new List<ProcParam>();
        public List<Tok> Body;

        public static Proc Parse(string text)
        {
            var t = Lexer.Lex(text);
            int i = 0;
            if (t[i].U != "CREATE") throw new SqlError("a procedure file starts with CREATE PROCEDURE or CREATE FUNCTION");
            var p = new Proc { Function = t[i + 1].U == "FUNCTION" };
            i += 2;
            while (t[i + 1].Is(".")) i += 2;
            p.Name = t[i++].Text;
            bool paren = t[i].Is("(");
            if (paren) i++;
            while (t[i].Kind == K.Var)
            {
                var q = new ProcParam { Name = t[i++].Text };
                int depth = 0;
                var type = new List<Tok>();
                for (; depth > 0 || !(t[i].Is(",") || t[i].Is(")") || t[i].Is("=") || t[i].U == "AS" || t[i].U == "OUTPUT" || t[i].U == "OUT"); i++)
                {
                    if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
                    type.Add(t[i]);
                }
                q.Type = string.Join(" ", type.Select(x => x.Text)).ToLowerInvariant();
                if (t[i].Is("=")) { q.Default = new List<Tok>(); for (i++; !(t[i].Is(",") || t[i].Is(")") || t[i].U == "AS" || t[i].U == "OUTPUT" || t[i].U == "OUT"); i++) q.Default.Add(t[i]); }
                if (t[i].U == "OUTPUT" || t[i].U == "OUT") { q.Output = true; i++; }
                if (t[i].Is(",")) i++;
                p.Params.Add(q);
            }
            if (paren) i++;
            while (t[i].U != "AS") i++;
            i++;
            if (p.Function)
            {
                int end = t.Count;
                if (t[i].U == "BEGIN") { i++; end = t.FindLastIndex(x => x.U == "END"); }
                if (t[i].U == "RETURN") i++;
                while (end > i && t[end - 1].Is(";")) end--;
                if (t[i].Is("(") && Engine.Close(t, i) == end - 1) { i++; end--; }
                p.Body = t.GetRange(i, end - i);
            }
            else p.Body = t.Skip(i).ToList();
            return p;
        }
    }

    class ProcParam
    {
        public string Name, Type;
        public List<Tok> Default;
        public bool Output;
    }
}
