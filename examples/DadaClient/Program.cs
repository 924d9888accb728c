// Example host of the Dada plug-in, called as the POS calls it: Init(mobile), RegShop() when asked ("reg"),
// then a fee quote for an order, the order sent on that quote, and its status.
using System;
using System.Linq;
using JalviNo.Dinner.WCT3.DadaClient;
using Newtonsoft.Json.Linq;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        IBootUp boot = new BootUp();
        boot.Init(args[0]);
        if (args.Contains("reg"))
            Console.WriteLine("RegShop: " + boot.RegShop());
        string orderId = DateTime.Now.ToString("yyyyMMddHHmmss");
        string quote = boot.QueryDeliverFee("13900000002", "王五", "上海市黄浦区南京东路100号", "31.2397", "121.4840", "88.00", orderId);
        Console.WriteLine("QueryDeliverFee: " + quote);
        Console.WriteLine("AddAfterQuery: " + boot.AddAfterQuery((string)JObject.Parse(quote)["deliveryNo"]));
        Console.WriteLine("OrderStatusQuery: " + boot.OrderStatusQuery(orderId));
        // The plug-in's window (Init made it) is disposed before the example returns, not left to the finalizer.
        BootUp.form.Dispose();
    }
}
