namespace PetaPoco.Framework.Data.PetaPoco
{
    using global::PetaPoco.Framework.ViewModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Repository for entity type T. The new() constraint lets rows be materialised into fresh T
    /// instances. Every operation goes through Db, so ConnectionStringName must be set before the
    /// first call.
    /// </summary>
    public class PetaPocoRepository<T> where T : new()
    {
        /// <summary>
        /// 链接字符串名称(由DI赋值)
        /// </summary>
        public string ConnectionStringName
        {
            // Read each time Db is built. Changing it later affects only calls made after the
            // change.
            get;
            set;
        }

        /// <summary>
        /// Each read of this property builds a new Database. Two calls that each use Db share no
        /// connection and no transaction, so work meant to run as one unit must capture a single
        /// instance first.
        /// </summary>
        protected Database Db
        {
            get
            {
                var cs = ConnectionStringName;
                // The provider is fixed to SqlClient, so the named connection string must point at
                // SQL Server.
                var db = new Database(cs, "System.Data.SqlClient");
                return db;
            }
        }

        #region Single.

        /// <summary>
        /// 获得指定实体
        /// </summary>
        /// <param name="primaryKey">主键</param>
        /// <returns></returns>
        public T Single(object primaryKey) => Db.SingleOrDefault<T>(primaryKey);

        /// <summary>
        /// 获得指定实体
        /// </summary>
        /// <param name="sql">查询Sql</param>
        /// <returns></returns>
        public T Single(Sql sql) => Db.SingleOrDefault<T>(sql);

        #endregion Single.

        #region Check is exists.

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="primaryKey">主键</param>
        /// <returns></returns>
        public bool Exists(object primaryKey) => Db.Exists<T>(primaryKey);

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="sqlCondition">条件Sql</param>
        /// <param name="args">条件参数</param>
        /// <returns></returns>
        public bool Exists(string sqlCondition, params object[] args) => Db.Exists<T>(sqlCondition, args);

        #endregion Check is exists.

        #region Search.

        /// <summary>
        /// 获取所有满足条件的数据
        /// </summary>
        /// <param name="sql">搜索SQL-要使用Sql.Builder拼接</param>
        /// <returns></returns>
        public IEnumerable<T> Query(Sql sql) => Db.Query<T>(sql);

        /// <summary>
        /// 获取所有满足条件的数据
        /// </summary>
        /// <param name="sql">搜索sql字符串</param>
        /// <param name="args">sql参数-Database.FormatSQL可以参考</param>
        /// <returns></returns>
        public IEnumerable<T> Query(string sql, params object[] args) => Db.Query<T>(sql, args);

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">一页显示多少条</param>
        /// <param name="sql">查询参数</param>
        /// <returns></returns>
        public Page<T> Paged(long page, long pageSize, Sql sql) => Db.Page<T>(page, pageSize, sql);

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">一页显示多少条</param>
        /// <param name="resultCount">总记录数</param>
        /// <param name="selectFileds">按指定字段分页</param>
        /// <param name="filters">过滤条件</param>
        /// <param name="sorts">排序条件</param>
        /// <param name="sql">查询参数</param>
        /// <returns></returns>
        public List<T> Paged(long page, long pageSize, out long resultCount, List<string> selectFileds = null, List<DataFilter> filters = null, List<DataSort> sorts = null, Sql sql = null)
        {
            // The item list and the total count come from this one result. resultCount therefore
            // matches the filters and sql used for the page, not the whole table.
            var result = Db.Page<T>(page, pageSize, selectFileds, filters, sorts, sql);
            resultCount = result.TotalItems;
            return result.Items;
        }

        /// <summary>
        /// 获得符合条件的所有实体
        /// </summary>
        /// <param name="filters">过滤条件</param>
        /// <param name="sorts">排序条件</param>
        /// <param name="sql">查询参数</param>
        /// <returns></returns>
        public List<T> GetAll(List<string> selectFileds = null, List<DataFilter> filters = null, List<DataSort> sorts = null, Sql sql = null) => Db.GetAll<T>(selectFileds, filters, sorts, sql);

        #endregion Search.

        #region Add abd modify.

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entity"></param>
        public void SaveOrUpdate(T entity) => PetaPocoExtensions.Save(Db, entity, false);

        /// <summary>
        /// 批量
        /// </summary>
        /// <param name="entitys"></param>
        public void SaveOrUpdate(List<T> entitys)
        {
            // Captured once so the transaction and every Save below run on the same Database.
            // Reading Db again inside the loop would give each save its own instance, outside the
            // transaction.
            var db = Db;
            using (var transaction = db.GetTransaction())
            {
                // A null list throws here before Complete is reached. An empty list commits an
                // empty transaction.
                entitys.ForEach(entity => { PetaPocoExtensions.Save(db, entity, false); });
                // Complete must be the last step in the using block. If any Save throws, disposal
                // happens without Complete and PetaPoco rolls back all the saves in the batch.
                transaction.Complete();
            }
        }

        /// <summary>
        /// 插入一条数据
        /// </summary>
        /// <param name="entity"></param>
        public object Insert(T entity) => Db.Insert(entity);

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int Update(T entity) => Db.Update(entity);

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="sql">sql字符串</param>
        /// <param name="args">sql参数</param>
        /// <returns></returns>
        public int Update(string sql, params object[] args) => Db.Update<T>(sql, args);

        #endregion Add abd modify.

        #region Delete.

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="entity">实体</param>
        public void Delete(T entity) => Db.Delete(entity);

        /// <summary>
        /// 根据sql删除
        /// </summary>
        /// <param name="sql">自定义sql语句</param>
        public void Delete(Sql sql) => Db.Delete<T>(sql);

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="id">ID</param>
        public void DeleteById(object id) => Db.Delete<T>(id);

        #endregion Delete.

        #region Custom.

        /// <summary>
        /// 自定义描述执行一个无返回的方法
        /// </summary>
        /// <param name="sql">sql</param>
        public void Execute(Sql sql) => Db.Execute(sql);

        /// <summary>
        /// 自定义描述执行一个有返回值的方法
        /// </summary>
        /// <param name="sql">sql</param>
        /// <returns>受影响的行数</returns>
        public int Execute2(Sql sql) => Db.Execute(sql);

        /// <summary>
        /// 自定义描述执行一个有返回值的查询方法
        /// </summary>
        /// <param name="sql">sql</param>
        /// <returns>返回首行首列值</returns>
        public string Scalar(Sql sql) => Db.ExecuteScalar<string>(sql);

        /// <summary>
        /// 执行查询并填充DataTable
        /// </summary>
        /// <param name="dt">要填充的DataTable</param>
        /// <param name="sql">sql</param>
        public void Fill(DataTable dt, Sql sql) => Db.Fill(dt, sql.SQL, sql.Arguments);

        /// <summary>
        /// Same as the DataTable overload, but the target is a DataSet. The statement text and
        /// arguments are taken from the Sql object, so sql must not be null.
        /// </summary>
        public void Fill(DataSet dt, Sql sql) => Db.Fill(dt, sql.SQL, sql.Arguments);

        #endregion Custom.
    }
}
