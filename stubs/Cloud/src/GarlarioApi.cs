// Stand-in for the cloud APIs that Garlario (004) calls besides the ordering site's account operations (ScanOrderApi):
// the portal's sign-in to a registered shop account (api/Account/Login), the shop's mini-program code (operation qrcode,
// a PNG drawn with the shop's id and name, base64) and the sold-out dishes a shop uploads (UploadDishWarn replaces the
// shop's list, UpdateDishWarn changes it dish by dish; state "1" is sold out).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class GarlarioApi
    {
        /// <summary>Sold-out dishes by shop id, keyed "dishno|spec".</summary>
        public static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, JObject>> DishWarns = new ConcurrentDictionary<string, ConcurrentDictionary<string, JObject>>();

        [Route("GET", "api/Account/Login")]
        public static string Login(CloudRequest r)
        {
            if (!ScanOrderApi.Shops.TryGetValue(r["Phone"] ?? "", out var shop) || shop.PassWord != r["Pwd"])
                return JsonConvert.SerializeObject(new { State = false, Code = 1, Msg = "账号或密码错误" });
            return JsonConvert.SerializeObject(new { State = true, Code = 0, Msg = "", Data = new { Id = shop.Shopid, Email = shop.Shopid, shop.PhoneNo, shop.Shopid, shop.UserName, shop.AutoCode, operdate = shop.RegDate.ToString("yyyy-MM-dd HH:mm:ss") } });
        }

        /// <summary>operation=qrcode of {ServerURL}/OperAtion/L, phoneno = the shop id (ScanOrderApi.Operation hands it here).</summary>
        public static string QrCode(CloudRequest r)
        {
            var shop = ScanOrderApi.Shops.Values.FirstOrDefault(s => s.Shopid == r["phoneno"]);
            if (shop == null) return JsonConvert.SerializeObject(new { ErrorNo = "1", ErrorInfo = "门店不存在" });
            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 12f))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Black, 10, 10, 179, 179);
                g.DrawString(shop.BranchName + "\n" + shop.Shopid, font, Brushes.Black, new RectangleF(20, 20, 160, 160));
                bmp.Save(ms, ImageFormat.Png);
                return JsonConvert.SerializeObject(new { ErrorNo = "0", ErrorInfo = "", Data = Convert.ToBase64String(ms.ToArray()) });
            }
        }

        [Route("POST", "api/dishes/UploadDishWarn")]
        public static string UploadDishWarn(CloudRequest r) => Warn(r, true);

        [Route("POST", "api/dishes/UpdateDishWarn")]
        public static string UpdateDishWarn(CloudRequest r) => Warn(r, false);

        static string Warn(CloudRequest r, bool replace)
        {
            var rows = JArray.Parse(r.Body).Cast<JObject>().ToList();
            if (rows.Count == 0) return JsonConvert.SerializeObject(new { State = true, Code = 0, Msg = "", Data = 0 });
            var shopId = (string)rows[0]["shopid"];
            if (string.IsNullOrEmpty(shopId)) return JsonConvert.SerializeObject(new { State = false, Code = 1, Msg = "shopid为空" });
            var dishes = DishWarns.GetOrAdd(shopId, _ => new ConcurrentDictionary<string, JObject>());
            if (replace) dishes.Clear();
            foreach (var w in rows.Where(w => !string.IsNullOrEmpty((string)w["dishno"])))
            {
                var key = (string)w["dishno"] + "|" + (string)w["spec"];
                if ((string)w["state"] == "1") dishes[key] = w;
                else dishes.TryRemove(key, out _);
            }
            return JsonConvert.SerializeObject(new { State = true, Code = 0, Msg = "", Data = dishes.Count });
        }
    }
}
