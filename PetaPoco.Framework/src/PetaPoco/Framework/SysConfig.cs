/*
 * Maps rows of the SysConfigs table to ConfigInfo and reads configuration values by code. Get
 * looks the code up in a list cached under one fixed key. On a cache miss the list is loaded
 * through SysConfigRepository and stored, and later calls reuse it until the cache drops it.
 * Values from the application config file come separately through GetAppSetting.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Collections.Generic;
using PetaPoco.Framework.Data.PetaPoco;
using PetaPoco.Framework.DomainModel;
using PetaPoco.Framework.Common;
using PetaPoco.Framework.Cache;

namespace PetaPoco.Framework
{
    /// <summary>
    /// Id maps to the ConfigId column, the primary key; ResultColumn properties are filled by
    /// queries but not written on insert or update.
    /// </summary>
    [TableName("SysConfigs")]
    [PrimaryKey("ConfigId")]
    public class ConfigInfo : BaseEntity
    {
        [Column("ConfigId")]
        public int Id { get; set; }
        public int MenuID { get; set; }
        public int ParentID { get; set; }
        [ResultColumn()]
        public string ParentName { get; set; }
        public string ConfigCode { get; set; }
        public string ItemName { get; set; }
        public string ItemTooltip { get; set; }
        public string ItemValue { get; set; }
        public string ValueType { get; set; }
        public int SortOrder { get; set; }
        public bool SystemConfig { get; set; }
        
        [ResultColumn()]
        public IList<ConfigInfo> children { get; set; }
        [ResultColumn()]
        public bool leaf { get; set; }
        [ResultColumn()]
        public bool expanded { get; set; }
        [ResultColumn()]
        public bool? @checked { get; set; }
        
    }


    public class SysConfig
    {
        private const string CacheKey = "/PetaPoco/SYSTEMCONFIGS";

        public static string GetAppSetting(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }


        public static string Get(string key)
        {
            var model = GetConfigs().FirstOrDefault(p => p.ConfigCode == key);
            if (model == null)
            {
                // An unknown code throws instead of returning null; a found item's ItemValue may
                // still be null.
                throw new PetaPocoException(string.Format("找不到代码为{0}的配置项", key));
            }
            return model.ItemValue;
        }

        public static int GetInt(string key)
        {
            return TypeParse.StrToInt(Get(key), 0);
        }

        public static int GetInt(string key, int defValue)
        {
            return TypeParse.StrToInt(Get(key), defValue);
        }

        private static IEnumerable<ConfigInfo> GetConfigs()
        {
            var cacheService = PetaPocoCache.GetCacheService();
            var configs = cacheService.RetrieveObject(CacheKey) as IList<ConfigInfo>;
            if (configs == null)
            {
                var sysConfigRep = new SysConfigRepository();
                configs = sysConfigRep.GetAll(new List<string>() { "ConfigCode", "ItemValue" }, null, null, null);
                // Callers share the cached list, so changing an item in it changes what every
                // later Get returns.
                cacheService.AddObject(CacheKey, configs);
            }
            return configs;
        }

        public class SysConfigRepository : SingleRepository<ConfigInfo>
        {
        }
    }
}
