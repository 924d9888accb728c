/*
 * Reads and writes single text values stored as child elements directly under the root of an XML
 * file. Each call loads the whole file from disk. SaveSetting writes the file back after updating
 * the first element named configName or appending a new one.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Xml.Linq;using System.Xml;namespace PetaPoco.Framework.Common
{
    public static class XMLHelper
    {
        //判断配置名是否存在
        private static bool ExistsConfig(string configName, XDocument xDoc)
        { if (xDoc.Root.Element(configName) == null)
                return false;
            return true;
        }

        public static void SaveSetting(string ConfigFile, string configName, string value)
        {
            XDocument xDoc = XDocument.Load(ConfigFile);
            if (ExistsConfig(configName, xDoc))//存在时修改
            {
                xDoc.Root.Element(configName).SetValue(value);
            }
            else
            {//新建项
                XElement xEle = new XElement(configName);
                xEle.Value = value;
                xDoc.Root.Add(xEle);
            }
            xDoc.Save(ConfigFile);
        }
        public static string GetSetting(string ConfigFile, string configName)
        {
            // A blank name and a missing element both return empty, as does an element whose value
            // is empty, so callers cannot tell these apart.
            if (string.IsNullOrEmpty(configName.ToString().Trim()))
            { return string.Empty; }
            XDocument xDoc = XDocument.Load(ConfigFile);
            if (!ExistsConfig(configName, xDoc))
            {
                return string.Empty;
            }
            else
            {
                return xDoc.Root.Element(configName).Value;
            }
        }
    }
}
