// Example host of 003's services: reads Assistant.Client.xml and clientcfg.ini from the folder above the exe, as 002
// and 004 do, then calls the named method of the named service class (Assistant.Service.Business) by reflection with
// the argument given as JSON, and prints the reply: a ReturnModel frame by frame (a one- or four-byte frame as its number,
// text frames with their zero padding shown as '|'), anything else as JSON.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Assistant.Kernel;
using Assistant.Model;
using Assistant.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

static class Program
{
    /// <summary>Takes every public property from the JSON: TableManageTable's [DataContract] would otherwise leave its
    /// subclasses' unmarked properties (DiscountType, Amount, PayType ...) unset.</summary>
    class AllProperties : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
        {
            return base.CreateProperty(member, MemberSerialization.OptOut);
        }
    }

    static int Main(string[] args)
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName;
        GlobalEnvironment.Current.ConfigPath = Path.Combine(dir, "clientcfg.ini");
        SqlEnvironment.ConfigFile = Path.Combine(dir, "Assistant.Client.xml");
        SqlEnvironment.DbServer = SqlEnvironment.GetSetting("DbServer");
        SqlEnvironment.DbName = SqlEnvironment.GetSetting("DbName");
        SqlEnvironment.DbUser = SqlEnvironment.GetSetting("DbUser");
        SqlEnvironment.DbPass = SqlEnvironment.GetSetting("DbPwd");
        SqlEnvironment.ProductName = SqlEnvironment.GetSetting("ProductName");
        if (!string.IsNullOrEmpty(SqlEnvironment.DbPass))
        {
            SqlEnvironment.DEDbPass = DesSecurity.DESDecrypt(SqlEnvironment.DbPass, "KEY_HERE");
        }
        SqlEnvironment.ConnectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Integrated Security=False;Persist Security Info=False;MultipleActiveResultSets=True;Application Name = {1}_O2O",
            SqlEnvironment.DbServer, SqlEnvironment.DbName, SqlEnvironment.DbUser, SqlEnvironment.DEDbPass);

        var type = typeof(ServiceBase).Assembly.GetType("Assistant.Service.Business." + args[0], true);
        MethodInfo method = type.GetMethod(args[1]);
        if (method.IsGenericMethodDefinition)
        {
            // DishWarnService's Add<T>, Cancel<T>, QueryDishWarnForPos<T> take the request type their constraint names.
            method = method.MakeGenericMethod(method.GetGenericArguments().Select(t => t.GetGenericParameterConstraints()[0]).ToArray());
        }
        object[] arguments = method.GetParameters().Select(p => JsonConvert.DeserializeObject(args.Length > 2 ? args[2] : "{}", p.ParameterType,
            new JsonSerializerSettings { ContractResolver = new AllProperties() })).ToArray();
        object reply = method.Invoke(Activator.CreateInstance(type), arguments);

        var frames = reply as ReturnModel;
        if (frames == null)
        {
            Console.WriteLine(reply as string ?? JsonConvert.SerializeObject(reply));
            return 0;
        }
        Console.WriteLine("Code " + frames.Code);
        foreach (var frame in frames.Datas)
        {
            string text = frame.Data.Length == 1 ? frame.Data[0].ToString()
                : frame.Data.Length == 4 ? BitConverter.ToInt32(frame.Data, 0).ToString()
                : Regex.Replace(Encoding.Default.GetString(frame.Data), "\0+", "|").Trim('|');
            Console.WriteLine("[" + frame.Index + "] " + frame.Length + ": " + text);
        }
        return 0;
    }
}
