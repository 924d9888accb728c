/*
 * Runs database upgrade scripts in the background. AddTask queues a request and starts a single
 * thread-pool worker, and DoWork works through the queue one task at a time. For each task the
 * worker finds any earlier upgrade record for the same server, catalog, type and product, and asks
 * ResourceManager for the scripts to run. It splits each script on GO lines into batches: ordinary
 * batches run in one transaction, and CREATE TRIGGER batches run in a second transaction after the
 * first commits. Tasks whose type ends in "hq" may be sent to a head-office database and skip
 * script groups already recorded under PosHq.Version in the sys_Assistant_paramter key/value
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Assistant.Kernel;
using Dapper;

namespace Assistant.Resource
{
    public static class UpgradeManager
    {
        /// <summary>
        /// Pending upgrade requests in arrival order; enqueue and dequeue both happen under _lock.
        /// </summary>
        static Queue<UpgradTask> _taskList = new Queue<UpgradTask>();
        /// <summary>
        /// Guards both _taskList and _workingState.
        /// </summary>
        static object _lock = new object();
        /// <summary>
        /// True while a DoWork worker is running, so AddTask does not start a second one.
        /// </summary>
        static bool _workingState = false;

        /// <summary>
        /// 添加升级任务
        /// </summary>
        /// <param name="type">升级类型 Pos\POSV8_RESTService\SSM_RESTService</param>
        /// <param name="product">产品类型:srm\ssm\spa</param>
        /// <param name="exeVer">新升级包的exe版本</param>
        /// <param name="connstr">连接字符串</param>
        public static void AddTask(string type, string product, string exeVer, string connstr)
        {
            // The task only carries the caller's strings; nothing is checked or opened until the
            // worker picks it up.
            var task = new UpgradTask() { ConnectionStr = connstr, ExeVersion = exeVer, Product = product, Type = type };
            lock (_lock)
            {
                _taskList.Enqueue(task);

                // _workingState is read and set inside the lock, so only one caller starts a worker.
                if (!_workingState)
                {
                    _workingState = true;
                    ThreadPool.QueueUserWorkItem(DoWork);
                }
            }
        }

        /// <summary>
        /// Key pattern of the marker row that says a type has been set up, filled with EvmeTorType:
        /// a type of "Pos" gives "assistant.restv8.Pos.SetupState".
        /// </summary>
        private const string _AppCode = "assistant.restv8.{0}.SetupState";

        /// <summary>
        /// Worker loop started by AddTask; it handles one task per pass and clears _workingState
        /// when the queue is empty.
        /// </summary>
        static void DoWork(object args)
        {
            do
            {
                UpgradTask task = null;
                lock (_lock)
                {
                    task = _taskList.Dequeue();
                }
                // Must run before GetUpgradesSqls below, which reads the scripts for this task.
                ResourceManager.LoadUpgradeSqlsData(task);

                var upgradeinfoData = new UpgradeInfo() { EvmeTorProductType = task.Product, EvmeTorType = task.Type, ProductVer = "", EvmeTorVer = task.ExeVersion, ConnectionStrings = task.ConnectionStr };
                var builder = new SqlConnectionStringBuilder(task.ConnectionStr);
                // An empty connection string gives an empty builder string, and the task is then
                // dropped with nothing logged.
                if (builder.ToString().Length != 0)
                {
                    SqlConnection conn = new SqlConnection(builder.ToString());
                    // The record key joins server and catalog, for example Data Source "srv01" and
                    // Initial Catalog "shop" give "srv01_shop".
                    upgradeinfoData.DataSource = builder.DataSource + "_" + builder.InitialCatalog;
                    // The product comparison ignores case, but the DataSource and type comparisons
                    // are exact.
                    var infoData = CommonManager.UpgradeInfoList.Where(info => info.DataSource == upgradeinfoData.DataSource
                                                                        && info.EvmeTorType == upgradeinfoData.EvmeTorType
                                                                        && info.EvmeTorProductType.ToUpper() == upgradeinfoData.EvmeTorProductType.ToUpper()).FirstOrDefault();

                    // True means the SetupState marker for this type is missing or empty.
                    // AllowInit runs on the task's own connection, even when an hq task later
                    // moves to the head-office one.
                    var oper = AllowInit(conn, upgradeinfoData);
                    if (oper && infoData != null)
                    {
                        //数据库不存在标志性表,但是存在升级记录,此时理论上会增加升级记录 
                        infoData = null;
                    }

                    // With no earlier record, the new UpgradeInfo (empty ProductVer) is used, so
                    // the script lookup starts from scratch.
                    if (infoData == null) infoData = upgradeinfoData;
                    var lsSqls = ResourceManager.GetUpgradesSqls(infoData);
                    // Inside do/while, continue jumps to the queue-count test, so an empty script
                    // list ends the loop when nothing else is queued.
                    if (lsSqls == null || lsSqls.Count <= 0) continue;

                    try
                    {
                        if (Assistant.Kernel.SqlEnvironment.BranchType == "2" && task.Type.ToLower().EndsWith("hq"))
                        {
                            // The replacement connection is unopened; it is opened just below like
                            // the original.
                            conn = UpgradeManager.GetHqConnection(conn);
                            if (conn == null) //读取总统数据库配置信息失败
                            {
                                // This task is skipped; the loop moves on to the next queued task
                                // and still resets _workingState when the queue is empty.
                                continue;
                            }
                        }

                        // Ends up holding the highest script-group version seen, which becomes
                        // ProductVer and the stored PosHq.Version.
                        string batVer = string.Empty;
                        conn.Open();
                        // Holds the last ordinary batch sent, so the failure log can show it.
                        var sql = string.Empty;
                        var trans = conn.BeginTransaction();
                        // CREATE TRIGGER batches collected here are run only after the first
                        // transaction commits.
                        IList<string> triggerlist = new List<string>();
                        //总部脚本已经执行
                        try
                        {
                            // Null when the key row is absent, which turns off the head-office
                            // skip below.
                            var POSV8HQ_Ver = conn.ExecuteScalar<string>("SELECT PValue FROM sys_Assistant_paramter WHERE Pkey = 'PosHq.Version'", null, trans);

                            //遍历所有要执行的脚本
                            lsSqls.ForEach(sqls =>
                            {
                                // System.Version compares field by field, so for groups "1.2",
                                // "1.10", "1.5" batVer becomes 1.2, then 1.10, and stays 1.10. A
                                // string Version cannot parse throws into the catch at the end and
                                // rolls back.
                                if (string.IsNullOrEmpty(batVer) || new System.Version(batVer) < new System.Version(sqls.Version))
                                {
                                    batVer = sqls.Version;
                                }

                                // Set before the skip test, so skipped groups also update
                                // ExcuteTime, and the last group's value wins.
                                infoData.ExcuteTime = sqls.ExcuteTime;
                                //如果总部脚本已经执行对比是否需要执行当前升级脚本              
                                if (task.Type.ToLower().EndsWith("hq") && !string.IsNullOrEmpty(POSV8HQ_Ver))
                                {
                                    try
                                    {
                                        var posToVer = new System.Version(batVer);
                                        var POSV8HQ_VerVer = new System.Version(POSV8HQ_Ver);

                                        // Skips this group, including its PosHq.Version write,
                                        // when the running batVer is not above the stored one.
                                        // With a stored "1.3" and the groups above, 1.2 is skipped
                                        // and both later groups run.
                                        if (posToVer <= POSV8HQ_VerVer) return;
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Logger.Error(string.Format("对比poshq版本异常{0}和{1}", batVer, POSV8HQ_Ver), ex);
                                        // After a failed parse the group still runs, and later
                                        // groups compare against this batVer.
                                        POSV8HQ_Ver = batVer;
                                    }
                                }

                                //执行脚本
                                sqls.Sqls.ForEach(item =>
                                {
                                    string temp = null;
                                    var tSql = new StringBuilder();
                                    byte[] b = Encoding.UTF8.GetBytes(item);
                                    var ms = new System.IO.MemoryStream(b);
                                    using (var sr = new System.IO.StreamReader(ms))
                                    {
                                        temp = sr.ReadLine();
                                        while (temp != null)
                                        {
                                            // A line that is only "go", in any case and with
                                            // surrounding spaces, ends the current batch; the GO
                                            // line itself is never sent.
                                            if (temp.Trim().ToLower().Equals("go"))
                                            {
                                                // The match is on the upper-cased batch text, so any
                                                // batch containing CREATE TRIGGER is deferred, not
                                                // only those that start with it.
                                                if (tSql.ToString().ToUpper().IndexOf("CREATE TRIGGER") != -1)
                                                {
                                                    triggerlist.Add(tSql.ToString());
                                                }
                                                else
                                                {
                                                    sql = tSql.ToString();
                                                    conn.Execute(sql, transaction: trans);
                                                }

                                                tSql = new StringBuilder();
                                            }
                                            else if (!temp.Trim().StartsWith("--"))
                                            {
                                                tSql.Append("\n").Append(temp);
                                            }
                                            temp = sr.ReadLine();
                                        }

                                        // Sends a final batch that has no closing GO line.
                                        if (!tSql.ToString().Trim().Equals(""))
                                        {
                                            if (tSql.ToString().ToUpper().IndexOf("CREATE TRIGGER") != -1)
                                            {
                                                triggerlist.Add(tSql.ToString());
                                            }
                                            else
                                            {
                                                sql = tSql.ToString();
                                                conn.Execute(sql, transaction: trans);
                                            }
                                        }
                                    }
                                });

                                // Written after each group that runs, inside the same transaction,
                                // so a later failure also rolls back the version.
                                if (task.Type.ToLower().EndsWith("hq"))
                                {
                                    conn.Execute(@"IF EXISTS (SELECT 1 FROM sys_Assistant_paramter WHERE Pkey = 'PosHq.Version')
                                                            BEGIN
	                                                            UPDATE sys_Assistant_paramter SET PValue = @PValue WHERE Pkey = 'PosHq.Version'
                                                            END
                                                            ELSE
                                                            BEGIN
	                                                            INSERT INTO dbo.sys_Assistant_paramter
	                                                            (
	                                                                Pkey,
	                                                                PValue
	                                                            )
	                                                            VALUES
	                                                            (   'PosHq.Version', -- Pkey - varchar(64)
	                                                                @PValue  -- PValue - varchar(256)
	                                                            )
                                                            END", new { PValue = batVer }, trans);
                                }
                            });

                            // Commits the schema and data batches before the triggers run, so a
                            // trigger failure rolls back only the second transaction.
                            trans.Commit();
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                            }

                            trans = conn.BeginTransaction();
                            triggerlist.ForEach(triggerSql => { conn.Execute(triggerSql, transaction: trans); });

                            // Only the first successful setup of a non-hq type writes the marker;
                            // once it exists, AllowInit returns false for that type.
                            if (oper && !task.Type.ToLower().EndsWith("hq"))
                            {
                                //如果是非总部且没有标志性表首次进入更新，增加升级标记
                                conn.Execute("INSERT INTO dbo.sys_Assistant_paramter( Pkey, PValue )VALUES  (@Pkey,@PValue)",
                                    new { Pkey = string.Format(_AppCode, infoData.EvmeTorType), PValue = "1" }, trans);
                            }

                            trans.Commit();
                            // The new record gets the highest version seen, even when hq groups
                            // were skipped.
                            infoData.ProductVer = batVer;
                            CommonManager.AddUpgradeData(infoData);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.Add(new LogData() { Error = ex, Message = "初始化数据库失败!" });
                            // Trigger batches never set sql, so when a trigger fails this logs the
                            // last ordinary batch instead.
                            Logger.Add(new LogData() { Message = sql });

                            // Rolls back whichever transaction is current: the first one, or only
                            // the trigger transaction if the first has already committed.
                            trans.Rollback();
                            // The dialog is shown only if some form is open; otherwise the failure
                            // is only logged and the worker moves on.
                            var formMain = Application.OpenForms.OfType<Form>().LastOrDefault();
                            if (formMain != null)
                            {
                                // Invoke runs the dialog on the UI thread and blocks this worker
                                // until the user answers.
                                formMain.Invoke(new System.Action(() =>
                                {
                                    System.Windows.Forms.DialogResult dr =
                                    MessageBox.Show(string.Format("初始化数据库失败:{0}\r\n是：重启并重新进行初始化\r\n否：继续", ex.Message), "提示",
                                      MessageBoxButtons.YesNo);
                                    if (dr == DialogResult.Yes)
                                    {
                                        Logger.Info("初始化数据库失败，进行重启重新初始化", null);
                                        try
                                        {
                                            // Clears the stored upgrade records so the restarted
                                            // process upgrades again from scratch.
                                            CommonManager.ClearUpgradeData();
                                        }
                                        catch (System.Exception clearEx)
                                        {
                                            Logger.Error("删除profile.bin文件失败:" + clearEx.ToString(), null);
                                        }
                                        var fileName = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";
                                        // Starts the executable by name alone, then ends this
                                        // process at once without finishing the queue.
                                        System.Diagnostics.Process.Start(fileName);
                                        Environment.Exit(0);
                                    }
                                }));
                            }
                        }
                        finally
                        {
                            // Closes whichever connection was used, the head-office one for
                            // redirected hq tasks.
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                    catch (System.Exception upEx)
                    {
                        // Catches failures outside the inner try, such as conn.Open,
                        // GetHqConnection or the script lookup, and the loop then moves on to the
                        // next task.
                        Logger.Error("升级数据库失败!", upEx);
                    }
                }
            } while (_taskList.Count > 0);

            // Cleared under the lock so that a later AddTask starts a fresh worker.
            lock (_lock)
            {
                _workingState = false;
            }
        }

        /// <summary>
        /// Reads the first row of selrofen_sys_company through the connection it is given. That
        /// connection must be open or closeable, since Fill opens and closes it when it is closed.
        /// Returns null when the server name is blank, and the caller treats null as a failed
        /// lookup. An empty table throws on Rows[0].
        /// </summary>
        public static SqlConnection GetHqConnection(SqlConnection con)
        {
            SqlConnection HQConn = null;
            DataSet ds = new DataSet();
            using (SqlCommand cmd = new SqlCommand("select vch_servername,vch_database,vch_logId,vch_logpass from selrofen_sys_company", con))
            {
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Fill opens a closed connection itself and closes it again afterwards.
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                }
            }

            if (ds == null || ds.Tables.Count == 0)
            {
                throw new System.ApplicationException("读取总部数据库连接信息失败！");
            }

            // Only the first row is used; any further rows are ignored.
            string serverName = ds.Tables[0].Rows[0]["vch_servername"].ToString().Trim();
            string dbName = ds.Tables[0].Rows[0]["vch_database"].ToString().Trim();
            string userName = ds.Tables[0].Rows[0]["vch_logId"].ToString().Trim();
            string pwd = ds.Tables[0].Rows[0]["vch_logpass"].ToString().Trim();
            if (string.IsNullOrEmpty(serverName))
            {
                return null;
            }
            string instance = string.Empty;
            string hostName = string.Empty;
            // For "hq-sql\main,1433" hostName becomes "hq-sql" and instance "\main,1433".
            UpgradeManager.splitServerName(serverName, ref hostName, ref instance);
            // The DNS lookup runs on every call and throws if the host cannot be resolved.
            IPAddress[] addressList = Dns.GetHostAddresses(hostName);
            if (addressList.Length <= 0)
            {
                throw new System.Exception("解析总部数据库服务器地址失败!");
            }
            // The host name is replaced by the first resolved address, and the instance or port
            // suffix is kept.
            serverName = addressList[0].ToString() + instance;
            string SqlServerConnection = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Connect Timeout=20;", serverName, dbName, userName, pwd);
            // Returned unopened; DoWork opens it.
            HQConn = new SqlConnection(SqlServerConnection);
            return HQConn;
        }

        public static void splitServerName(string serverName, ref string hostName, ref string instNamePort)
        {
            // Both outputs are reset first, so values the caller passed in are ignored.
            instNamePort = string.Empty;
            hostName = serverName;
            // Cuts at a comma or backslash only at position 1 or later, so a name beginning with
            // either keeps its full text as the host.
            int index = hostName.IndexOf(",");
            if (index > 0)
            {
                hostName = hostName.Substring(0, index);
            }
            index = hostName.IndexOf("\\");
            if (index > 0)
            {
                hostName = hostName.Substring(0, index);
            }
            // The suffix is searched in the original serverName, and a backslash wins over a
            // comma. "srv\inst,1433" gives "\inst,1433", "srv,1433" gives ",1433", and a plain
            // "srv" gives "".
            index = serverName.IndexOf("\\");
            if (index >= 0)
            {
                //有实例
                instNamePort = serverName.Substring(index);
                return;
            }
            index = serverName.IndexOf(",");
            if (index > 0)
            {
                instNamePort = serverName.Substring(index);
            }

        }

        /// <summary>
        /// 判断是否有标志性表即系统是否已经初始化过
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
       static bool AllowInit(IDbConnection connection,UpgradeInfo infoData)
        {
            try
            {
                var returnValue = false;
                // Checks the v_sys_DataDict view, not the system catalog, for whether the
                // parameter table is registered. Dapper opens and closes the connection itself
                // when it is closed.
                var result = connection.ExecuteScalar<bool>(@"IF EXISTS(SELECT * FROM  dbo.v_sys_DataDict WHERE TableName='sys_Assistant_paramter') SELECT 1 ELSE SELECT 0");
                if (!result)
                {
                    //设置标志,如果没有改表需要创建
                    var cSql = @"IF NOT EXISTS(SELECT * FROM  sysobjects WHERE name='sys_Assistant_paramter' AND type='U')BEGIN CREATE TABLE sys_Assistant_paramter(Pkey VARCHAR(64),PValue VARCHAR(256) CONSTRAINT [PK_sys_Assistant_paramter] PRIMARY KEY CLUSTERED (Pkey ASC)) ON [PRIMARY] END";
                    // The CREATE is guarded by a sysobjects check, so it does nothing when the
                    // table exists but is not registered in the data dictionary.
                    connection.Execute(cSql);
                }

                var setState = connection.ExecuteScalar<string>("SELECT TOP 1 PValue FROM sys_Assistant_paramter WHERE Pkey=@Pkey", new { Pkey = string.Format(_AppCode, infoData.EvmeTorType) });
                // True when the marker row is missing or its value is empty, meaning this type has
                // not been set up yet.
                returnValue = setState == null || string.IsNullOrEmpty(setState);
                return returnValue;
            }
            catch
            {
                // Any error, such as a missing view or a failed connection, reports "already set
                // up", so no marker is written later.
                return false;
            }
        }
    }
}
