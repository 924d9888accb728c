// Stand-in for the POS's SQL Server: runs the T-SQL subset the project uses (statements, IF/ELSE, BEGIN/END, DECLARE/SET,
// EXEC, RETURN, transactions) and rewrites each statement's T-SQL forms for SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs T-SQL batches and procedure bodies statement by statement on the session's SQLite
    /// connection, with variables held in one Ctx per batch or call and bound as SQLite parameters.
    /// A failing statement throws out of the whole run, where SQL Server often ends only that
    /// statement and goes on with the batch.
    /// </summary>
    class Ctx
    {
        public readonly Dictionary<string, object> Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<string> StrVars = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<string> RealVars = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public List<Output> Outs;
        public int? Return;
        public long RowCount;
    }

    class Engine
    {
        readonly Database db;
        readonly Session s;
        int tranDepth;
        const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
        static readonly HashSet<string> Starts = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE", "WHILE", "COMMIT", "ROLLBACK", "PRINT", "RAISERROR", "CREATE", "DROP", "TRUNCATE" };
        static readonly HashSet<string> StrFuncs = new HashSet<string> { "SUBSTRING", "LTRIM", "RTRIM", "REPLACE", "UPPER", "LOWER", "LEFT", "RIGHT", "ISNULL", "CONVERT", "CAST" };
        static readonly HashSet<string> Hints = new HashSet<string> { "NOLOCK", "ROWLOCK", "UPDLOCK", "READPAST", "HOLDLOCK", "TABLOCK", "READUNCOMMITTED" };

        public Engine(Database db, Session s) { this.db = db; this.s = s; }

        public void Begin()
        {
            if (tranDepth++ == 0) { Sql("BEGIN"); s.TranId = db.NextTranId(); }
        }

        public void Commit()
        {
            // A COMMIT with no open transaction is passed over, where SQL Server raises an error.
            if (tranDepth > 0 && --tranDepth == 0) { Sql("COMMIT"); s.TranId = 0; }
        }

        public void Rollback()
        {
            // Likewise a ROLLBACK with none open does nothing here instead of raising an error.
            if (tranDepth > 0) { tranDepth = 0; Sql("ROLLBACK"); s.TranId = 0; }
        }

        void Sql(string sql) { using (var c = new SqliteCommand(sql, s.Db)) c.ExecuteNonQuery(); }

        public void RunBatch(string sql, List<Output> outs) => Run(Lexer.Lex(sql), new Ctx { Outs = outs });

        public void RunSql(string sql, List<Param> pars, List<Output> outs)
        {
            var c = new Ctx { Outs = outs };
            foreach (var p in pars) Set(c, p.Name, p.Value, p.Type.Code == 0xE7 || p.Type.Code == 0xA7 || p.Type.Code == 0xEF || p.Type.Code == 0xAF);
            Run(Lexer.Lex(sql), c);
            foreach (var p in pars.Where(x => x.Output)) p.Value = c.Vars[At(p.Name)];
        }

        /// <summary>A stored procedure called by RPC: parameters by name (or by position when unnamed).</summary>
        public int Call(string name, List<Param> pars, List<Output> outs)
        {
            var proc = Find(name);
            var args = pars.Select((p, i) => p.Name.Length == 0 && i < proc.Params.Count ? proc.Params[i].Name : At(p.Name.Trim())).ToList();
            var c = Invoke(proc, args, pars.Select(p => p.Value).ToList(), outs);
            for (int i = 0; i < pars.Count; i++) if (pars[i].Output) pars[i].Value = c.Vars.TryGetValue(args[i], out var v) ? v : null;
            return c.Return ?? 0;
        }

        Proc Find(string name)
        {
            var n = name.Split('.').Last().Trim('[', ']');
            if (!db.Procs.TryGetValue(n, out var proc) || proc.Function) throw new SqlError("Could not find stored procedure '" + n + "'.");
            return proc;
        }

        Ctx Invoke(Proc proc, List<string> names, List<object> values, List<Output> outs)
        {
            var c = new Ctx { Outs = outs };
            // A parameter without a default that gets no value just stays null; SQL Server refuses
            // such a call with an error.
            foreach (var p in proc.Params) Set(c, p.Name, p.Default == null ? null : Scalar(p.Default, c), IsStr(p.Type), IsReal(p.Type));
            for (int i = 0; i < names.Count; i++)
            {
                if (!proc.Params.Any(p => p.Name.Equals(names[i], StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError("Procedure or function " + proc.Name + " has no parameter named " + names[i] + ".");
                c.Vars[names[i]] = values[i];
            }
            Run(proc.Body, c);
            return c;
        }

        static string At(string n) => n.StartsWith("@") ? n : "@" + n;
        static bool IsStr(string type) => type.Contains("char") || type.Contains("text");
        static bool IsReal(string type) => type.StartsWith("decimal") || type.StartsWith("numeric") || type.Contains("money") || type.StartsWith("float") || type == "real";
        static void Set(Ctx c, string name, object v, bool str, bool real = false)
        {
            c.Vars[At(name)] = v;
            if (str) c.StrVars.Add(At(name));
            if (real) c.RealVars.Add(At(name));
        }

        void Run(List<Tok> t, Ctx c)
        {
            for (int i = 0; i < t.Count;) if (!Exec(t, ref i, c)) return;
        }

        /// <summary>Index just past the statement (or IF/WHILE condition when cond) that starts at s.</summary>
        static int End(List<Tok> t, int s, bool cond)
        {
            int depth = 0, cases = 0;
            string first = cond ? null : t[s].U;
            bool selected = false, set = false;
            for (int i = cond ? s : s + 1; i < t.Count; i++)
            {
                var x = t[i];
                if (x.Is("(")) depth++;
                else if (x.Is(")")) depth--;
                else if (depth == 0 && x.Is(";")) return i;
                else if (depth == 0 && x.Kind == K.Word)
                {
                    var u = x.U;
                    var prev = t[i - 1].U;
                    if (u == "CASE") cases++;
                    else if (u == "END" && cases > 0) cases--;
                    else if (u == "ELSE" && cases > 0) { }
                    else if (u == "VALUES") selected = true;
                    else if (Starts.Contains(u))
                    {
                        bool inside = first == "WITH" && !selected ? true
                            : u == "SELECT" ? prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || (first == "INSERT" && !selected)
                            : u == "SET" ? first == "UPDATE" && !set
                            : u == "IF" ? prev == "TABLE" || prev == "VIEW" || prev == "INDEX"
                            : u == "EXEC" || u == "EXECUTE" ? first == "INSERT" && !selected
                            : (u == "DELETE" || u == "UPDATE") && prev == "ON";
                        if (!inside) return i;
                        if (u == "SELECT") selected = true;
                        if (u == "SET") set = true;
                    }
                }
            }
            return t.Count;
        }

        public static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth == 0) return i;
            }
            throw new SqlError("Incorrect syntax: missing ')'.");
        }

        static List<Tok> Range(List<Tok> t, int from, int to) => t.GetRange(from, Math.Max(0, to - from));

        void Skip(List<Tok> t, ref int i)
        {
            var u = t[i].U;
            if (t[i].Is(";")) i++;
            else if (u == "BEGIN" && !(i + 1 < t.Count && (t[i + 1].U == "TRAN" || t[i + 1].U == "TRANSACTION")))
            {
                for (i++; i < t.Count && t[i].U != "END";) Skip(t, ref i);
                i++;
            }
            else if (u == "IF" || u == "WHILE")
            {
                i = End(t, i + 1, true);
                Skip(t, ref i);
                while (i < t.Count && t[i].Is(";")) i++;
                if (u == "IF" && i < t.Count && t[i].U == "ELSE") { i++; Skip(t, ref i); }
            }
            else i = End(t, i, false);
        }

        /// <summary>Runs the statement at i and moves i past it; false once RETURN ran.</summary>
        bool Exec(List<Tok> t, ref int i, Ctx c)
        {
            var x = t[i];
            var u = x.U;
            int e;
            switch (u)
            {
                case "":
                    if (x.Is(";")) { i++; return true; }
                    break;
                case "BEGIN":
                    if (i + 1 < t.Count && (t[i + 1].U == "TRAN" || t[i + 1].U == "TRANSACTION")) { Begin(); i = End(t, i, false); return true; }
                    for (i++; i < t.Count && t[i].U != "END";) if (!Exec(t, ref i, c)) return false;
                    i++;
                    return true;
                case "IF":
                    {
                        e = End(t, i + 1, true);
                        bool cond = Cond(Range(t, i + 1, e), c);
                        i = e;
                        if (cond) { if (!Exec(t, ref i, c)) return false; } else Skip(t, ref i);
                        while (i < t.Count && t[i].Is(";")) i++;
                        if (i < t.Count && t[i].U == "ELSE")
                        {
                            i++;
                            if (!cond) return Exec(t, ref i, c);
                            Skip(t, ref i);
                        }
                        return true;
                    }
                case "WHILE":
                    {
                        e = End(t, i + 1, true);
                        for (int guard = 0; Cond(Range(t, i + 1, e), c); guard++)
                        {
                            // SQL Server sets no such cap on how often a WHILE body runs.
                            if (guard > 100000) throw new SqlError("WHILE loop does not end.");
                            int j = e;
                            if (!Exec(t, ref j, c)) return false;
                        }
                        i = e;
                        Skip(t, ref i);
                        return true;
                    }
                case "DECLARE":
                    e = End(t, i, false);
                    for (i++; i < e;)
                    {
                        var name = t[i++].Text;
                        int depth = 0, st = i;
                        while (i < e && (depth > 0 || !(t[i].Is("=") || t[i].Is(","))))
                        {
                            if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
                            i++;
                        }
                        var type = string.Join(" ", Range(t, st, i)).ToLowerInvariant();
                        object v = null;
                        if (i < e && t[i].Is("="))
                        {
                            st = ++i;
                            while (i < e && (depth > 0 || !t[i].Is(","))) { if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--; i++; }
                            v = Scalar(Range(t, st, i), c);
                        }
                        // Only text-or-decimal is kept from the type, so a value longer than
                        // varchar(n) is stored whole where SQL Server would truncate it.
                        Set(c, name, v, IsStr(type), IsReal(type));
                        if (i < e && t[i].Is(",")) i++;
                    }
                    i = e;
                    return true;
                case "SET":
                    e = End(t, i, false);
                    // Any other SET, such as SET NOCOUNT ON or SET XACT_ABORT ON, is passed over
                    // with no effect.
                    if (t[i + 1].Kind == K.Var && (t[i + 2].Is("=") || t[i + 2].Is("+=") || t[i + 2].Is("-=")))
                    {
                        var v = Scalar(Range(t, i + 3, e), c);
                        var name = t[i + 1].Text;
                        if (!t[i + 2].Is("=")) v = Scalar(Lexer.Lex("@a " + t[i + 2].Text[0] + " @b"), new Ctx { Vars = { ["@a"] = c.Vars[name], ["@b"] = v } });
                        c.Vars[name] = v;
                    }
                    i = e;
                    return true;
                case "RETURN":
                    e = End(t, i, false);
                    c.Return = e > i + 1 ? Convert.ToInt32(Scalar(Range(t, i + 1, e), c)) : c.Return ?? 0;
                    i = e;
                    return false;
                case "EXEC":
                case "EXECUTE":
                    e = End(t, i, false);
                    ExecProc(Range(t, i + 1, e), c);
                    i = e;
                    return true;
                case "RAISERROR":
                case "THROW":
                    e = End(t, i, false);
                    var args = u == "RAISERROR" ? Args(t, i) : Split(t, i + 1, e);
                    // Every RAISERROR throws, even at severity 10 or less, which SQL Server only
                    // sends as a message; only the message argument is read, so its %s or %d stay
                    // unfilled.
                    throw new SqlError(Convert.ToString(Scalar(args[u == "RAISERROR" ? 0 : Math.Min(1, args.Count - 1)], c)));
                case "COMMIT":
                case "ROLLBACK":
                    if (u == "COMMIT") Commit(); else Rollback();
                    i = End(t, i, false);
                    return true;
                case "PRINT":
                    // The PRINT text is neither evaluated nor returned; SQL Server sends it to the
                    // client as a message.
                    i = End(t, i, false);
                    return true;
                case "SELECT":
                    int k = i + 1;
                    if (k < t.Count && t[k].U == "TOP") k = t[k + 1].Is("(") ? Close(t, k + 1) + 1 : k + 2;
                    if (k + 1 < t.Count && t[k].Kind == K.Var && t[k + 1].Is("="))
                    {
                        e = End(t, i, false);
                        AssignSelect(Range(t, i, e), k - i, c);
                        i = e;
                        return true;
                    }
                    break;
                default:
                    if (i == 0 && x.Kind == K.Word && db.Procs.TryGetValue(u, out var first) && !first.Function)
                    {   // a batch may call a procedure without EXEC in its first statement
                        e = End(t, i, false);
                        ExecProc(Range(t, i, e), c);
                        i = e;
                        return true;
                    }
                    break;
            }
            e = End(t, i, false);
            Statement(Range(t, i, e), c);
            i = e;
            return true;
        }

        void ExecProc(List<Tok> t, Ctx c)
        {
            string ret = null;
            if (t.Count > 1 && t[0].Kind == K.Var && t[1].Is("=")) { ret = t[0].Text; t = t.Skip(2).ToList(); }
            int i = 1;
            while (i < t.Count && t[i].Is(".")) i += 2;
            var proc = Find(string.Join("", t.Take(i).Select(x => x.Text)));
            var names = new List<string>();
            var values = new List<object>();
            var outputs = new Dictionary<string, string>();
            foreach (var a in t.Count > i ? Split(t, i, t.Count) : new List<List<Tok>>())
            {
                var arg = a;
                string name = proc.Params.Count > names.Count ? proc.Params[names.Count].Name : "@" + names.Count;
                if (arg.Count > 1 && arg[0].Kind == K.Var && arg[1].Is("=")) { name = arg[0].Text; arg = arg.Skip(2).ToList(); }
                if (arg.Last().U == "OUTPUT" || arg.Last().U == "OUT") { arg = arg.Take(arg.Count - 1).ToList(); outputs[name] = arg[0].Text; }
                names.Add(name);
                values.Add(arg.Count == 1 && arg[0].U == "DEFAULT" ? proc.Params.First(p => p.Name == name).Default is List<Tok> d ? Scalar(d, c) : null : Scalar(arg, c));
            }
            var r = Invoke(proc, names, values, c.Outs);
            foreach (var o in outputs) c.Vars[o.Value] = r.Vars[o.Key];
            if (ret != null) c.Vars[ret] = r.Return ?? 0;
        }

        static List<List<Tok>> Split(List<Tok> t, int from, int to)
        {
            var list = new List<List<Tok>>();
            int depth = 0, st = from;
            for (int i = from; i <= to; i++)
            {
                if (i == to || (depth == 0 && t[i].Is(","))) { list.Add(Range(t, st, i)); st = i + 1; continue; }
                if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
            }
            return list;
        }

        /// <summary>Arguments of the call whose name is at t[name], split at top-level commas.</summary>
        static List<List<Tok>> Args(List<Tok> t, int name) => Split(t, name + 2, Close(t, name + 1));

        static int TopLevel(List<Tok> t, string word)
        {
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
                else if (depth == 0 && t[i].U == word) return i;
            }
            return -1;
        }

        void AssignSelect(List<Tok> t, int first, Ctx c)
        {
            var targets = new List<string>();
            var q = new List<Tok>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
                bool item = depth == 0 && (i == first || (i > 0 && t[i - 1].Is(",")));
                if (item && t[i].Kind == K.Var && i + 1 < t.Count && t[i + 1].Is("=")) { targets.Add(t[i].Text); i++; continue; }
                q.Add(t[i]);
            }
            var rs = Query(Rewrite(q, c), c);
            if (rs.Rows.Count > 0) for (int k = 0; k < targets.Count; k++) c.Vars[targets[k]] = rs.Rows.Last()[k];
            c.RowCount = rs.Rows.Count;
        }

        object Scalar(List<Tok> expr, Ctx c)
        {
            if (expr.Count == 0) return null;
            var sql = expr[0].U == "SELECT" ? Rewrite(expr, c) : "SELECT " + Rewrite(expr, c);
            var rs = Query(sql, c);
            return rs.Rows.Count > 0 ? rs.Rows[0][0] : null;
        }

        bool Cond(List<Tok> expr, Ctx c) => Convert.ToInt64(Query("SELECT CASE WHEN " + Rewrite(expr, c) + " THEN 1 ELSE 0 END", c).Rows[0][0]) == 1;

        void Statement(List<Tok> t, Ctx c)
        {
            if (t.Count == 0) return;
            var u = t[0].U;
            if (u == "CREATE" || u == "DROP" || u == "TRUNCATE" || u == "ALTER")
            {
                // TRUNCATE becomes DELETE, which leaves an AUTOINCREMENT counter where it was; SQL
                // Server's TRUNCATE TABLE restarts the IDENTITY at its seed.
                if (u == "TRUNCATE") t = Lexer.Lex("DELETE FROM").Concat(t.Skip(2)).ToList();
                var sql = Rewrite(t, c);
                Query(u == "CREATE" && t[1].U == "TABLE" && TopLevel(t, "AS") < 0 ? Database.Collate(sql) : sql, c);
                return;
            }
            int into = u == "SELECT" ? TopLevel(t, "INTO") : -1;
            if (into > 0)
            {
                // SELECT ... INTO #t FROM ... [ORDER BY ...]: CREATE TABLE #t AS SELECT ..., IDENTITY(...) numbered in that order
                int order = TopLevel(t, "ORDER");
                var over = Lexer.Lex("ROW_NUMBER() OVER (" + (order > 0 ? "" : "ORDER BY 1")).Concat(order > 0 ? Range(t, order, t.Count) : new List<Tok>()).Concat(Lexer.Lex(")")).ToList();
                var body = new List<Tok>();
                for (int i = 1; i < t.Count; i++)
                {
                    if (i == into) { i++; continue; }
                    // IDENTITY's arguments are dropped: rows are numbered 1, 2, 3 in ORDER BY
                    // order whatever the seed and increment, and the created column has no
                    // identity property for later inserts.
                    if (t[i].U == "IDENTITY" && i + 1 < t.Count && t[i + 1].Is("(")) { body.AddRange(over); i = Close(t, i + 1); continue; }
                    body.Add(t[i]);
                }
                Statement(Lexer.Lex("CREATE TABLE").Concat(new[] { t[into + 1] }).Concat(Lexer.Lex("AS SELECT")).Concat(body).ToList(), c);
                return;
            }
            var o = Query(Rewrite(t, c), c);
            if (u == "SELECT" && o.Names != null) CharItems(Aliases(t), o);
            c.RowCount = o.Names != null ? o.Rows.Count : o.Count;
            if (o.Names != null || u == "INSERT" || u == "UPDATE" || u == "DELETE" || u == "MERGE") c.Outs.Add(o);
        }

        static readonly bool Log = Environment.GetEnvironmentVariable("SQLSTANDIN_LOG") == "1";

        Output Query(string sql, Ctx c)
        {
            if (Log) Console.Error.WriteLine("sql: " + sql);
            using (var cmd = new SqliteCommand(sql, s.Db))
            {
                foreach (var v in c.Vars)
                    if (sql.IndexOf(v.Key, StringComparison.OrdinalIgnoreCase) >= 0)   // a decimal variable divides as a decimal
                        cmd.Parameters.Add(new SqliteParameter(v.Key, Bind(v.Value is long l && c.RealVars.Contains(v.Key) ? (double)l : v.Value)));
                try
                {
                    using (var r = cmd.ExecuteReader())
                    {
                        var o = new Output();
                        if (r.FieldCount == 0) { o.Count = r.RecordsAffected; return o; }
                        o.Names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToList();
                        o.Types = Enumerable.Range(0, r.FieldCount).Select(r.GetDataTypeName).ToList();
                        o.Rows = new List<object[]>();
                        while (r.Read()) o.Rows.Add(Enumerable.Range(0, r.FieldCount).Select(k => Value(r, k)).ToArray());
                        return o;
                    }
                }
                catch (SqliteException e)
                {
                    var m = e.Message.Replace("SQLite error", "").Replace("\r", "").Replace("\n", " ").Trim();
                    // The error carries SQLite's wording plus the statement, not SQL Server's
                    // message; any failure not matched here gets 50000.
                    int n = m.Contains("syntax error") ? 102 : m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("UNIQUE") ? 2627 : 50000;
                    throw new SqlError(m + " [" + sql + "]", n);
                }
            }
        }

        static object Value(SqliteDataReader r, int k)
        {
            if (r.IsDBNull(k)) return null;
            try { return r.GetValue(k); }
            catch (Exception) { return r.GetString(k); }
        }

        static object Bind(object v)
        {
            switch (v)
            {
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case Guid g: return g.ToString().ToUpperInvariant();
                // A decimal goes in as a double, losing digits beyond double precision that SQL
                // Server would keep exact.
                case decimal m: return (double)m;
                case bool b: return b ? 1L : 0L;
                default: return v;
            }
        }

        /// <summary>T-SQL forms to SQLite: [names], N'..', dbo., hints, TOP n, + on strings, and the functions the project calls.</summary>
        string Rewrite(List<Tok> t, Ctx c)
        {
            if (t.Count > 0 && t[0].U == "SELECT") t = Aliases(t);
            var o = new List<string>();
            string limit = null;
            bool glue = false, lastStr = false;
            void Add(string x, bool str = false) { if (glue && o.Count > 0) o[o.Count - 1] += x; else o.Add(x); glue = false; lastStr = str; }
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                var u = x.U;
                var next = i + 1 < t.Count ? t[i + 1] : null;
                if (x.Is("("))
                {
                    int j = Close(t, i);
                    // Hints are dropped: in WAL mode another session's connection reads only
                    // committed data, so NOLOCK shows no uncommitted rows as in SQL Server, and
                    // nothing takes row locks.
                    if (j == i + 2 && Hints.Contains(t[i + 1].U)) { i = j; continue; }
                    var inner = Rewrite(Range(t, i + 1, j), c);
                    Add("(" + inner + ")", lastStr);
                    i = j;
                    continue;
                }
                switch (x.Kind)
                {
                    case K.Word:
                        if ((u == "DBO" || u == "") && next != null && next.Is(".")) { i++; continue; }
                        if (u == "WITH" && next != null && next.Is("(") && i + 2 < t.Count && Hints.Contains(t[i + 2].U)) { i = Close(t, i + 1); continue; }
                        if (u == "TOP")
                        {
                            if (next.Is("(")) { int j = Close(t, i + 1); limit = Rewrite(Range(t, i + 2, j), c); i = j; }
                            else { limit = next.Text; i++; }
                            // TOP n PERCENT clears the limit, so every row comes back.
                            if (i + 1 < t.Count && t[i + 1].U == "PERCENT") { limit = null; i++; }
                            continue;
                        }
                        if (next != null && next.Is("("))
                        {
                            var f = Func(u, t, i, c);
                            if (f != null) { bool str = Stringy(t, i, c); i = Close(t, i + 1); Add(o.Count > 0 && o[o.Count - 1].ToUpperInvariant() == "DEFAULT" ? "(" + f + ")" : f, str); continue; }
                        }
                        if (u == "OVER" && next != null && next.Is("(") && o.Count > 1 && o[o.Count - 2].ToUpperInvariant() == "ROW_NUMBER")
                        {   // bigint in SQL Server: typed INTEGER here so that "Row between '1' and '10'" compares as numbers there too
                            int j = Close(t, i + 1); o.RemoveRange(o.Count - 2, 2);
                            Add("CAST(ROW_NUMBER() OVER (" + Rewrite(Range(t, i + 2, j), c) + ") AS INTEGER)"); i = j; continue;
                        }
                        if (u == "INSERT" && next != null && next.U != "INTO") { Add("INSERT INTO"); continue; }
                        if (u == "DELETE" && next != null && next.U != "FROM") { Add("DELETE FROM"); continue; }
                        // ##name is handled like #name: the TEMP table belongs to this session's
                        // connection and is not shared as a SQL Server global temporary table is.
                        if (u == "TABLE" && i > 0 && t[i - 1].U == "CREATE" && next != null && next.Text.StartsWith("#")) { Add("TEMP TABLE"); continue; }
                        if (x.Text.StartsWith("#")) { Add("\"" + x.Text + "\""); continue; }
                        Add(x.Text);
                        continue;
                    case K.Quoted:
                        if (x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.Is(".")) { i++; continue; }
                        Add("\"" + x.Text + "\"");
                        continue;
                    case K.Str:
                        Add("'" + x.Text.Replace("'", "''") + "'", true);
                        continue;
                    case K.Var:
                        switch (u.Length > 0 ? u : x.Text.ToUpperInvariant())
                        {
                            case "@@IDENTITY": Add("last_insert_rowid()"); continue;
                            // Inlined as the count of the last data statement or SELECT assignment
                            // in this Ctx; a SET @var leaves it unchanged, where SQL Server makes
                            // it 1.
                            case "@@ROWCOUNT": Add(c.RowCount.ToString()); continue;
                            case "@@SPID": Add((s.GetHashCode() & 0x7FFF).ToString()); continue;
                            // @@ERROR is always 0, as a failing statement throws instead; @@SPID
                            // comes from the session object's hash code, so two sessions may share
                            // it.
                            case "@@ERROR": case "@@TRANCOUNT": Add(x.Text.ToUpperInvariant() == "@@ERROR" ? "0" : tranDepth.ToString()); continue;
                        }
                        Add(x.Text, c.StrVars.Contains(x.Text));
                        continue;
                }
                // Either side being text makes + a ||, so '1' + 1 gives '11' here while SQL Server
                // converts the string and gives 2.
                if (x.Is("+")) { Add(lastStr || Stringy(t, i + 1, c) ? "||" : "+"); continue; }
                if (x.Is(".")) { Add("."); glue = true; continue; }
                Add(x.Text);
            }
            var sql = string.Join(" ", o);
            return limit == null ? sql : sql + " LIMIT " + limit;
        }

        /// <summary>SQLite declares no type for an expression, so a date-like value would go out as a datetime: a select-list item
        /// that CONVERTs or CASTs to a char type (CONVERT(varchar(19), dt, 120)) goes out as text, as SQL Server sends it.</summary>
        static void CharItems(List<Tok> t, Output o)
        {
            int from = t.Count > 1 && t[1].U == "DISTINCT" ? 2 : 1;
            if (from < t.Count && t[from].U == "TOP") from = t[from + 1].Is("(") ? Close(t, from + 1) + 1 : from + 2;
            var ends = new[] { "FROM", "WHERE", "GROUP", "ORDER", "UNION" }.Select(w => TopLevel(t, w)).Where(k => k > 0).ToList();
            var items = Split(t, from, ends.Count > 0 ? ends.Min() : t.Count);
            if (items.Count != o.Names.Count) return;
            for (int k = 0; k < items.Count; k++)
            {
                var x = items[k];
                if (x.Count < 4 || !x[1].Is("(") || (x[0].U != "CONVERT" && x[0].U != "CAST")) continue;
                var a = Args(x, 0)[0];
                var type = x[0].U == "CONVERT" ? a[0] : a[a.FindLastIndex(y => y.U == "AS") + 1];
                if (type.U.Contains("CHAR") || type.U.Contains("TEXT")) o.Types[k] = "varchar";
            }
        }

        /// <summary>SELECT name = expr in the select list: expr AS name.</summary>
        static List<Tok> Aliases(List<Tok> t)
        {
            var r = new List<Tok>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++; else if (t[i].Is(")")) depth--;
                else if (depth == 0 && (t[i].U == "FROM" || t[i].U == "INTO" || t[i].U == "WHERE" || t[i].U == "UNION")) { r.AddRange(Range(t, i, t.Count)); break; }
                bool item = depth == 0 && i > 0 && (t[i - 1].Is(",") || t[i - 1].U == "SELECT" || t[i - 1].U == "DISTINCT" || (i > 1 && t[i - 2].U == "TOP"));
                if (item && (t[i].Kind == K.Word || t[i].Kind == K.Quoted || t[i].Kind == K.Str) && i + 1 < t.Count && t[i + 1].Is("="))
                {
                    int end = i + 2, d = 0;
                    while (end < t.Count && !(d == 0 && (t[end].Is(",") || t[end].U == "FROM" || t[end].U == "INTO" || t[end].U == "WHERE" || t[end].U == "UNION")))
                    {
                        if (t[end].Is("(")) d++; else if (t[end].Is(")")) d--;
                        end++;
                    }
                    r.AddRange(Range(t, i + 2, end));
                    r.Add(new Tok(K.Word, "AS"));
                    r.Add(t[i].Kind == K.Str ? new Tok(K.Quoted, t[i].Text) : t[i]);
                    i = end - 1;
                    continue;
                }
                r.Add(t[i]);
            }
            return r;
        }

        /// <summary>Whether the operand at i is text; ISNULL is text when one of its arguments is.</summary>
        static bool Stringy(List<Tok> t, int i, Ctx c) => i < t.Count && (t[i].Kind == K.Str || (t[i].Kind == K.Var && c.StrVars.Contains(t[i].Text))
            || (StrFuncs.Contains(t[i].U) && i + 1 < t.Count && t[i + 1].Is("(") && (t[i].U != "ISNULL" || Args(t, i).Any(a => Stringy(a, 0, c)))));

        string Func(string name, List<Tok> t, int i, Ctx c)
        {
            var a = Args(t, i);
            string A(int k) => k < a.Count ? Rewrite(a[k], c) : "NULL";
            string All() => string.Join(", ", a.Select(x => Rewrite(x, c)));
            string Part() => a[0][0].Text.ToLowerInvariant();
            switch (name)
            {
                case "ISNULL": return "IFNULL(" + All() + ")";
                case "LEN": return "LENGTH(RTRIM(" + A(0) + "))";
                case "SUBSTRING": return "SUBSTR(" + All() + ")";
                case "GETDATE": case "SYSDATETIME": return Now;
                case "NEWID": return "upper(hex(randomblob(4))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(6)))";
                // These give the last rowid inserted on this connection: IDENT_CURRENT's table
                // argument is ignored, and an insert into a table without IDENTITY changes the
                // result too.
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return "last_insert_rowid()";
                // A third, start-position argument is dropped, so the search always starts at the
                // first character.
                case "CHARINDEX": return "INSTR(" + A(1) + ", " + A(0) + ")";
                case "LEFT": return "SUBSTR(" + A(0) + ", 1, " + A(1) + ")";
                case "RIGHT": return "SUBSTR(" + A(0) + ", -(" + A(1) + "))";
                case "YEAR": return "CAST(strftime('%Y', " + A(0) + ") AS INTEGER)";
                case "MONTH": return "CAST(strftime('%m', " + A(0) + ") AS INTEGER)";
                case "DAY": return "CAST(strftime('%d', " + A(0) + ") AS INTEGER)";
                case "OBJECT_ID":
                    {
                        var n = "replace(replace(replace(replace(" + A(0) + ", '[', ''), ']', ''), 'tempdb.', ''), 'dbo.', '')";
                        return "(SELECT id FROM sysobjects WHERE name = " + n + " COLLATE NOCASE UNION ALL SELECT rowid FROM sqlite_temp_master WHERE name = " + n + " LIMIT 1)";
                    }
                case "OBJECTPROPERTY": return "CASE WHEN (" + A(0) + ") IN (SELECT id FROM sysobjects WHERE xtype = 'U') THEN 1 ELSE 0 END";
                case "CONVERT": return Conv(a[0], A(1), a.Count > 2 ? A(2) : null, Scale(a[1]));
                case "CAST":
                    {
                        var inner = a[0];
                        int asAt = inner.FindLastIndex(x => x.U == "AS");
                        return Conv(Range(inner, asAt + 1, inner.Count), Rewrite(Range(inner, 0, asAt), c), null, Scale(Range(inner, 0, asAt)));
                    }
                case "DATEADD":
                    {
                        var p = Part();
                        string n = A(1), unit = p.StartsWith("d") || p == "y" || p == "dw" ? "days" : p.StartsWith("m") && p != "mi" && p != "ms" ? "months" : p.StartsWith("y") ? "years"
                            : p.StartsWith("h") ? "hours" : p == "mi" || p == "n" || p == "minute" ? "minutes" : p.StartsWith("s") ? "seconds" : p.StartsWith("w") ? "weeks" : p.StartsWith("q") ? "quarters" : p;
                        if (unit == "weeks") { n = "(" + n + ")*7"; unit = "days"; }
                        if (unit == "quarters") { n = "(" + n + ")*3"; unit = "months"; }
                        // SQLite normalizes an overflowing day, so January 31 plus one month runs
                        // into March, where SQL Server gives the last day of February.
                        return "strftime('%Y-%m-%d %H:%M:%f', " + A(2) + ", (" + n + ")||' " + unit + "')";
                    }
                case "DATEDIFF":
                    {
                        var p = Part();
                        string f, k;
                        if (p == "day" || p == "dd" || p == "d") { f = "%Y-%m-%d"; k = "1"; }
                        else if (p.StartsWith("h")) { f = "%Y-%m-%d %H:00"; k = "24"; }
                        else if (p == "minute" || p == "mi" || p == "n") { f = "%Y-%m-%d %H:%M"; k = "1440"; }
                        else if (p == "second" || p == "ss" || p == "s") { f = "%Y-%m-%d %H:%M:%S"; k = "86400"; }
                        else
                        {
                            string Y(string d) => "CAST(strftime('%Y', " + d + ") AS INTEGER)";
                            string M(string d) => "CAST(strftime('%m', " + d + ") AS INTEGER)";
                            // Any other part, week and quarter among them, reaches the month
                            // formula, so DATEDIFF(week, ...) counts months here.
                            return p.StartsWith("y") ? "(" + Y(A(2)) + " - " + Y(A(1)) + ")" : "((" + Y(A(2)) + " - " + Y(A(1)) + ")*12 + " + M(A(2)) + " - " + M(A(1)) + ")";
                        }
                        return "CAST(ROUND((julianday(strftime('" + f + "', " + A(2) + ")) - julianday(strftime('" + f + "', " + A(1) + ")))*" + k + ") AS INTEGER)";
                    }
                case "DATEPART":
                    {
                        var p = Part();
                        // Parts starting with d, dw among them, read the day of the month, and
                        // week or an unmatched part reads the weekday, Sunday being 1; SQL Server
                        // reads dw as the weekday.
                        var f = p.StartsWith("y") ? "%Y" : p == "mi" || p == "n" || p == "minute" ? "%M" : p.StartsWith("m") ? "%m" : p.StartsWith("d") ? "%d" : p.StartsWith("h") ? "%H" : p.StartsWith("s") ? "%S" : "%w";
                        return "CAST(strftime('" + f + "', " + A(1) + ") AS INTEGER)" + (f == "%w" ? "+1" : "");
                    }
            }
            if (db.Procs.TryGetValue(t[i].Text, out var fn) && fn.Function)
            {
                var body = new List<Tok> { new Tok(K.Sym, "(") };
                foreach (var x in fn.Body)
                {
                    int k = fn.Params.FindIndex(p => x.Kind == K.Var && p.Name.Equals(x.Text, StringComparison.OrdinalIgnoreCase));
                    if (k < 0) { body.Add(x); continue; }
                    body.Add(new Tok(K.Sym, "("));
                    // Argument tokens are inlined at each use of the parameter, so an argument is
                    // evaluated once per use and is not converted to the parameter's type.
                    body.AddRange(k < a.Count && !(a[k].Count == 1 && a[k][0].U == "DEFAULT") ? a[k] : fn.Params[k].Default ?? Lexer.Lex("NULL"));
                    body.Add(new Tok(K.Sym, ")"));
                }
                body.Add(new Tok(K.Sym, ")"));
                return Rewrite(body, c);
            }
            return null;
        }

        /// <summary>The scale of the decimal(p,s) column that expr names alone ([alias.]column), else null.</summary>
        string Scale(List<Tok> e)
        {
            if (e.Count != 1 && !(e.Count == 3 && e[1].Is("."))) return null;
            var m = db.Columns.TryGetValue(e.Last().Text, out var decl) ? Regex.Match(decl, @"^(?:decimal|numeric)\s*\(\s*\d+\s*,\s*(\d+)", RegexOptions.IgnoreCase) : null;
            return m != null && m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>CONVERT/CAST to a type; a decimal column to text keeps its scale's digits, as SQL Server writes it (100.00).</summary>
        static string Conv(List<Tok> type, string e, string style, string scale)
        {
            var n = type[0].U;
            var len = type.Count > 2 && type[1].Is("(") ? type[2].Text : null;
            if (n.Contains("CHAR") || n.Contains("TEXT"))
            {
                // Without a style the length is not applied, so CAST(x AS varchar(5)) keeps every
                // character where SQL Server cuts it to five.
                if (style == null) return scale == null ? "CAST(" + e + " AS TEXT)" : "CASE WHEN " + e + " IS NULL THEN NULL ELSE printf('%." + scale + "f', " + e + ") END";
                var fmt = style == "120" || style == "20" ? "%Y-%m-%d %H:%M:%S" : style == "121" || style == "21" ? "%Y-%m-%d %H:%M:%f" : style == "23" ? "%Y-%m-%d"
                    : style == "112" ? "%Y%m%d" : style == "108" || style == "8" ? "%H:%M:%S" : style == "111" ? "%Y/%m/%d" : style == "102" ? "%Y.%m.%d" : style == "114" ? "%H:%M:%f" : "%Y-%m-%d %H:%M:%S";
                var r = "strftime('" + fmt + "', " + e + ")";
                return len == null || len.ToUpperInvariant() == "MAX" ? r : "SUBSTR(" + r + ", 1, " + len + ")";
            }
            if (n == "DATE") return "strftime('%Y-%m-%d 00:00:00.000', " + e + ")";
            if (n.Contains("DATE")) return "strftime('%Y-%m-%d %H:%M:%f', " + e + ")";
            // BIT keeps the integer as it is, so CAST(5 AS bit) gives 5 here where SQL Server
            // gives 1.
            if (n.Contains("INT") || n == "BIT") return "CAST(" + e + " AS INTEGER)";
            // The result is a double rounded to the scale and the precision is not checked, so no
            // overflow error arises as it would in SQL Server.
            if (n == "DECIMAL" || n == "NUMERIC") return type.Count > 4 && type[3].Is(",") ? "ROUND(CAST(" + e + " AS REAL), " + type[4].Text + ")" : "CAST(" + e + " AS REAL)";
            if (n.Contains("MONEY") || n == "FLOAT" || n == "REAL") return "CAST(" + e + " AS REAL)";
            return "CAST(" + e + " AS TEXT)";
        }
    }
}
