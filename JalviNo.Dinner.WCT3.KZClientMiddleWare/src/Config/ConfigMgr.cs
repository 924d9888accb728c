/*
 * Keeps the POS database settings and the KZ merchant number as XML files in a config folder under
 * the program's start-up directory, using XmlSerializer. Reading a missing file returns null
 * rather than throwing, so each caller supplies its own default. Writing creates the folder when
 * needed and replaces the whole file.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace JalviNo.Dinner.WCT3.KZClientMiddleWare.Config
{
    /// <summary>The database settings (config/db.config).</summary>
    public class DataBaseConfig
    {
        public string DataSource { get; set; }
        public string InitialCatalog { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public string ProductCode { get; set; }

        public string GetConnectionString()
        {
            // The four fields are inserted exactly as stored, so for example DataSource "." and
            // InitialCatalog "pos" give "Data Source=.;Initial Catalog=pos;…".
            return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", DataSource, InitialCatalog, UserID, Password);
        }
    }

    /// <summary>The third-party settings (config/third.config): the KZ merchant number.</summary>
    public class ThirdConfig
    {
        public string KZNo { get; set; }
    }

    /// <summary>Reads and writes the settings as XML files in the program's config folder.</summary>
    public static class ConfigMgr
    {
        static string PathOf(string name)
        {
            return Path.Combine(Application.StartupPath, "config", name);
        }

        static T Read<T>(string name) where T : class
        {
            var file = PathOf(name);
            // A missing file is a normal case for the first start, so null is returned instead of
            // an exception.
            if (!File.Exists(file))
                return null;
            using (var stream = File.OpenRead(file))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        static void Write<T>(string name, T value)
        {
            var file = PathOf(name);
            // CreateDirectory does nothing when the folder already exists, so the first save also
            // works.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // File.Create truncates any existing file, so each save writes the whole object anew.
            using (var stream = File.Create(file))
                new XmlSerializer(typeof(T)).Serialize(stream, value);
        }

        public static DataBaseConfig GetDBConfig() { return Read<DataBaseConfig>("db.config"); }
        public static void SaveDBConfig(DataBaseConfig cfg) { Write("db.config", cfg); }
        public static ThirdConfig GetThirdConfig() { return Read<ThirdConfig>("third.config"); }
        public static void SaveThirdConfig(ThirdConfig cfg) { Write("third.config", cfg); }

        public static void DeleteThirdConfig()
        {
            // Deleting only an existing file keeps this a no-op when there is no third-party
            // setting.
            if (File.Exists(PathOf("third.config")))
                File.Delete(PathOf("third.config"));
        }
    }
}
