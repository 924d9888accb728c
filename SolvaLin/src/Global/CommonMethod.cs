// Config writes to KzUser.config, and the receipt printing the dialogs and Business call (System.Drawing.Printing).
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Xml;
using SolvaLin.Init;

namespace SolvaLin.Global
{
    public static class CommonMethod
    {
        /// <summary>Writes configuration/section/name in KzUser.config (adding it if missing).</summary>
        public static void SetConfigElement(string section, string name, string value)
        {
            var doc = new XmlDocument();
            doc.Load(InitConfig.ConfigPath);
            XmlNode s = doc.DocumentElement.SelectSingleNode(section) ?? doc.DocumentElement.AppendChild(doc.CreateElement(section));
            XmlNode e = s.SelectSingleNode(name) ?? s.AppendChild(doc.CreateElement(name));
            e.InnerText = value ?? string.Empty;
            doc.Save(InitConfig.ConfigPath);
        }

        /// <summary>Writes a User-section entry that GlobalResource.NewUserConfig holds.</summary>
        public static void SetNewUserConfigElement(string section, string name, string value) => SetConfigElement(section, name, value);

        /// <summary>Spaces that pad text to width receipt columns (a CJK character takes two).</summary>
        public static string GetSpace(string text, int width)
        {
            int used = 0;
            foreach (char c in text ?? string.Empty) used += c > 127 ? 2 : 1;
            return new string(' ', used < width ? width - used : 1);
        }

        static readonly StringBuilder _job = new StringBuilder();

        public static void P_OpenPrint() => _job.Clear();
        public static void P_PrintText(string text) => _job.Append(text);
        public static void P_BeginPrint() => CurrentPrint(_job.ToString());
        public static void P_ClosePrint() => _job.Clear();

        /// <summary>Prints text on the configured receipt printer (User/PrinterName, else the default printer).</summary>
        public static void CurrentPrint(string text)
        {
            var doc = new PrintDocument();
            var name = GlobalResource.UserConfig["PrinterName"] as string;
            if (!string.IsNullOrEmpty(name)) doc.PrinterSettings.PrinterName = name;
            doc.PrintPage += (s, e) =>
            {
                using (var font = new Font("宋体", 9F)) e.Graphics.DrawString(text, font, Brushes.Black, 0, 0);
            };
            doc.Print();
        }
    }
}
