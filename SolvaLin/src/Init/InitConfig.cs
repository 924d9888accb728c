// Loads KzUser.config (beside this assembly) into GlobalResource: <configuration><Section><Name>value</Name>...</Section>...</configuration>.
using System.IO;
using System.Xml;
using SolvaLin.Global;

namespace SolvaLin.Init
{
    public class InitConfig
    {
        /// <summary>
        /// Rebuilt on each read from the assembly's location, so the file must sit beside the
        /// loaded assembly.
        /// </summary>
        public static string ConfigPath => Path.Combine(Path.GetDirectoryName(typeof(InitConfig).Assembly.Location), "KzUser.config");

        public void Init()
        {
            var doc = new XmlDocument();
            doc.Load(ConfigPath);
            // Clearing comes after Load, so a missing or malformed file throws and keeps the
            // earlier values.
            GlobalResource.UserConfig.Clear();
            GlobalResource.NewUserConfig.Clear();
            GlobalResource.BaseConfig.Clear();
            foreach (XmlNode section in doc.DocumentElement.ChildNodes)
                foreach (XmlNode e in section.ChildNodes)
                {
                    // Skips comments and text between elements.
                    if (e.NodeType != XmlNodeType.Element) continue;
                    // Every section feeds UserConfig, so a name repeated in a later section
                    // overwrites the earlier value.
                    GlobalResource.UserConfig[e.Name] = e.InnerText;
                    if (section.Name == "User") GlobalResource.NewUserConfig[e.Name] = e.InnerText;
                    if (section.Name == "Base") GlobalResource.BaseConfig[e.Name] = e.InnerText;
                }
        }
    }
}
