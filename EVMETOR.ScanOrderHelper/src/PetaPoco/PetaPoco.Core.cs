using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace PetaPoco
{
    /// <summary>
    /// Marks a POCO class whose columns are defined explicitly
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExplicitColumnsAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property that is not mapped to a column
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }

    /// <summary>
    /// Use ColumnAttribute to explicitly name the columns they map to
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Name stays null.
        /// </summary>
        public ColumnAttribute()
        {
        }

        public ColumnAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>
    /// Similar to normal Column attribute, marks a column that is only read as a result
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ResultColumnAttribute : ColumnAttribute
    {
        public ResultColumnAttribute()
        {
        }

        /// <summary>
        /// The name is passed on to the ColumnAttribute constructor.
        /// </summary>
        public ResultColumnAttribute(string name) : base(name)
        {
        }
    }

    /// <summary>
    /// Optionally, use TableNameAttribute to specify the table name to use for a given POCO class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute(string tableName)
        {
            // The class-level table name is stored exactly as given.
            Value = tableName;
        }

        public string Value { get; private set; }
    }

    /// <summary>
    /// Optionally, use PrimaryKeyAttribute to explicitly name the primary key column and 
    /// specify if the primary key is an auto-incremented value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string primaryKey)
        {
            Value = primaryKey;
            // Every key declared this way starts as auto-incremented. Set autoIncrement to false
            // for keys the caller assigns.
            autoIncrement = true;
        }

        public string Value { get; private set; }

        /// <summary>
        /// This stays null unless set after construction.
        /// </summary>
        public string sequenceName { get; set; }

        public bool autoIncrement { get; set; }
    }

    /// <summary>
    /// Marks a reference property or collection
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoJoinAttribute : Attribute
    {
    }

    /// <summary>
    /// Models a single page fetch result
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Page<T>
    {
        public long CurrentPage { get; set; }
        public long TotalPages { get; set; }
        public long TotalItems { get; set; }
        public long ItemsPerPage { get; set; }
        public List<T> Items { get; set; }
        public object Context { get; set; }
    }

    /// <summary>
    /// Utility class for marking a string parameter as Ansi
    /// </summary>
    public class AnsiString
    {
        /// <summary>
        /// A separate type lets an ANSI string parameter be told apart from an ordinary string. The
        /// text is kept unchanged.
        /// </summary>
        public AnsiString(string str)
        {
            Value = str;
        }

        public string Value { get; private set; }
    }

}
