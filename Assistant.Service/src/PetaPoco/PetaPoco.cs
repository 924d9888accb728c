// Define PETAPOCO_TEXT_NTYPE for SQLServer Non-Unicode String column types ntext and nvarchar(max)
#define PETAPOCO_TEXT_NTYPE

using System.Collections.Generic;
using System;
using System.Data.Common;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
#if !PETAPOCO_NO_DYNAMIC
using System.Dynamic;
#endif

#pragma warning disable 1591		// Disable missing comment warnings
namespace PetaPoco
{
    // Poco's marked [Explicit] require all column properties to be marked
    [AttributeUsage(AttributeTargets.Class)]
    public class ExplicitColumnsAttribute : Attribute
    {
    }

    // For non-explicit pocos, causes a particular property to be excluded
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }

    // For explicit pocos, marks property as a column
    // For non-explicit pocos, alternate column name
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public ColumnAttribute() { }
        public ColumnAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }

    // Specify that a column is a result only column
    [AttributeUsage(AttributeTargets.Property)]
    public class ResultColumnAttribute : ColumnAttribute
    {
        public ResultColumnAttribute() { }
        public ResultColumnAttribute(string name) : base(name) { }
    }

    // Specify a table name

    /// <summary>
    /// Optionally specifies the name of the DB table that should be used for a POCO object class
    /// If the classname and table don't match, you can use PetaPoco.TableName to indicate 
    /// the real table name
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute(string tableName)
        {
            Value = tableName;
        }
        public string Value { get; private set; }
    }

    /// <summary>
    /// Optionally specifies the name of the Primary Key column of the table
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string primaryKey)
        {
            Value = primaryKey;
            autoIncrement = true;
        }

        public string Value { get; private set; }
        public string sequenceName { get; set; }
        public bool autoIncrement { get; set; }
    }

    /// <summary>
    /// For non-explicit pocos, marks the property as an auto-joined relationship
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoJoinAttribute : Attribute
    {
    }

    /// <summary>
    /// Represents the result of a paged result
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Page<T> 
    {
        /// <summary>
        /// The current page number contained in this page of a larger result set
        /// </summary>
        public long CurrentPage { get; set; }
        /// <summary>
        ///  The total number of pages in the full result set
        /// </summary>
        public long TotalPages { get; set; }
        /// <summary>
        /// The total number of records in the full result set
        /// </summary>
        public long TotalItems { get; set; }
        /// <summary>
        /// The number of items per page
        /// </summary>
        public long ItemsPerPage { get; set; }
        /// <summary>
        /// The actual records on this page
        /// </summary>
        public List<T> Items { get; set; }
        /// <summary>
        /// Arbitrary data that can be stored with the Page
        /// </summary>
        public object Context { get; set; }
    }



    /// <summary>
    /// Passed as a parameter value to force to ansi string
    /// </summary>
    public class AnsiString
    {
        public AnsiString(string str)
        {
            Value = str;
        }
        public string Value { get; private set; }
    }
}

namespace PetaPoco
{
    /// <summary>
    /// Provides information on a POCO object mapping to the database
    /// </summary>
    public class TableInfo
    {
        public string TableName { get; set; }
        public string PrimaryKey { get; set; }
        public bool AutoIncrement { get; set; }
        public string SequenceName { get; set; }
    }
}
#pragma warning restore 1591
