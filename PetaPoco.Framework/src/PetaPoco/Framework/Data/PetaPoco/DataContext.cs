/*
 * Extends PetaPoco's Database with a save that chooses between insert and update, and with paged
 * and unpaged queries built from lists of DataFilter and DataSort objects. Save reads table
 * metadata from PocoData and checks properties marked with ExistColumn for duplicates before
 * inserting. On update it can skip null fields. Page and GetAll turn filters and sorts into WHERE
 * and ORDER BY text through the two Hqlstr builders, which pass field names, directions and
 * numbers through small validators and double single quotes in string values. SingleDbFactory is a
 * class attribute that holds a connection name.
 */
using Assistant.Kernel;
using PetaPoco.Framework.Utility;
using PetaPoco.Framework.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace PetaPoco.Framework.Data.PetaPoco
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SingleDbFactory : Attribute
    {
        public readonly string ConnectionName;

        public SingleDbFactory(string connectionName)
        {
            this.ConnectionName = connectionName;
        }

        /// <summary>
        /// Ignores both target and ConnectionName and returns the shared SqlEnvironment connection
        /// string, so every target yields the same key.
        /// </summary>
        public static string GetKeyFrom(object target)
        {
            return SqlEnvironment.ConnectionString;
        }
    }
    public static class PetaPocoExtensions
    {
        /// <summary>
        /// When updateNullFields is false, properties holding null leave their columns unchanged
        /// instead of overwriting them with NULL.
        /// </summary>
        public static void Save(this Database db, object poco, bool updateNullFields)
        {
            var pd = Internal.PocoData.ForType(poco.GetType());
            string tableName = pd.TableInfo.TableName;
            string primaryKeyName = pd.TableInfo.PrimaryKey;

            if (db.IsNew(primaryKeyName, poco))
            {
                string[] exists =
                    poco.GetType().GetProperties().Where(
                        p => p.GetCustomAttributes(typeof(ExistColumnAttribute), true).Length > 0).Select(
                            p => p.Name).ToArray();
                // The COUNT(*) query runs only if some property carries ExistColumn; each marked
                // property adds one equality condition, chained by successive Where calls.
                if (exists.Length > 0)
                {
                    var sql = Sql.Builder.Select("COUNT(*)").From(tableName);
                    foreach (string existField in exists)
                    {
                        // Single throws unless exactly one mapped column key equals the property
                        // name, so a marked property must map to a column with its own name.
                        object propValue =
                            pd.Columns.Where(p => p.Key == existField).Select(p => p.Value.PropertyInfo.GetValue(poco, null)).Single();
                        sql.Where(existField + "=@0", propValue);
                    }

                    long exist = db.ExecuteScalar<long>(sql);
                    // A match blocks the insert with a RepositoryException, and no row is written.
                    if (exist > 0)
                    {
                        throw new RepositoryException("数据库已存在相同记录，请检查。");
                    }
                }
                // Passing true for autoIncrement treats the key as generated by the database.
                db.Insert(tableName, primaryKeyName, true, poco);
            }
            else
            {
                if (!updateNullFields)
                {
                    // Keeps columns whose current value is non-null and that are in QueryColumns,
                    // and leaves out the primary key, compared case-insensitively.
                    var cols = (from p in pd.Columns
                                where p.Value.PropertyInfo.GetValue(poco, null) != null && p.Key.ToLower() != primaryKeyName.ToLower()
                                      && pd.QueryColumns.Contains(p.Key)
                                select p.Key).ToList();
                    db.Update(tableName, primaryKeyName, poco, cols);
                }
                else
                {
                    db.Update(tableName, primaryKeyName, poco);
                }
            }
        }

        public static Page<T> Page<T>(this Database db, long page, long pageSize, List<string> selectFileds = null, List<DataFilter> filters = null,List<DataSort> sorts = null, Sql sql = null)
        {
            string whereFilter = GetHqlstrByExtFilter(filters, "");
            string orderby = GetHqlstrByExtOrderBy(sorts, "");

            var pd = Internal.PocoData.ForType(typeof(T));
            string primaryKeyName = pd.TableInfo.PrimaryKey;

            // A caller-supplied sql is used as it is, and filters and sorts are then ignored.
            if (sql == null)
            {
                sql = Sql.Builder;
                // The filter builder returns "1=1" for a null or empty list, so a WHERE clause is
                // still added here.
                if (!string.IsNullOrEmpty(whereFilter))
                {
                    sql.Where(whereFilter);
                }
                if (!string.IsNullOrEmpty(orderby))
                {
                    // Rewrites the whole word Id to the real key name, e.g. "Id DESC" with key
                    // UserId becomes "UserId DESC"; a name like OrderId is not touched because of
                    // the word boundaries.
                    sql.OrderBy(Regex.Replace(orderby, @"\bId\b", primaryKeyName));
                }
            }
            return db.Page<T>(page, pageSize, sql);
        }

        /// <summary>
        /// Builds the same WHERE and ORDER BY as Page but returns every matching row through Query
        /// rather than one page.
        /// </summary>
        public static List<T> GetAll<T>(this Database db, List<string> selectFileds = null, List<DataFilter> filters = null, List<DataSort> sorts = null, Sql sql = null)
        {
            string whereFilter = GetHqlstrByExtFilter(filters, "");
            string orderby = GetHqlstrByExtOrderBy(sorts, "");

            var pd = Internal.PocoData.ForType(typeof(T));
            string primaryKeyName = pd.TableInfo.PrimaryKey;

            if (sql == null)
            {
                sql = global::PetaPoco.Sql.Builder;
                if (!string.IsNullOrEmpty(whereFilter))
                {
                    sql.Where(whereFilter);
                }
                if (!string.IsNullOrEmpty(orderby))
                {
                    sql.OrderBy(Regex.Replace(orderby, @"\bId\b", primaryKeyName));
                }
            }
            return db.Query<T>(sql).ToList();
        }

        /// <summary>
        /// For sorts Name/ASC and Id/DESC with an empty alias the result is "Name ASC, Id DESC". A
        /// null or empty list gives "", which callers treat as no ordering.
        /// </summary>
        public static string GetHqlstrByExtOrderBy(List<DataSort> sorts, string alias)
        {
            if (sorts == null || sorts.Count == 0)
            {
                return "";
            }
            var Hqlstr = new StringBuilder();
            foreach (var o in sorts)
            {
                Hqlstr.Append(alias + CheckField(o.property) + " " + CheckDirection(o.direction) + ", ");
            }

            // Drops the final ", " left by the loop.
            return Hqlstr.ToString().Substring(0, Hqlstr.Length - 2);
        }

        /// <summary>
        /// Emits clauses grouped by type in a fixed order: string, stringlist, boolean, numeric,
        /// date, list. Each clause ends in " and ", which is trimmed at the end. Filters of any
        /// other type are skipped.
        /// </summary>
        public static string GetHqlstrByExtFilter(List<DataFilter> filters, string alias)
        {
            if (filters == null || filters.Count == 0)
            {
                return "1=1";
            }
            var Hqlstr = new StringBuilder();
            //字符
            var stringFilters = from f in filters
                                where f.type == "string"
                                select f;
            foreach (DataFilter ii in stringFilters)
            {
                // A null value becomes an empty pattern, giving like '%%'.
                Hqlstr.Append(alias + CheckField(ii.field) + " like '%" + (ii.value ?? "").Replace("'", "''") + "%' and ");
            }

            var stringListFilters = from f in filters
                                    where f.type == "stringlist"
                                    select f;
            foreach (DataFilter ii in stringListFilters)
            {
                // For value a,b the clause is "field in( 'a','b') and "; each item has its single
                // quotes doubled.
                String[] tmp = ii.value.Split(',');
                String StrTmp = "";
                for (int i = 0; i < tmp.Count(); i++)
                {
                    if (StrTmp == "")
                    {
                        StrTmp = "'" + tmp[i].Replace("'", "''") + "'";
                    }
                    else
                    {
                        StrTmp = StrTmp + ",'" + tmp[i].Replace("'", "''") + "'";
                    }
                }
                Hqlstr.Append(alias + CheckField(ii.field) + " in( " + StrTmp + ") and ");
            }
            //Boolean
            var booleanFilters = from f in filters
                                 where f.type == "boolean"
                                 select f;
            foreach (DataFilter ii in booleanFilters)
            {
                // Only "true" in any letter case gives 1; every other value gives 0.
                Hqlstr.Append(alias + CheckField(ii.field) + "=" + (ii.value.ToLower() == "true" ? 1 : 0) + " and ");
            }
            //Numeric
            var numericFields = from f in filters
                                where f.type == "numeric"
                                select f;


            // Filters on the same field are wrapped in one parenthesised group. For example, price
            // gt 10 and price lt 20 give "( price>10 and price<20  )".
            var numericGroupedFields = from f in numericFields
                                       group f by f.field
                                       into g
                                       select g;
            foreach (var g in numericGroupedFields)
            {
                Hqlstr.Append("( ");
                var qr = g.Aggregate(String.Empty,
                                          (current, ii) =>
                                              current + (alias + CheckField(ii.field) + GetComparison(ii.comparison) + ToNumber(ii.value) +
                                                         " and "));
                // Cuts the last four characters, "and ", leaving a trailing space before the
                // closing parenthesis.
                Hqlstr.Append(qr.Substring(0, qr.Length - 4));
                Hqlstr.Append(" )");
                Hqlstr.Append(" and ");
            }

            var dateFields = from f in filters
                             where f.type == "date"
                             select f;


            // Each date filter compares the DateDiff day count from the given value to the column
            // against 0. With gt, the column must fall on a later day than the value.
            var dateGroupedFields = from f in dateFields
                                    group f by f.field
                                    into g
                                    select g;
            foreach (var g in dateGroupedFields)
            {
                Hqlstr.Append("( ");
                var qr = g.Aggregate(String.Empty,
                                          (current, ii) =>
                                              current + ("DateDiff(dd,'" + (ii.value ?? "").Replace("'", "''") + "'," + alias + CheckField(ii.field) + ")" + GetComparison(ii.comparison) +
                                                         " 0  and "));
                Hqlstr.Append(qr.Substring(0, qr.Length - 4));
                Hqlstr.Append(" )");
                Hqlstr.Append(" and ");
            }

            var listFields = from f in filters
                             where f.type == "list"
                             select f;
            foreach (DataFilter ii in listFields)
            {
                // The exact text "NULL" becomes an is null test instead of an IN list.
                if (ii.value == "NULL")
                {
                    Hqlstr.Append(alias + CheckField(ii.field) + " is null and ");
                }
                else
                {
                    // Double quotes are first turned into single quotes, and then all single
                    // quotes are doubled, so a"b becomes 'a''b'.
                    string items = string.Join(",", ii.value.Split(',').Select(v => "'" + v.Replace("\"", "'").Replace("'", "''") + "'"));
                    Hqlstr.Append(alias + CheckField(ii.field) + " in (" + items + ") and ");
                }
            }

            // Trims the final "and ". If no filter has one of the six handled types, the builder
            // is empty and Substring throws ArgumentOutOfRangeException.
            return Hqlstr.ToString().Substring(0, Hqlstr.Length - 4);
        }

        /// <summary>
        /// Allows only letters, digits, underscore and dot, so a qualified name like t.Name passes.
        /// Null, empty or any other character throws. The alias is prepended outside this check.
        /// </summary>
        private static string CheckField(string field)
        {
            if (string.IsNullOrEmpty(field) || !field.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.'))
            {
                throw new ArgumentException("Invalid field name: " + field);
            }
            return field;
        }

        /// <summary>
        /// Null, empty, ASC or DESC in any case are returned unchanged; anything else throws.
        /// </summary>
        private static string CheckDirection(string direction)
        {
            if (string.IsNullOrEmpty(direction)
                || string.Equals(direction, "ASC", StringComparison.OrdinalIgnoreCase)
                || string.Equals(direction, "DESC", StringComparison.OrdinalIgnoreCase))
            {
                return direction;
            }
            throw new ArgumentException("Invalid sort direction: " + direction);
        }

        /// <summary>
        /// Parses with the invariant culture and re-renders the value, so only a plain number
        /// reaches the SQL. For example, " 3.5" becomes "3.5", and text that does not parse throws.
        /// </summary>
        private static string ToNumber(string value)
        {
            decimal number;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Invalid numeric value: " + value);
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maps lt, gt and eq to an operator; any other code, null included, yields an empty
        /// string.
        /// </summary>
        private static string GetComparison(string comparison)
        {
            string comp = string.Empty;
            switch (comparison)
            {
                case "lt":
                    comp = "<";
                    break;
                case "gt":
                    comp = ">";
                    break;
                case "eq":
                    comp = "=";
                    break;
            }
            return comp;
        }
    }

    /// <summary>
    /// Marks the properties that Save combines into a duplicate check before inserting a new
    /// record.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ExistColumnAttribute : Attribute
    {
        public ExistColumnAttribute()
        {
        }
    }

}
