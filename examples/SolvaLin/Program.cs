// Example POS host of SolvaLin: SolvaLinExample <form or user control> [constructor arguments ...]. Signs in as the
// register in KzUser.config (beside SolvaLin.dll) with the operator of App.config, then opens the named public form of
// SolvaLin; a user control goes into a plain Form. Each argument becomes the constructor's parameter in turn: text as
// it is, any other type from JSON (1, {"orderPrice":12.5}, [{"fId":"P1"}]).
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using SolvaLin.Command;
using SolvaLin.Global;
using SolvaLin.Model;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var bs = new Business();
        var login = bs.Login(new ShopUserLogin { keyt = GlobalResource.UserConfig["Key"].ToString(), loginId = ConfigurationManager.AppSettings["OperId"], loginPwd = ConfigurationManager.AppSettings["OperPwd"] });
        Console.WriteLine("sign-in: " + login.resultCode + " " + login.resultMsg);
        if (login.resultCode != "200") return;
        var type = typeof(Business).Assembly.GetTypes().Single(t => t.Name == args[0] && typeof(Control).IsAssignableFrom(t));
        var ctor = type.GetConstructors().First(c => c.GetParameters().Length == args.Length - 1);
        var values = ctor.GetParameters().Select((p, i) => p.ParameterType == typeof(string) ? args[i + 1] : JsonConvert.DeserializeObject(args[i + 1], p.ParameterType)).ToArray();
        var control = (Control)ctor.Invoke(values);
        var form = control as Form ?? new Form { Text = args[0], ClientSize = control.Size };
        if (form != control) form.Controls.Add(control);
        Application.Run(form);
    }
}
