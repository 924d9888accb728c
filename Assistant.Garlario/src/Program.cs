/*
 * Starts the desktop assistant. It installs handlers that log and show unhandled exceptions, loads
 * settings from files one directory above the executable, builds the SQL Server connection string,
 * and reads the store's branch type, number, management type and name from the database into
 * SqlEnvironment. Any failure in that database step logs the error, shows the message and exits.
 * It then initializes the app context, starts the service bus when registered, opens the window
 * matching the branch type, and stops the bus afterwards. ConfigInit separately repairs the
 * executable's config runtime section from an embedded copy.
 */
using Assistant.Kernel;
using Assistant.Garlario.Branch;
using Assistant.Garlario.Core;
using Castle.Windsor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Assistant.Garlario
{
    static class Program
    {
        private static Mutex appMutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // CatchException routes UI-thread exceptions to Application_ThreadException
                // instead of ending the process; exceptions on other threads go to the AppDomain
                // handler, which cannot stop termination.
                Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ApplicationExit += OnApplicationExit;

                //获取当前程序执行目录
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Both config files sit in the parent of the executable's folder; if the base
                // directory is a drive root, Parent is null and the outer catch ends the program.
                var dirName = dir.Parent.FullName;

                //默认全局配置文件
                Assistant.Kernel.GlobalEnvironment.Current.ConfigPath = System.IO.Path.Combine(dirName, "clientcfg.ini");
                //默认环境配置文件
                Assistant.Kernel.SqlEnvironment.ConfigFile = System.IO.Path.Combine(dirName, "Assistant.Client.xml");



                //如果配置文件不存在，则提示配置
                if (!System.IO.File.Exists(Assistant.Kernel.SqlEnvironment.ConfigFile))
                {
                    Assistant.Win.Controls.MsgBox.Information("当前食通天8助手尚未初始化，请先进行初始化！", "");
                    // Exit happens before any database or bus work, so there is nothing to stop
                    // here.
                    Environment.Exit(0);
                    return;
                }

                // The BranchType read from the XML file is provisional: the database value read
                // below replaces it.
                Assistant.Kernel.SqlEnvironment.BranchType = Assistant.Kernel.SqlEnvironment.GetSetting("BranchType");
                Assistant.Kernel.SqlEnvironment.IP = Assistant.Kernel.SqlEnvironment.GetSetting("IP");
                Assistant.Kernel.SqlEnvironment.DbServer = Assistant.Kernel.SqlEnvironment.GetSetting("DbServer");
                Assistant.Kernel.SqlEnvironment.DbName = Assistant.Kernel.SqlEnvironment.GetSetting("DbName");
                Assistant.Kernel.SqlEnvironment.DbUser = Assistant.Kernel.SqlEnvironment.GetSetting("DbUser");
                Assistant.Kernel.SqlEnvironment.DbPass = Assistant.Kernel.SqlEnvironment.GetSetting("DbPwd");
                Assistant.Kernel.SqlEnvironment.ProductName = Assistant.Kernel.SqlEnvironment.GetSetting("ProductName");


                // With an empty stored password, DEDbPass is not assigned here, and whatever it
                // already holds goes into the connection string.
                if (!string.IsNullOrEmpty(Assistant.Kernel.SqlEnvironment.DbPass))
                {
                    //解密后字段
                    Assistant.Kernel.SqlEnvironment.DEDbPass = Assistant.Kernel.DesSecurity.DESDecrypt(Assistant.Kernel.SqlEnvironment.DbPass, "KEY_HERE");
                }

                // Format slot {1} is used twice, so the database name also becomes the Application
                // Name with an _O2O suffix; for example, a DbName of Shop gives Shop_O2O.
                Assistant.Kernel.SqlEnvironment.ConnectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Integrated Security=False;Persist Security Info=False;MultipleActiveResultSets=True;Application Name = {1}_O2O", Assistant.Kernel.SqlEnvironment.DbServer, Assistant.Kernel.SqlEnvironment.DbName, Assistant.Kernel.SqlEnvironment.DbUser, Assistant.Kernel.SqlEnvironment.DEDbPass);
                // Logs the same connection details with the password replaced by asterisks.
                LoggerXCX.Info("解密后连接:" + string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password=***", Assistant.Kernel.SqlEnvironment.DbServer, Assistant.Kernel.SqlEnvironment.DbName, Assistant.Kernel.SqlEnvironment.DbUser));

                try
                {
                    if (string.IsNullOrEmpty(Assistant.Kernel.SqlEnvironment.DbServer)
                        || string.IsNullOrEmpty(Assistant.Kernel.SqlEnvironment.DbName)
                        || string.IsNullOrEmpty(Assistant.Kernel.SqlEnvironment.DbUser))
                    {
                        // The connection string is cleared before the throw so no partial string
                        // survives; the catch below logs the error, shows the message and exits.
                        Assistant.Kernel.SqlEnvironment.ConnectionString = string.Empty;
                        throw new Exception("当前数据库连接异常，请检查食通天8助手是否配置数据库！");
                    }

                    MsSqlHelper helper = new MsSqlHelper(Assistant.Kernel.SqlEnvironment.ConnectionString);

                    var _result = helper.ExecuteQueryAsSingle("SELECT sys_var_value FROM dbo.t_sys_system WHERE sys_var_id = 'Is_Distributed'");

                    if (_result == null)
                    {
                        throw new Exception("未查询到指定分店类型信息，请检查连接数据库是否正确！");
                    }
                    // From here on, the database decides the branch type: 0 is a single store, 1
                    // is headquarters and 2 is a chain branch, as the log message below and the
                    // window selection spell out.
                    Assistant.Kernel.SqlEnvironment.BranchType = _result.ToString();

                    _result = helper.ExecuteQueryAsSingle("SELECT TOP 1 ch_branchno FROM selrofen_sys_company");

                    // Null and empty both count as missing; the same check guards the focus and
                    // company lookups, and any failure exits through the catch.
                    if (_result == null || _result.ToString() == string.Empty)
                    {
                        throw new Exception("查询门店编号失败，请检查数据库是否正确！");
                    }
                    Assistant.Kernel.SqlEnvironment.BranchNo = _result.ToString();

                    _result = helper.ExecuteQueryAsSingle("SELECT TOP 1 ch_focus FROM selrofen_sys_company");

                    if (_result == null || _result.ToString() == string.Empty)
                    {
                        throw new Exception("查询门店管理类型失败，请检查数据库是否正确！");
                    }
                    Assistant.Kernel.SqlEnvironment.Focus = _result.ToString();

                    _result = helper.ExecuteQueryAsSingle("SELECT TOP 1 vch_company FROM selrofen_sys_company");

                    if (_result == null || _result.ToString() == string.Empty)
                    {
                        throw new Exception("查询门店名称为空，请检查数据库是否正确！");
                    }
                    Assistant.Kernel.SqlEnvironment.Company = _result.ToString();

                    if (Assistant.Kernel.SqlEnvironment.BranchType == "2")
                    {
                        //查询是否是加盟店分店
                        _result = helper.ExecuteQueryAsSingle("SELECT 1 FROM dbo.selrofen_hq_branch_info WHERE ch_branchno= @branchno AND ch_type = '2'", CommandType.Text, new System.Data.Common.DbParameter[] { new SqlParameter("@branchno", Assistant.Kernel.SqlEnvironment.BranchNo) });

                        if (_result == null || _result.ToString() == string.Empty)
                        {
                            Assistant.Kernel.SqlEnvironment.IsJMD = false;
                        }
                        else
                        {
                            Assistant.Kernel.SqlEnvironment.IsJMD = true;
                        }
                    }
                    else
                    {
                        Assistant.Kernel.SqlEnvironment.IsJMD = false;
                    }

                    var msg = Assistant.Kernel.SqlEnvironment.BranchType == "2" ? string.Format("连锁分店({0})", Assistant.Kernel.SqlEnvironment.BranchNo) : Assistant.Kernel.SqlEnvironment.BranchType == "0" ? "单店" : "总部";
                    LoggerXCX.Info(string.Format("当前连接[{0}]", msg));
                }
                catch (Exception ex)
                {
                    LoggerXCX.Info("参入参数异常：" + ex.ToString());
                    MessageBox.Show(ex.Message, "小程序提示");
                    Environment.Exit(0);
                    return;
                }

                // This runs only after every lookup above has succeeded, so DbValueHelper only
                // receives a connection string that has already answered queries.
                Assistant.Kernel.DbValueHelper.InitConnection(Assistant.Kernel.SqlEnvironment.ConnectionString);

                // Config is loaded only when the context is not yet initialized, and the bus
                // starts only for a registered install; StopBus below uses the same IsRegist test.
                if (!XCXAppContext.IsInit)
                {
                    XCXAppContext.InitConfigValue();
                    if (XCXAppContext.IsRegist)
                    {
                        //启动服务总线
                        XCXAppContext.StartBus();
                    }
                }



                //显示程序
                if (Assistant.Kernel.SqlEnvironment.BranchType == "1")
                {
                    XCXAppContext.ShowMain();
                }
                else if (Assistant.Kernel.SqlEnvironment.BranchType == "0")
                {
                    // ShowDialog blocks until the form closes, so the bus is stopped only after
                    // the user leaves the window.
                    FrmDDMain frmMain = new FrmDDMain();
                    frmMain.ShowDialog();
                }
                else
                {
                    // Any branch type other than 0 or 1, such as 2, requires registration; without
                    // it the program exits before any window opens.
                    if (!XCXAppContext.IsRegist)
                    {
                        Assistant.Win.Controls.MsgBox.Information("请先在总部助手中进行小程序的注册激活！", "");
                        Environment.Exit(0);
                        return;
                    }

                    FrmBarCode frmMain = new FrmBarCode();
                    frmMain.ShowDialog();
                }

                //停止服务总线
                if (XCXAppContext.IsRegist)
                {
                    XCXAppContext.StopBus();
                }
                
            }
            catch (Exception ex)
            {
                // Logging and the message box are themselves guarded, so a failure in either one
                // still reaches Environment.Exit.
                try
                {
                    LoggerXCX.Info(ex.ToString());
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                }
                catch
                {
                }
                Environment.Exit(0);
            }

        }

        /// <summary>
        /// 检查本地配置文件
        /// </summary>
        public static void ConfigInit()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // Opens the executable's .config file; a missing file throws, and the catch only
                // logs it.
                using (System.IO.FileStream file = new System.IO.FileStream(Application.ExecutablePath + ".config", System.IO.FileMode.Open))
                {
                    doc.Load(file);
                }

                XmlElement application = doc.DocumentElement;
                XmlNode runtime = application.SelectSingleNode("//configuration/runtime");
                // Takes the first child of runtime as the binding container, then collects the
                // first assemblyIdentity found under each of its elements.
                var dependency = runtime.FirstChild;

                List<XmlElement> listForm = new List<XmlElement>();

                foreach (XmlElement formitem in dependency.ChildNodes.OfType<XmlElement>())
                {
                    listForm.Add(formitem);
                }

                List<XmlElement> listassemblyIdentity = new List<XmlElement>();

                foreach (XmlElement formitem in listForm)
                {
                    var ele_dependentAssembly = formitem.GetElementsByTagName("assemblyIdentity").Cast<XmlElement>().FirstOrDefault();
                    if (ele_dependentAssembly != null)
                    {
                        listassemblyIdentity.Add(ele_dependentAssembly);
                    }
                }

                // Looks for an identity whose name is exactly Castle.Core; an identity without a
                // name attribute throws, which the catch logs.
                var _exists = listassemblyIdentity.Exists(e => e.Attributes["name"].Value == "Castle.Core");

                if (!_exists)
                {
                    var xmlDoc = new XmlDocument();
                    // The embedded resource supplies a full runtime section, which replaces the
                    // current one wholesale rather than adding only the missing entry.
                    using (var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Assistant.Client.config.bak"))
                    {
                        xmlDoc.Load(stream);
                    }

                    var bak_Node = xmlDoc.DocumentElement.SelectSingleNode("//configuration/runtime");
                    var cur_Node = doc.DocumentElement.SelectSingleNode("//configuration/runtime");

                    if (bak_Node != null && cur_Node != null)
                    {
                        cur_Node.InnerXml = bak_Node.InnerXml;
                    }

                    // The new config takes effect only in a fresh process, so the file is saved, a
                    // new instance is started and this one exits.
                    doc.Save(Application.ExecutablePath + ".config");
                    Application.Restart();
                    Environment.Exit(0);
                }

            }
            catch (Exception ex)
            {
                LoggerXCX.Info("更新本地config文件异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 退出时释放资源
        /// </summary>
        /// <param sender="事件源"></param>
        /// <param e="参数事件"></param>
        static void OnApplicationExit(object sender, EventArgs e)
        {
        }

        //应用程序线程异常
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;

            LoggerXCX.Info(ex.ToString());
            // Because UI-thread exceptions are caught, the message loop keeps running after this
            // box closes.
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            if (appMutex != null)
            {
                appMutex.Close();
            }
        }

        //非UI线程异常
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // When ExceptionObject is not an Exception, ex is null and the ToString call
                // throws; the empty catch swallows that, so nothing is logged or shown.
                Exception ex = e.ExceptionObject as Exception;

                LoggerXCX.Info(ex.ToString());
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            catch
            {
            }
        }


    }
}
