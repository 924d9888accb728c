/*
 * Shows an order's delivery information in an embedded browser. The constructor stores the order,
 * resource, delivery and shop codes. On Load, the form builds a map page URL from the configured
 * MAPIP host and posts those codes, plus the merchant and shop IDs from the user config, to that
 * page. A separate static helper opens a URL in Chrome as an external process.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolvaLin.Properties;
using Microsoft.Win32;
using System.Diagnostics;
using SolvaLin.Global;
namespace SolvaLin.KzFunctions
{
    public class openMapForm : Form
    {
        /// <summary>
        /// Set by the constructor and read only when the Load handler builds the request.
        /// </summary>
        string _fDeliveryCode;
        string _fOrderNumber;
        string _fOrderResource;
        string _fShopCode;
        private WebBrowser webBrowser1;
        private IContainer components = null;
        public openMapForm(string fOrderNumber, string fOrderResource, string fDeliveryCode, string fShopCode)
        {
            _fDeliveryCode = fDeliveryCode;
            _fOrderNumber = fOrderNumber;
            _fOrderResource = fOrderResource;
            _fShopCode = fShopCode;
            InitializeComponent();
        }

        private void openMapForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Spaces are removed from the configured host before it is placed after the
                // scheme.
                string url = "http://" + SolvaLin.Global.GlobalResource.NewUserConfig["MAPIP"].ToString().Replace(" ", "") + "/kz_omp_business/omp/mall/instantDistribution/instantDistributionMap.jsp";
                // The values are joined as they are, with no URL encoding applied.
                string postDataStr = "fDeliveryCode=" + _fDeliveryCode + "&fOrderNumber=" + _fOrderNumber + "&fMer=" + GlobalResource.UserConfig["MerchantId"].ToString() +
                                     "&fShopCode=" + GlobalResource.UserConfig["ShopId"].ToString() + "&fOrderResource=" + _fOrderResource;
                byte[] postData = new byte[postDataStr.Length];
                postData = Encoding.UTF8.GetBytes(postDataStr);
                string headers = string.Format("{0}:{1}\r\n{2}:{3}\r\n{4}:{5}",
                "Accept", "*/*", "Content-Type", "application/x-www-form-urlencoded", "User-Agent", "Mozilla/5.0 (Windows NT 5.1; rv:14.0) Gecko/20100101 Firefox/14.0.1");
                string targetFrame = "";
                // The same field string is sent twice: in the query string, and as UTF-8 bytes in
                // the POST body under a form-encoded Content-Type header.
                webBrowser1.Navigate(url + "?" + postDataStr, targetFrame, postData, headers);
            }
            catch (Exception ex)
            {
            }
        }
        public static void OpenBrowserUrl(string url)
        {
            try
            {
                // IntPtr.Size is 4 in a 32-bit process, which then uses the key path without
                // Wow6432Node.
                string softWare = @"SOFTWARE\Wow6432Node\Google\Chrome";
                if (IntPtr.Size == 4)
                {
                    softWare = @"SOFTWARE\Google\Chrome";
                }
                RegistryKey key = Registry.LocalMachine.OpenSubKey(softWare);
                Process ppcss = null;
                // The URL is wrapped in quotes, and any quotes inside it become %22, so Chrome
                // receives it as a single argument; a null URL passes no argument.
                string argument = url == null ? null : "\"" + url.Replace("\"", "%22") + "\"";

                if (key != null)
                {
                    ppcss = Process.Start("chrome.exe", argument);
                    if (ppcss == null)
                    {
                    }
                }
                else
                {
                    ppcss = Process.Start("chrome.exe", argument);
                    if (ppcss == null)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released before the base form's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(792, 573);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new Uri("http://127.0.0.1:9080/kz_omp_business/omp/mall/instantDistribution/instantDistributionMap.jsp", UriKind.Absolute);
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // openMapForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 573);
            this.Controls.Add(this.webBrowser1);
            this.Name = "openMapForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "配送信息";
            this.Load += new EventHandler(this.openMapForm_Load);
            this.ResumeLayout(false);
        }
    }
}
