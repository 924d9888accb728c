/*
 * Runs the database upgrade for a given program version when that version is above 1.0.0.2. Before
 * the upgrade runs, a static version table is copied into the shared UpgradeVersionCache if it is
 * still empty. The upgrade class is found by reflection, by name, and built through a fresh
 * Windsor container. Its Update is then called.
 */
using Castle.Core.Logging;
using Castle.Windsor;
using System;
using System.Collections.Generic;
using System.Web;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    public class SqlUpgradeFactory
    {

        public SqlUpgradeFactory()
        {

        }

        private static Dictionary<string, int> verionCheck = new Dictionary<string, int>()
        {
            {"1.0.0.1",100001 },
            {"1.0.0.2",100002 }
        };


        /// <summary>
        /// 执行数据库升级
        /// </summary>
        /// <param name="version">当前程序版本号</param>
        public void UpDateDatabase(string version)
        {
            // version is a dotted version or a plain integer string; at or below 1.0.0.2 (100002) nothing runs.
            int number;
            if (int.TryParse(version, out number) ? number > 100002 : new Version(version) > new Version("1.0.0.2"))
            {
                //需要升级了
                if (UpgradeVersionCache.VersionMap == null)
                {
                    // This runs only while the static map is null, so the copy happens once per
                    // application domain.
                    UpgradeVersionCache.VersionMap = new Dictionary<string, int>();
                    foreach (var key in verionCheck)
                    {
                        if (UpgradeVersionCache.VersionMap.ContainsKey(key.Key.ToString()))
                        {
                            throw new DatabaseUpdateException("试图写入非对称性的版本数据，这回让程序员死全家的！！");
                        }
                        else
                        {
                            UpgradeVersionCache.VersionMap.Add(key.Key.ToString(), key.Value);
                        }
                    }
                }


                // Worked number: version "1.0.0.3" looks up SqlUpgrade_1_0_0_3 in the calling
                // assembly or mscorlib; no match throws below.
                Type type = Type.GetType("JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade.SqlUpgrade_" + version.Replace(".", "_"));
                if (type != null)
                {
                    // A new container for each call holds only this one upgrade type, registered
                    // under the same name used to resolve it.
                    var window = new WindsorContainer();
                    window.Register(Castle.MicroKernel.Registration.Component.For(type).Named("SqlUpgrade_" + version.Replace(".", "_")));
                    // Resolving it as IDatabaseUpgrade requires the found class to implement that
                    // interface.
                    IDatabaseUpgrade ids = window.Resolve<IDatabaseUpgrade>("SqlUpgrade_" + version.Replace(".", "_"));
                    ids.Update();
                    window.Release(ids);
                }
                else
                {
                    // Reached for any version above the threshold without a matching class,
                    // including plain integers such as "100003".
                    throw new Exception("没找到指定类型，检查一下命名问题");
                }
            }
        }
    }
}
