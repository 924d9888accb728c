// Stand-in for the PetaPoco core: Sql, a statement built from fragments whose @0..@n arguments are renumbered into one list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PetaPoco
{
    public class Sql
    {
        private readonly string _sql;
        private readonly object[] _args;
        private Sql _rhs;
        private string _sqlFinal;
        private object[] _argsFinal;

        public Sql() { }

        public Sql(string sql, params object[] args)
        {
            _sql = sql;
            _args = args;
        }

        public static Sql Builder => new Sql();

        public string SQL { get { Build(); return _sqlFinal; } }

        public object[] Arguments { get { Build(); return _argsFinal; } }

        public Sql Append(Sql sql)
        {
            if (_rhs != null) _rhs.Append(sql); else _rhs = sql;
            _sqlFinal = null;
            return this;
        }

        public Sql Append(string sql, params object[] args) => Append(new Sql(sql, args));

        public Sql Where(string sql, params object[] args) => Append(new Sql("WHERE (" + sql + ")", args));

        public Sql OrderBy(params object[] columns) => Append(new Sql("ORDER BY " + string.Join(", ", columns)));

        public Sql Select(params object[] columns) => Append(new Sql("SELECT " + string.Join(", ", columns)));

        public Sql From(params object[] tables) => Append(new Sql("FROM " + string.Join(", ", tables)));

        private void Build()
        {
            if (_sqlFinal != null) return;
            var sb = new StringBuilder();
            var args = new List<object>();
            Build(sb, args, null);
            _sqlFinal = sb.ToString();
            _argsFinal = args.ToArray();
        }

        private void Build(StringBuilder sb, List<object> args, Sql lhs)
        {
            if (!string.IsNullOrEmpty(_sql))
            {
                if (sb.Length > 0) sb.Append("\n");
                var sql = ProcessParams(_sql, _args, args);
                // A second WHERE joins the first with AND, a second ORDER BY continues the list.
                if (Is(lhs, "WHERE ") && Is(this, "WHERE ")) sql = "AND " + sql.Substring(6);
                if (Is(lhs, "ORDER BY ") && Is(this, "ORDER BY ")) sql = ", " + sql.Substring(9);
                sb.Append(sql);
            }
            _rhs?.Build(sb, args, this);
        }

        private static bool Is(Sql sql, string kind) => sql?._sql != null && sql._sql.StartsWith(kind, StringComparison.OrdinalIgnoreCase);

        private static readonly Regex RxParams = new Regex(@"(?<!@)@\w+", RegexOptions.Compiled);

        /// <summary>Renumbers @0..@n of sql into positions of dest; other @names are the statement's own variables.</summary>
        internal static string ProcessParams(string sql, object[] args, List<object> dest)
        {
            return RxParams.Replace(sql, m =>
            {
                int index;
                if (!int.TryParse(m.Value.Substring(1), out index)) return m.Value;
                if (args == null || index >= args.Length)
                    throw new ArgumentOutOfRangeException(nameof(args), "Parameter '" + m.Value + "' specified but only " + (args?.Length ?? 0) + " parameters supplied (in `" + sql + "`)");
                // An enumerable argument stays one value here, where PetaPoco would expand it into
                // @n, @n+1, ... for an IN list.
                dest.Add(args[index]);
                return "@" + (dest.Count - 1);
            });
        }
    }
}
