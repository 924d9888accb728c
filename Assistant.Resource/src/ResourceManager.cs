/*
 * Gathers upgrade SQL scripts embedded in this assembly for a product type and target, then hands
 * out the ones newer than a recorded version. LoadUpgradeSqlsData reads the upgrade.json manifest
 * into upgradeData and parses each matching XML script into a SqlModel held in UpgradesSqls.
 * GetUpgradesSqls only sees scripts already loaded, so LoadUpgradeSqlsData must run for a type and
 * target first. Both lists are static and shared by every call for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Assistant.Kernel;
using Newtonsoft.Json;
using System.Reflection;
using System.Text;

namespace Assistant.Resource
{
    /// <summary>
    /// 升级资源管理器
    /// </summary>
    internal class ResourceManager
    {

        /// <summary>
        /// 升级脚步信息列表
        /// </summary>
        static IList<UpgradeModel> upgradeData = new List<UpgradeModel>();
        /// <summary>
        /// 升级所需sql脚步
        /// </summary>
        static IList<SqlModel> UpgradesSqls = new List<SqlModel>();
   
        /// <summary>
        /// 加载代升级的sql数据
        /// </summary>
        /// <param name="item"></param>
        internal static void LoadUpgradeSqlsData(UpgradTask item)
        {
            //获取当前命名空间
            string namespaceName = typeof(ResourceManager).Namespace;
            // The manifest is read only while upgradeData is empty, so an empty manifest is read
            // again on every call.
            if (upgradeData.Count == 0)
            {
                try
                {
                    // The resource name is the namespace plus the file name,
                    // Assistant.Resource.upgrade.json. When it is absent the stream is null, and
                    // the failure lands in the catch below.
                    using (Stream fileReadStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(namespaceName + "." + "upgrade.json"))
                    {
                        int size = (int)fileReadStream.Length;
                        byte[] byteBuffer = new byte[size];
                        //Read方法将当前流中相对位置为position（初始的当前位置）的size个字节读取到start指定的字节数组byteBuffer中  
                        fileReadStream.Read(byteBuffer, 0, size);
                        //移出前三个特殊字符
                        var listbyte = new List<byte>();
                        bool isMatch = false;
                        // Bytes before the first '[' (value 91) are dropped and everything from it
                        // onward is kept. This strips any leading bytes, such as a byte-order
                        // mark, ahead of the JSON array.
                        for (int i = 0; i < byteBuffer.Length; i++)
                        {
                            if (isMatch || byteBuffer[i] == 91)
                            {
                                listbyte.Add(byteBuffer[i]);
                                isMatch = true;
                            }
                        }
                        if (listbyte.Count > 0)
                        {
                            var jsonStr = Encoding.UTF8.GetString(listbyte.ToArray());
                            upgradeData = JsonConvert.DeserializeObject<IList<UpgradeModel>>(jsonStr);
                            if (upgradeData != null && upgradeData.Count > 0)
                            {
                                // Each file inherits its batch's ExcuteTime, which AddSqlsData
                                // later copies into the SqlModel.
                                upgradeData.ToList().ForEach(udItem =>
                                {
                                    udItem.Files.ToList().ForEach(udDetail =>
                                    {
                                        udDetail.ExcuteTime = udItem.ExcuteTime;
                                    });
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure reading or parsing the manifest is logged and shown in a message
                    // box, and then the process ends with exit code 0.
                    Logger.Error("加载json文件异常", ex);
                    MessageBox.Show("脚本初始化异常：" + ex.Message);
                    Environment.Exit(0);
                }

            }
            //校验当前升级是否有需要执行的升级数据
            var result = upgradeData.Select(g => g.Files).Any(w => w.Where(d => d.UpType == item.Type && d.Target.ToUpper() == item.Product.ToUpper()).Count() > 0);
            // Scripts already loaded for this type and target are not loaded again, so repeated
            // calls for the same task add no duplicates to UpgradesSqls.
            if (!UpgradesSqls.Any(up => up.EvmeTorType == item.Type && up.Target.ToUpper() == item.Product.ToUpper()))
            {
                if (result)
                {
                    //从数据中获取sql脚步
                    //这个是升级信息的数据，不包含sql
                    var alccUpdatelist = upgradeData.Select(g => g.Files).Where(w => w.Where(d => d.UpType == item.Type && d.Target.ToUpper() == item.Product.ToUpper()).Count() > 0).ToList();

                    alccUpdatelist.ForEach(up =>
                    {
                        //与产品类别以及产品相等的上级数据
                        var list = up.Where(d => d.UpType == item.Type && d.Target.ToUpper() == item.Product.ToUpper()).ToList();
                        if (list.Count > 0)
                        {
                            list.ForEach(upItem =>
                            {
                                try
                                {
                                    // Script resources are named namespace.UpType.Path, so UpType
                                    // 1 with Path a.xml is looked up as
                                    // Assistant.Resource.1.a.xml.
                                    using (Stream fileReadStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(namespaceName + "." + upItem.UpType + "." + upItem.Path))
                                    {
                                        // A script missing from the resources is skipped without
                                        // notice; one whose XML does not parse is logged and skipped.
                                        if (fileReadStream != null)
                                        {
                                            XmlDocument xd = new XmlDocument();
                                            xd.Load(fileReadStream);
                                            upItem.Gid = Guid.NewGuid();
                                            AddSqlsData(upItem, xd.DocumentElement);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Errors include an XML file without a ver element in
                                    // AddSqlsData. Only that script is skipped.
                                    Logger.Error("加载升级脚本异常：" + upItem.Path, ex);
                                }

                            });
                        }
                    });
                }
            }
        }



        /// <summary>
        /// 获取需要执行的sql列表
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        internal static IList<SqlModel> GetUpgradesSqls(UpgradeInfo info)
        {
            // A null info, or no matching newer scripts, gives null rather than an empty list.
            if (info != null)
            {
                IList<SqlModel> sqlModels = new List<SqlModel>();
                UpgradesSqls.ToList().ForEach(item =>
                {
                    if (item.EvmeTorType == info.EvmeTorType && item.Target.ToUpper() == info.EvmeTorProductType.ToUpper())
                    {
                        bool isAdd = false;
                        // Without a recorded ProductVer, every script for the type and target is
                        // included.
                        if (string.IsNullOrEmpty(info.ProductVer))
                        {
                            isAdd = true;
                            //获取数据库json数据
                            string versionStr = item.Version.ToUpper().Replace("V", "");
                            System.Version vion = new System.Version(versionStr);
                            item.VersionNew = vion;
                        }
                        else
                        {
                            string versionStr = item.Version.ToUpper().Replace("V", "");
                            string evmetorVerStr = info.ProductVer.ToUpper().Replace("V", "");
                            System.Version vion = new System.Version(versionStr);
                            System.Version ver2 = new System.Version(evmetorVerStr);
                            // System.Version compares numerically, component by component. A
                            // recorded V1.2 lets script v1.10 through since 10 > 2, but an equal
                            // version is excluded.
                            if (vion > ver2)
                            {
                                isAdd = true;
                                item.VersionNew = vion;
                            }
                        }
                        if (isAdd)
                        {
                            // The JSON round trip gives the caller a separate copy, so changes to
                            // its Sqls do not reach the cached model. VersionNew is set on the
                            // copy explicitly, and it was also written onto the cached item above.
                            var jsonSql = JsonConvert.SerializeObject(item);
                            var jSqlModel = JsonConvert.DeserializeObject<SqlModel>(jsonSql);
                            jSqlModel.VersionNew = item.VersionNew;
                            sqlModels.Add(jSqlModel);
                        }
                    }
                });
                if (sqlModels.Count > 0)
                {
                    // Ascending order runs older scripts first. OrderBy is stable, so scripts with
                    // equal versions keep their load order.
                    return sqlModels.OrderBy(order => order.VersionNew).ToList();
                }
            }
            return null;
        }

        #region 核心业务逻辑
        /// <summary>
        /// 添加一个sql数据列表
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ele"></param>
        private static void AddSqlsData(UpgradeItem item, XmlElement ele)
        {
            var sqlModel = new SqlModel() { Gid = item.Gid, EvmeTorType = item.UpType, Target = item.Target, ExcuteTime = item.ExcuteTime };
            // //ver searches the whole document and takes the first match. Without one, v is null
            // and the access below throws to the caller's catch.
            XmlNode v = ele.SelectSingleNode("//ver"); // 查找节点
            sqlModel.Version = v.InnerText;
            // Every sql element in the document is collected in document order. A script with none
            // is still added, with an empty Sqls list.
            XmlNodeList lst = ele.SelectNodes("//sql"); // 查找节点                  
            if (lst.Count > 0)
            {
                foreach (XmlNode node in lst)
                {
                    sqlModel.Sqls.Add(node.InnerText);
                }
            }
            UpgradesSqls.Add(sqlModel);        
        }

        #endregion


    }
}
