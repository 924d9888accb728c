/*
 * TableInfo is a plain holder for a table's name, primary key column, auto-increment flag and
 * sequence name, with no behaviour of its own.
 */
using System.Data.Common;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace PetaPoco
{
    public class TableInfo
    {
        public string TableName { get; set; }
        public string PrimaryKey { get; set; }
        public bool AutoIncrement { get; set; }
        public string SequenceName { get; set; }
    }
}
