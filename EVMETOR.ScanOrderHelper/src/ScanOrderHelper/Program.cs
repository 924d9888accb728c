/*
 * Starts the WinForms helper. It installs global exception handlers and resolves its config files
 * from the parent of the application directory. It builds a SQL Server connection string from the
 * XML settings, then probes that database for branch type, branch number, management mode and
 * company name, storing each in the static SqlEnvironment. Next it initializes ScanOrderAppContext
 * once (schema, config database, message bus) and runs the settings form. After that form closes
 * it stops the bus. Any failure while probing the database shows a message and ends Main before
 * the form is created.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Assistant.ScanOrder.Models;
using Assistant.Win.Controls;
using Assistant.ScanOrderHelper;
using Assistant.Kernel;
using Assistant.Model.Common;
using Assistant.ScanOrderHelper.Core;
using Assistant.ScanOrderHelper.BLL;
using Assistant.ScanOrderHelper.Common;
using System.Data;
using Assistant.ScanOrder.DAL;

namespace Assistant.ScanOrderHelper
{
    static class Program
    {
        /// <summary>
        /// Only Application_ThreadException touches this field, closing it when it is non-null.
        /// </summary>
        static Mutex appMutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //当程序中发生未处理的异常，将执行Application_ThreadException及CurrentDomain_UnhandledException 事件处理程序
            try
            {
                // CatchException sends exceptions thrown on the UI thread to
                // Application_ThreadException instead of ending the process; this mode must be set
                // before any control is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ApplicationExit += new EventHandler(OnApplicationExit);
                // Settings live one level above the executable folder: with BaseDirectory
                // "C:\App\Helper\", osPath is "C:\App", so clientcfg.ini and Assistant.Client.xml
                // are expected in "C:\App".
                System.IO.DirectoryInfo winInfo = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                string osPath = winInfo.Parent.FullName;
                LoggerSM.WriteScanOrderLog("上层路径：" + osPath);
                LoggerSM.WriteScanOrderLog("BaseDirectory：" + AppDomain.CurrentDomain.BaseDirectory);
                LoggerSM.WriteScanOrderLog("StartupPath：" + Application.StartupPath);
                string scfgDbPath = System.IO.Path.Combine(osPath, "wxsfcfg.db");
                string scfgDbPathAtBase = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wxsfcfg.db");
                // The config database is moved, not copied, from the parent folder, and only when
                // the application folder has none yet; an existing copy there is never replaced.
                // CheckIsRegist later looks for it in the application folder.
                if (System.IO.File.Exists(scfgDbPath)
                    && !System.IO.File.Exists(scfgDbPathAtBase))
                {
                    System.IO.File.Move(scfgDbPath, scfgDbPathAtBase);
                }
                //读取卫士满配置信息，由于是先读取的数据库文件，所以需要判断数据文件是否需要重新拷贝
                string iniPath = System.IO.Path.Combine(osPath, "clientcfg.ini");
                GlobalEnvironment.Current.ConfigPath = iniPath;
                string messgeXmlPathOl = System.IO.Path.Combine(osPath, "Assistant.Client.xml");
                SqlEnvironment.ConfigFile = messgeXmlPathOl;
                LoggerSM.WriteScanOrderLog("ini路径：" + GlobalEnvironment.Current.ConfigPath);
                LoggerSM.WriteScanOrderLog("xml路径：" + SqlEnvironment.ConfigFile);
                // Without the XML settings file nothing else is read and Main returns after the
                // information box, so no form opens.
                if (!System.IO.File.Exists(messgeXmlPathOl))
                {
                    MsgBox.Information("当前食通天8助手尚未初始化，请先进行初始化！", "");
                    return;
                }
                // This BranchType from the settings file is provisional: it is overwritten by the
                // database value once the connection succeeds.
                SqlEnvironment.BranchType = SqlEnvironment.GetSetting("BranchType");//连锁类型，0：单店；1：总部；2：分店
                SqlEnvironment.IP = SqlEnvironment.GetSetting("IP");
                SqlEnvironment.DbServer = SqlEnvironment.GetSetting("DbServer");
                SqlEnvironment.DbName = SqlEnvironment.GetSetting("DbName");
                SqlEnvironment.DbUser = SqlEnvironment.GetSetting("DbUser");
                SqlEnvironment.DbPass = SqlEnvironment.GetSetting("DbPwd");
                SqlEnvironment.ProductName = SqlEnvironment.GetSetting("ProductName");
                // DEDbPass is assigned only when a stored password exists; the connection string
                // below uses DEDbPass, and its Application Name becomes the database name plus
                // "_O2O".
                if (!string.IsNullOrEmpty(SqlEnvironment.DbPass))
                {
                    SqlEnvironment.DEDbPass = Assistant.Kernel.DesSecurity.DESDecrypt(SqlEnvironment.DbPass, "DES_KEY_PLACEHOLDER");
                }


                //Application Name = {1}_O2O
                SqlEnvironment.ConnectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Integrated Security=False;Persist Security Info=False;MultipleActiveResultSets=True;Application Name = {1}_O2O",
                   SqlEnvironment.DbServer, SqlEnvironment.DbName, SqlEnvironment.DbUser, SqlEnvironment.DEDbPass);

                // The logged copy of the connection string replaces the password with asterisks so
                // the decrypted value never reaches the log file.
                LoggerSM.WriteScanOrderLog("解密后连接:" + string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password=******",
                   SqlEnvironment.DbServer, SqlEnvironment.DbName, SqlEnvironment.DbUser));
                //此连接为云服务，且连接解密后，根据此服务端连接重新查询门店编号和管理模式
                try
                {
                    // The password is not checked; server, database name and user are. When any of
                    // those three is empty, the connection string is cleared before throwing, so
                    // no later code can connect with it.
                    if (string.IsNullOrEmpty(SqlEnvironment.DbServer) || string.IsNullOrEmpty(SqlEnvironment.DbName) || string.IsNullOrEmpty(SqlEnvironment.DbUser))
                    {
                        SqlEnvironment.ConnectionString = string.Empty;
                        throw new Exception("当前数据库连接异常，请检查食通天8助手是否配置数据库！");
                    }
                    MsSqlHelper sqlHelper = new MsSqlHelper(SqlEnvironment.ConnectionString);
                    // Each lookup takes the first column of one row; a missing value aborts
                    // startup through the catch below, which shows that exception's message.
                    object ty_obj = sqlHelper.ExecuteQueryAsSingle("SELECT sys_var_value FROM dbo.t_sys_system WHERE sys_var_id = 'Is_Distributed'", System.Data.CommandType.Text);
                    if (ty_obj == null)
                    {
                        throw new Exception("未查询到指定分店类型信息，请检查连接数据库是否正确！");
                    }
                    // From here on the database value decides the branch type, so the "2" and "0"
                    // checks below ignore what the settings file said.
                    SqlEnvironment.BranchType = ty_obj.ToString();
                    // TOP 1 without ORDER BY: if the company table holds several rows, which row
                    // supplies the branch number is not fixed.
                    ty_obj = sqlHelper.ExecuteQueryAsSingle("SELECT TOP 1 ch_branchno FROM selrofen_sys_company", System.Data.CommandType.Text);
                    if (ty_obj == null || ty_obj.ToString() == string.Empty)
                    {
                        throw new Exception("查询门店编号失败，请检查数据库是否正确！");
                    }
                    SqlEnvironment.BranchNo = ty_obj.ToString();
                    ty_obj = sqlHelper.ExecuteQueryAsSingle("SELECT TOP 1 ch_focus FROM selrofen_sys_company", System.Data.CommandType.Text);
                    if (ty_obj == null || ty_obj.ToString() == string.Empty)
                    {
                        throw new Exception("查询门店管理类型失败，请检查数据库是否正确！");
                    }
                    SqlEnvironment.Focus = ty_obj.ToString();
                    ty_obj = sqlHelper.ExecuteQueryAsSingle("SELECT TOP 1 vch_company FROM selrofen_sys_company", System.Data.CommandType.Text);
                    if (ty_obj == null || ty_obj.ToString() == string.Empty)
                    {
                        throw new Exception("查询门店名称为空，请检查数据库是否正确！");
                    }
                    SqlEnvironment.Company = ty_obj.ToString();
                    // DbValueHelper is initialized only after all four lookups succeeded, so it
                    // never receives a connection that failed the probe.
                    Kernel.DbValueHelper.InitConnection(SqlEnvironment.ConnectionString);
                    #region 加盟店确认，修改为微信建库相关函数取数据始化新云服务端库连接
                    // IsJMD is set true only for branch type "2" when selrofen_hq_branch_info has a
                    // row of type '2' for this branch number. In every other case it is false.
                    if (SqlEnvironment.BranchType == "2")
                    {
                        // The branch number is sent as a SQL parameter; a null value would be
                        // passed as DBNull rather than as text.
                        ty_obj = sqlHelper.ExecuteQueryAsSingle("SELECT 1 FROM dbo.selrofen_hq_branch_info WHERE ch_branchno= @branchno AND ch_type = '2'", System.Data.CommandType.Text,
                            new System.Data.Common.DbParameter[] { new System.Data.SqlClient.SqlParameter("@branchno", (object)SqlEnvironment.BranchNo ?? DBNull.Value) });
                        if (ty_obj == null || ty_obj.ToString() == string.Empty)
                        {
                            //加盟
                            SqlEnvironment.IsJMD = false;
                        }
                        else
                        {
                            //直营
                            SqlEnvironment.IsJMD = true;
                        }
                    }
                    else
                    {
                        SqlEnvironment.IsJMD = false;
                    }
                    #endregion
                    /////////////////获取当前门店连锁类型///////////////////
                    string branchTypeInfo = SqlEnvironment.BranchType == "2" ? string.Format("连锁分店({0})", SqlEnvironment.BranchNo) :
                        (SqlEnvironment.BranchType == "0" ? ("单店") : ("总部"));
                    // Label mapping: "2" gives "连锁分店(branchNo)", "0" gives "单店", and any other
                    // value, such as "1" or an unexpected "3", gives "总部".
                    LoggerSM.WriteScanOrderLog(string.Format("当前连接[{0}]", branchTypeInfo));
                }
                catch (Exception ex)
                {
                    // Every failure in the probe block ends here: the full exception goes to the
                    // log, only its message is shown, and Main returns without initializing the
                    // context or opening the form.
                    LoggerSM.WriteScanOrderLog("参入参数异常：" + ex.ToString());
                    MessageBox.Show(ex.Message, "提示");
                    return;
                }
                //此作用同主服务端
                if (!ScanOrderAppContext.IsInit)
                {
                    #region 创建DataTable架构形式
                    // Order matters: the table schema is created first, then InitConfigValue loads
                    // config and may build Bus, and StartBus runs only when IsRegist is already
                    // true.
                    SqlEnvironment.InitIssO2O();
                    #endregion
                    ScanOrderAppContext.InitConfigValue();

                    if (ScanOrderAppContext.IsRegist)
                    {
                        ScanOrderAppContext.StartBus();
                    }
                }
                // Application.Run blocks until the settings form closes; the bus is stopped only
                // after that.
                Application.Run(new FrmWXScanCodeSetting());
                // IsRegist is read again after the form closes, so its value at shutdown, not at
                // startup, decides whether StopBus runs.
                if (ScanOrderAppContext.IsRegist)
                {
                    ScanOrderAppContext.StopBus();
                }
            }
            catch (Exception e)
            {
                // Logging and the message box sit in their own try so that a failure while
                // reporting cannot escape Main.
                try
                {
                    LoggerSM.WriteScanOrderLog(e.ToString());
                    MessageBox.Show(e.Message + Environment.NewLine + e.StackTrace);
                }
                catch
                {
                }
            }


        }
        /// <summary>
        /// Registered for ApplicationExit but performs no work.
        /// </summary>
        static void OnApplicationExit(object sender, EventArgs e)
        {

        }

        #region Application_ThreadException
        /// <summary>
        /// 处理在Windows 窗体线程中发生的未处理异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handles UI-thread exceptions routed here by CatchException; after the message box
            // the application keeps running.
            Exception exp = e.Exception;
            LoggerSM.WriteScanOrderLog(exp.ToString());
            MessageBox.Show(exp.Message + Environment.NewLine + exp.StackTrace);
            // The mutex is closed on every UI-thread exception when one exists.
            if (appMutex != null)
            {
                appMutex.Close();
            }
        }
        #endregion
        #region CurrentDomain_UnhandledException
        /// <summary>
        /// 设置工作进行中未经处理的异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Runs for exceptions on non-UI threads. If ExceptionObject is not an Exception, exp
            // is null, the access below throws, and the empty catch swallows it, so nothing is
            // logged or shown.
            try
            {
                Exception exp = e.ExceptionObject as Exception;
                LoggerSM.WriteScanOrderLog(exp.ToString());
                MessageBox.Show(exp.Message + Environment.NewLine + exp.StackTrace);
            }
            catch
            {
            }
        }
        #endregion
    }
}
