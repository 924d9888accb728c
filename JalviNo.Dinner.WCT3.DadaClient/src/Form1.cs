/*
 * Registers a store with the Dada delivery open API, then quotes, places and tracks deliveries
 * through one signed-POST helper, Call. InIt records the merchant mobile and loads any saved
 * registration for it from a JSON file into BasicsData.BranchInfo. The three query methods read
 * source_id, shop_no and city_code from there through Branch, so InIt or a successful registration
 * has to come first. On load the Dada city list is fetched once and cached in BasicsData.Citys.
 * Registering calls merchant add and then shop add, saves the result to the mobile's file and
 * exposes it as Data.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using JalviNo.Dinner.WCT3.DadaClient.model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JalviNo.Dinner.WCT3.DadaClient
{
    /// <summary>
    /// 达达商户注册窗口,及发单、查询等达达开放接口调用(接口地址、app_key、app_secret 取自配置 DadaApiUrl、DadaAppKey、DadaAppSecret)
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Set by InIt and used to name the saved file; when InIt was not called, registration
        /// names the file by the mobile typed in the form instead.
        /// </summary>
        private string mobile;
        private readonly ComboBox cboCity = new ComboBox { Name = "cboCity", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtShopName, txtArea, txtAddress, txtContact, txtMobile, txtLng, txtLat;

        /// <summary>
        /// 注册结果(门店注册信息),未注册关闭时为空
        /// </summary>
        public string Data { get; private set; }

        public Form1()
        {
            Text = "达达商户注册";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 340);
            AddRow("城市", cboCity);
            txtShopName = AddRow("门店名称", new TextBox { Name = "txtShopName" });
            txtArea = AddRow("区域", new TextBox { Name = "txtArea" });
            txtAddress = AddRow("地址", new TextBox { Name = "txtAddress" });
            txtContact = AddRow("联系人", new TextBox { Name = "txtContact" });
            txtMobile = AddRow("手机", new TextBox { Name = "txtMobile" });
            txtLng = AddRow("经度", new TextBox { Name = "txtLng" });
            txtLat = AddRow("纬度", new TextBox { Name = "txtLat" });
            var btnReg = new Button { Name = "btnReg", Text = "注册", Location = new Point(140, 295) };
            btnReg.Click += btnReg_Click;
            Controls.Add(btnReg);
            Load += Form1_Load;
        }

        private T AddRow<T>(string label, T box) where T : Control
        {
            // Every earlier row added two controls, a label and a box, so Count / 2 is the row
            // index: the city row gets y = 15, and the eighth row (latitude) sees 14 controls and
            // gets y = 15 + 7 * 35 = 260, above the button at 295.
            int y = 15 + Controls.Count / 2 * 35;
            Controls.Add(new Label { Text = label, Location = new Point(15, y + 3), AutoSize = true });
            box.Location = new Point(100, y);
            box.Width = 240;
            Controls.Add(box);
            return box;
        }

        private static string BranchFile(string mobile)
        {
            // One file per mobile, named "dada_" + mobile + ".json", in the same folder as this
            // assembly, so several merchants can keep separate registrations.
            return Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "dada_" + mobile + ".json");
        }

        /// <summary>
        /// 设置商户手机,读取该手机已注册的门店信息
        /// </summary>
        public void InIt(string mobile)
        {
            this.mobile = mobile;
            txtMobile.Text = mobile;
            string file = BranchFile(mobile);
            // When there is no file, an empty DadaBranchInfo is stored, whose source_id is null,
            // so Branch refuses every query until registration succeeds.
            BasicsData.BranchInfo = File.Exists(file) ? JsonConvert.DeserializeObject<DadaBranchInfo>(File.ReadAllText(file)) : new DadaBranchInfo();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Only an empty cache triggers the request; the city list is asked for with an
                // empty source id and no body, which Call sends as an empty string.
                if (BasicsData.Citys.Count == 0)
                    BasicsData.Citys = Call("api/cityCode/list", "", null).ToObject<List<City>>();
                cboCity.Items.Clear();
                cboCity.Items.AddRange(BasicsData.Citys.ToArray());
            }
            catch (Exception ex)
            {
                // On failure the combo box stays empty, so registration cannot pass the city
                // check.
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            var city = cboCity.SelectedItem as City;
            // A city must be chosen and all seven text boxes must be non-blank after trimming.
            if (city == null || new[] { txtShopName, txtArea, txtAddress, txtContact, txtMobile, txtLng, txtLat }.Any(t => t.Text.Trim() == ""))
            {
                MessageBox.Show("请填写完整的门店信息", Text);
                return;
            }
            try
            {
                // Both coordinates are parsed with the current culture before any request is sent,
                // so a bad number aborts before anything is created.
                decimal lng = decimal.Parse(txtLng.Text), lat = decimal.Parse(txtLat.Text);
                // The merchant call returns the new source id as its result, and the shop call is
                // made under that id. The shop is sent as a one-element array whose origin_shop_id
                // is the mobile, the same value that is later stored as shop_no.
                string sourceId = Call("merchantApi/merchant/add", "", new
                {
                    mobile = txtMobile.Text.Trim(),
                    city_name = city.cityName,
                    enterprise_name = txtShopName.Text.Trim(),
                    enterprise_address = txtAddress.Text.Trim(),
                    contact_name = txtContact.Text.Trim(),
                    contact_phone = txtMobile.Text.Trim()
                }).ToString();
                Call("api/shop/add", sourceId, new[] { new
                {
                    station_name = txtShopName.Text.Trim(),
                    business = 1,
                    city_name = city.cityName,
                    area_name = txtArea.Text.Trim(),
                    station_address = txtAddress.Text.Trim(),
                    lng,
                    lat,
                    contact_name = txtContact.Text.Trim(),
                    phone = txtMobile.Text.Trim(),
                    origin_shop_id = txtMobile.Text.Trim()
                } });
                // Nothing is saved unless both calls succeed; if the shop call throws, the catch
                // shows the message and the form stays open.
                BasicsData.BranchInfo = new DadaBranchInfo { source_id = sourceId, shop_no = txtMobile.Text.Trim(), city_code = city.cityCode, station_name = txtShopName.Text.Trim() };
                Data = JsonConvert.SerializeObject(BasicsData.BranchInfo);
                File.WriteAllText(BranchFile(mobile ?? txtMobile.Text.Trim()), Data);
                // Setting OK closes the form when it is shown modally; Data now holds the same
                // JSON that was written to the file.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// 查询运费,返回 deliveryNo、fee、distance 等
        /// </summary>
        public string QueryDeliverFee(string receiver_phone, string receiver_name, string receiver_address, string receiver_lat, string receiver_lng, string cargo_price, string origin_id)
        {
            var b = Branch();
            // cargo_price and the receiver coordinates arrive as strings and are parsed as
            // decimals; bad text throws back to the caller. The result is returned as compact
            // JSON.
            return Call("api/order/queryDeliverFee", b.source_id, new
            {
                shop_no = b.shop_no,
                origin_id,
                city_code = b.city_code,
                cargo_price = decimal.Parse(cargo_price),
                is_prepay = 0,
                receiver_name,
                receiver_address,
                receiver_lat = decimal.Parse(receiver_lat),
                receiver_lng = decimal.Parse(receiver_lng),
                receiver_phone,
                callback = ""
            }).ToString(Formatting.None);
        }

        /// <summary>
        /// 按查询运费所得 deliveryNo 发单
        /// </summary>
        public string AddAfterQuery(string deliveryNo)
        {
            return Call("api/order/addAfterQuery", Branch().source_id, new { deliveryNo }).ToString(Formatting.None);
        }

        /// <summary>
        /// 查询订单配送状态
        /// </summary>
        public string OrderStatusQuery(string order_id)
        {
            return Call("api/order/status/query", Branch().source_id, new { order_id }).ToString(Formatting.None);
        }

        private static DadaBranchInfo Branch()
        {
            if (string.IsNullOrEmpty(BasicsData.BranchInfo.source_id))
                throw new Exception("门店未注册达达,请先注册");
            return BasicsData.BranchInfo;
        }

        /// <summary>
        /// 调用达达开放接口:签名后 POST,返回 result,失败抛出达达的 msg
        /// </summary>
        private static JToken Call(string path, string sourceId, object body)
        {
            // The parameters are held in an ordinally sorted map, so they join in the fixed order
            // app_key, body, format, source_id, timestamp, v. For example, "app_key" + key +
            // "body" + json + "formatjson" + "source_id" + id + "timestamp" + seconds + "v1.0".
            string secret = ConfigurationManager.AppSettings["DadaAppSecret"];
            var p = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "app_key", ConfigurationManager.AppSettings["DadaAppKey"] },
                { "body", body == null ? "" : JsonConvert.SerializeObject(body) },
                { "format", "json" },
                { "source_id", sourceId },
                { "timestamp", DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString() },
                { "v", "1.0" }
            };
            using (var md5 = MD5.Create())
                p["signature"] = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(secret + string.Concat(p.Select(kv => kv.Key + kv.Value)) + secret)).Select(x => x.ToString("X2")));
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The whole map, signature included, is posted as one JSON object to the
                // configured base URL plus path. A code other than 0 becomes an exception carrying
                // Dada's msg.
                var resp = JObject.Parse(wc.UploadString(ConfigurationManager.AppSettings["DadaApiUrl"] + path, JsonConvert.SerializeObject(p)));
                if ((int)resp["code"] != 0)
                    throw new Exception((string)resp["msg"]);
                return resp["result"];
            }
        }
    }
}
