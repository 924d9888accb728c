/*
 * Drives the POS helper window that links a shop to the KZ socket server and pushes local table
 * and menu data to the KZ web API. On load it takes the shop number from the third-party config,
 * or from ClientContext.Current.KzShopCode when the config has none. It then opens one
 * ClientSocketManager, kept in the shared ClientContext.Current.SocketMgrs list, and registers
 * UploadLoad as the background upload action. Socket events arrive away from the UI and are either
 * marshalled to the status label or buffered in serverState until the window is shown. Uploads
 * read each data set from IUploadDataService, convert it with ModelToKZModel and post it through
 * KZUploadData (button, with progress) or KZUploadDataBack (background, no controls touched),
 * carrying a running item count through the calls.
 */
using JalviNo.Dinner.KZSocketMiddleware.Interface;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Config;
using JalviNo.Dinner.WCT3.KZClientService;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using JALVINO.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalviNo.Dinner.KZClient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Online states reported while the window has no handle, keyed by "pic_" plus the
        /// manager's ClientName. Form1_Shown replays them onto the label, because BeginInvoke
        /// cannot be used before a handle exists.
        /// </summary>
        Dictionary<string, bool> serverState = new Dictionary<string, bool>();
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 客至商户号
        /// </summary>
        public string _KZNo { get; set; }
        private void Form1_Load(object sender, EventArgs e)
        {
            // The saved config wins. ClientContext.Current.KzShopCode is only read when the config
            // is missing or has an empty KZNo.
            var kzConfig = ConfigMgr.GetThirdConfig();
            if (kzConfig != null && !string.IsNullOrEmpty(kzConfig.KZNo))
            {
                _KZNo = kzConfig.KZNo;
                // Copying the number into the shared context is what lets button1_Click pass its
                // empty-shop-code check.
                ClientContext.Current.KzShopCode = kzConfig.KZNo;
            }
            else
            {
                //为了兼容老的版本数据
                if (!string.IsNullOrEmpty(ClientContext.Current.KzShopCode))
                {
                    _KZNo = ClientContext.Current.KzShopCode;
                    try
                    {
                        // Copies a shop code that exists only in the shared context into the
                        // config file on a background task, so the next start finds it in the
                        // config. The try only guards creating and starting the task; an exception
                        // thrown inside SaveThirdConfig is not caught here.
                        Task task = new Task(new Action(() =>
                        {
                            ConfigMgr.SaveThirdConfig(new ThirdConfig() { KZNo = _KZNo });
                        }));
                        task.Start();
                    }
                    catch
                    {
                    }
                }
            }
            // A known number locks the text box; it becomes editable again only through
            // btnReset_Click.
            if (!string.IsNullOrEmpty(_KZNo))
            {
                txtKZNo.ReadOnly = true;
            }
            else
            {
                txtKZNo.ReadOnly = false;
            }
            // Must run after _KZNo is resolved above, since InitServer does nothing while _KZNo is
            // empty.
            InitServer();

            // UploadLoad is assigned as the upload action every time, but StartBackWork is skipped
            // when ClientContext.Current.IsCreateWorkJob is true.
            BackWorker.UploadAction = new Action(UploadLoad);
            if (!ClientContext.Current.IsCreateWorkJob)
            {
                BackWorker.StartBackWork();
            }
        }

        void InitServer()
        {
            // Opens a connection only when a shop number exists and the shared list is empty, so a
            // second load cannot add a second manager. CloseServiceClient clears the list, which
            // lets this run again.
            if (!string.IsNullOrEmpty(_KZNo) && ClientContext.Current.SocketMgrs.Count == 0)
            {
                txtKZNo.Text = _KZNo;
                // The server name is the shop number plus "_one", for example shop number A100
                // gives "A100_one".
                var serverName = string.Format("{0}_{1}", _KZNo, "one");
                ClientSocketManager mgr =
                    new ClientSocketManager(ClientContext.Current.KZSocketServerIP, ClientContext.Current.KZSocketServerPort, serverName, ClientServiceContainer.Instance);
                mgr.ClientName = "客至服务器";
                //客户端状态变动通知
                mgr.OnlineStateChanged += SocketMgr_OnlineStateChanged;
                //客户端被踢下线通知
                mgr.ClientBanned += SocketMgr_ClientBanned;
                // The manager is added to the shared list after Connect is called. The label shows
                // connecting until an OnlineStateChanged event replaces the text.
                mgr.Connect();
                labState.Text = "连接中...";
                ClientContext.Current.SocketMgrs.Add(mgr);
            }
        }

        private void SocketMgr_ClientBanned(object sender, BanEventArgs e)
        {
            // Queues KickOff on the label's UI thread, so the socket thread does not wait on the
            // form.
            labState.BeginInvoke(new VoidMethod(KickOff));
        }

        private void SocketMgr_OnlineStateChanged(object sender, OnlineStateChangeEventArgs e)
        {
            ClientLogger.Info("状态变动:" + e.Online.ToString());
            ClientLogger.Info("当前界面状态:" + IsHandleCreated.ToString());
            // Without a window handle, BeginInvoke cannot be used. The latest state per manager is
            // stored instead, overwriting an earlier entry with the same key, and Form1_Shown
            // applies it later.
            if (!IsHandleCreated)
            {
                // The key relies on sender being a ClientSocketManager, the only type subscribed
                // in InitServer.
                ClientSocketManager mgr = sender as ClientSocketManager;
                var key = "pic_" + mgr.ClientName;
                if (serverState.ContainsKey(key))
                {
                    serverState[key] = e.Online;
                }
                else
                {
                    serverState.Add(key, e.Online);
                }
            }
            else
            {
                if (e.Online)
                {
                    // The outer BeginInvoke posts to the form's UI thread, and the inner one
                    // queues the label change behind it. Either way the event thread returns at
                    // once.
                    this.BeginInvoke(new Action(() =>
                    {
                        labState.BeginInvoke(new VoidMethod(ChangeOnline));
                    }));

                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        labState.BeginInvoke(new VoidMethod(ChangeOffline));
                    }));
                }
            }
        }

        #region 通知消息
        void KickOff()
        {
            labState.Text = "被踢下线";
        }

        void ChangeOnline()
        {
            labState.Text = "在线";
        }

        void ChangeOffline()
        {
            labState.Text = "不在线";
        }

        #endregion
        /// <summary>
        /// Saves the typed number and stores it in _KZNo, but does not open a connection or update
        /// ClientContext.Current.KzShopCode. The number takes effect after the restart the message
        /// asks for, when Form1_Load reads it back from the config. Empty input is ignored without
        /// a message.
        /// </summary>
        private void btnSetKZNo_Click(object sender, EventArgs e)
        {
            string kzNo = txtKZNo.Text;
            if (!string.IsNullOrEmpty(kzNo))
            {
                ConfigMgr.SaveThirdConfig(new ThirdConfig() { KZNo = kzNo });
                _KZNo = kzNo;
                MessageBox.Show("商户号设置成功！请重启程序！");
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
        }
        /// <summary>
        /// 添加列表的日志
        /// </summary>
        /// <param name="log"></param>
        void AddListLog(string log)
        {
            // Prefixes each entry with the local time, for example "14:05:09:开始上传". It touches
            // listBox1, so it must be called on the UI thread.
            listBox1.Items.Add(string.Format("{0}:{1}", DateTime.Now.ToString("HH:mm:ss"), log));
        }

        /// <summary>
        /// Runs the whole upload on the UI thread: load and convert seven data sets, size the
        /// progress bar, then post each set in a fixed order. The button is disabled meanwhile and
        /// re-enabled after both success and failure.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //检查客至商户号为空不让上传
            if (string.IsNullOrEmpty(ClientContext.Current.KzShopCode))
            {
                MessageBox.Show("客至商户号为空不能上传数据！");
                return;
            }
            try
            {
                listBox1.Items.Clear();
                AddListLog("开始上传");
                button1.Enabled = false;
                IUploadDataService service = ClientServiceContainer.Instance.GetService<IUploadDataService>();
                //1.1桌位(表：tablenode)
                List<JalviNo.Dinner.KZSocketMiddleware.TableInfo> TableInfoList = service.GetTableInfo();
                List<KZTableInfo> kzTableInfoList = ModelToKZModel.Convert2KZtableInfo(TableInfoList);
                AddListLog(string.Format("加载到{0}条，桌台数据", kzTableInfoList.Count));
                ClientLogger.Info(string.Format("加载到{0}条，桌台数据  {1}", kzTableInfoList.Count, JsonConvert.SerializeObject(kzTableInfoList)));
                //1.2桌台类型(表：tablenode)
                List<JalviNo.Dinner.KZSocketMiddleware.TableType> TableTypeList = service.GetTableType();
                List<KZTableType> kzTableTypeList = ModelToKZModel.Convert2KZTableType(TableTypeList);
                AddListLog(string.Format("加载到{0}条，桌台类型数据", kzTableTypeList.Count));
                ClientLogger.Info(string.Format("加载到{0}条，桌台类型数据  {1}", kzTableTypeList.Count, JsonConvert.SerializeObject(kzTableTypeList)));
                //1.3市别信息(表：hallinfo)
                List<BusTypeModel> BusTypeList = service.GetBusType();
                List<KZBusTime> kzBusTimeList = ModelToKZModel.Convert2KZBusTime(BusTypeList);
                AddListLog(string.Format("加载到{0}条，市别信息", kzBusTimeList.Count));
                ClientLogger.Info(string.Format("加载到{0}条，市别信息  {1}", kzBusTimeList.Count, JsonConvert.SerializeObject(kzBusTimeList)));
                //1.4 菜品数据(表：itemrec)
                List<JalviNo.Dinner.KZSocketMiddleware.ItemInfo> ItemInfoList = service.GetItemInfo();
                List<KZGoodsInfo> kzGoodsInfoList = ModelToKZModel.Convert2KZGoodsInfo(ItemInfoList);
                AddListLog(string.Format("加载到{0}条，菜品数据", kzGoodsInfoList.Count));
                ClientLogger.Info(string.Format("加载到{0}条，菜品数据  {1}", kzGoodsInfoList.Count, JsonConvert.SerializeObject(kzGoodsInfoList)));
                //1.5 菜品类型(表：itemkind)
                List<JalviNo.Dinner.KZSocketMiddleware.ItemType> ItemTypeList = service.GetItemType();
                List<KZGoodsType> kzGoodsTypeList = ModelToKZModel.Convert2KZGoodsType(ItemTypeList);
                AddListLog(string.Format("加载到{0}条，菜品类型数据", kzGoodsTypeList.Count));
                ClientLogger.Info(string.Format("加载到{0}条，菜品类型数据  {1}", kzGoodsTypeList.Count, JsonConvert.SerializeObject(kzGoodsTypeList)));
                //1.6菜品做法(表：itemCook)
                List<JalviNo.Dinner.KZSocketMiddleware.ItemOperationMethod> ItemOperationMethodList = service.GetItemOperationMethod();
                List<KZCook> kzCookList = ModelToKZModel.Convert2KZCook(ItemOperationMethodList);
                AddListLog(string.Format("加载到{0}条，菜品做法数据", kzCookList.Count));
                ClientLogger.Info(string.Format("加载到{0}条，菜品做法数据  {1}", kzCookList.Count, JsonConvert.SerializeObject(kzCookList)));
                //1.7界面固定收费项目
                List<WaterFeeModel> waterFeeList = service.GetWaterFee();
                AddListLog(string.Format("加载到{0}条，固定收费项目数据", waterFeeList.Count));
                // The progress maximum is the sum of all seven counts, for example 10 tables + 2
                // types + 3 times + 50 goods + 5 kinds + 4 cooks + 1 fee = 75. The running
                // uploadCount reaches the same sum, so the bar never exceeds its maximum.
                int total = kzTableInfoList.Count + kzTableTypeList.Count + kzBusTimeList.Count
                            + kzGoodsInfoList.Count + kzGoodsTypeList.Count + kzCookList.Count
                            + waterFeeList.Count;
                AddListLog(string.Format("生成数据总数{0}", total));
                ClientLogger.Info(string.Format("加载到{0}条，固定收费项目数据  {1}", waterFeeList.Count, JsonConvert.SerializeObject(waterFeeList)));
                progressBar1.Value = 0;
                progressBar1.Maximum = total;
                // uploadSize is passed along, but KZUploadData replaces it with the list's length,
                // so each set goes out in a single post.
                int uploadSize = 500;
                int uploadCount = 0;

                //1.1桌位(表：tablenode)
                uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZTableInfo>(ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopTable/syncShopTableInfo4Add", uploadSize, uploadCount, kzTableInfoList);
                //1.2桌台类型(表：tablenode)
                uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZTableType>(ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopTable/syncShopTableTypeInfo4Add", uploadSize, uploadCount, kzTableTypeList);
                //1.3市别信息(表：hallinfo)
                 uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZBusTime>(ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shop/syncShopTimeInfo4Add", uploadSize, uploadCount, kzBusTimeList);
                //1.4 菜品数据(表：itemrec)
                 uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZGoodsInfo>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsInfoSyn", uploadSize, uploadCount, kzGoodsInfoList);
                //1.5 菜品类型(表：itemkind)
                 uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZGoodsType>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsTypeInfoSyn", uploadSize, uploadCount, kzGoodsTypeList);
                //1.6菜品做法(表：itemCook)
                 uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZCook>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsCookInfoSyn", uploadSize, uploadCount, kzCookList);
                //1.7界面固定收费项目
                 uploadCount = KZUploadData<JalviNo.Dinner.KZSocketMiddleware.Model.WaterFeeModel>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsFixedSyn", uploadSize, uploadCount, waterFeeList);
                
                AddListLog("数据上传完成");
                // The number shown counts items sent; a rejected post ends in the exception message instead.
                MessageBox.Show("上传完成，成功上传" + uploadCount + "条数据");
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据上传异常:" + ex.Message);
                ClientLogger.Error("数据上传异常", ex);
            }

            // Sits after the catch so the button is re-enabled on both paths.
            button1.Enabled = true;
        }

        /// <summary>
        /// Background upload action registered in Form1_Load. It only acts when ProductCode is
        /// "issrestv8" and the service reports that uploading is allowed.
        /// </summary>
        public void UploadLoad()
        {
            try
            {
                if (ClientContext.Current.ProductCode == "issrestv8")
                {
                    IUploadDataService service = ClientServiceContainer.Instance.GetService<IUploadDataService>();

                    ClientLogger.Info("issrestv8数据上传开始检查");
                    if (service.CheckIsCanUploadData())
                    {
                        var uploadCount= UploadBase();
                        ClientLogger.Info("issrestv8数据上传结束");
                        // The upload state is marked only when something was counted. UploadBase
                        // returns 0 both on failure and when all six sets are empty, so neither
                        // case calls UpdateUploadDataState.
                        if (uploadCount > 0)
                        {
                            service.UpdateUploadDataState();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Error("issrestv8数据上传异常", ex);
            }
        }
        /// <summary>
        /// Runs the same six-set upload as UploadLoad without the product and permission checks,
        /// and ignores the returned count.
        /// </summary>
        public void XskUploadData ()
        {
            try
            {
                UploadBase();
            }
            catch (Exception ex)
            {
                ClientLogger.Error("issrestv8数据上传异常", ex);
            }
        }

        /// <summary>
        /// Same load, convert and post sequence as button1_Click, but without fixed-fee items and
        /// without touching any control. It returns the running item count, or 0 if any step
        /// throws.
        /// </summary>
        int UploadBase()
        {
            var uploadCount = 0;
            try
            {
                IUploadDataService service = ClientServiceContainer.Instance.GetService<IUploadDataService>();
                ClientLogger.Info("数据上传开始上传");
                //1.1桌位(表：tablenode)
                List<JalviNo.Dinner.KZSocketMiddleware.TableInfo> TableInfoList = service.GetTableInfo();
                List<KZTableInfo> kzTableInfoList = ModelToKZModel.Convert2KZtableInfo(TableInfoList);
                ClientLogger.Info(string.Format("加载到{0}条，桌台数据  {1}", kzTableInfoList.Count, JsonConvert.SerializeObject(kzTableInfoList)));
                //1.2桌台类型(表：tablenode)
                List<JalviNo.Dinner.KZSocketMiddleware.TableType> TableTypeList = service.GetTableType();
                List<KZTableType> kzTableTypeList = ModelToKZModel.Convert2KZTableType(TableTypeList);
                ClientLogger.Info(string.Format("加载到{0}条，桌台类型数据  {1}", kzTableTypeList.Count, JsonConvert.SerializeObject(kzTableTypeList)));
                //1.3市别信息(表：hallinfo)
                List<BusTypeModel> BusTypeList = service.GetBusType();
                List<KZBusTime> kzBusTimeList = ModelToKZModel.Convert2KZBusTime(BusTypeList);
                ClientLogger.Info(string.Format("加载到{0}条，市别信息  {1}", kzBusTimeList.Count, JsonConvert.SerializeObject(kzBusTimeList)));
                //1.4 菜品数据(表：itemrec)
                List<JalviNo.Dinner.KZSocketMiddleware.ItemInfo> ItemInfoList = service.GetItemInfo();
                List<KZGoodsInfo> kzGoodsInfoList = ModelToKZModel.Convert2KZGoodsInfo(ItemInfoList);
                ClientLogger.Info(string.Format("加载到{0}条，菜品数据  {1}", kzGoodsInfoList.Count, JsonConvert.SerializeObject(kzGoodsInfoList)));
                //1.5 菜品类型(表：itemkind)
                List<JalviNo.Dinner.KZSocketMiddleware.ItemType> ItemTypeList = service.GetItemType();
                List<KZGoodsType> kzGoodsTypeList = ModelToKZModel.Convert2KZGoodsType(ItemTypeList);
                ClientLogger.Info(string.Format("加载到{0}条，菜品类型数据  {1}", kzGoodsTypeList.Count, JsonConvert.SerializeObject(kzGoodsTypeList)));
                //1.6菜品做法(表：itemCook)
                List<JalviNo.Dinner.KZSocketMiddleware.ItemOperationMethod> ItemOperationMethodList = service.GetItemOperationMethod();
                List<KZCook> kzCookList = ModelToKZModel.Convert2KZCook(ItemOperationMethodList);
                ClientLogger.Info(string.Format("加载到{0}条，菜品做法数据  {1}", kzCookList.Count, JsonConvert.SerializeObject(kzCookList)));
                // As in button1_Click, KZUploadDataBack overwrites this with each list's length.
                int uploadSize = 500;

                //1.1桌位(表：tablenode)
                uploadCount = KZUploadDataBack<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZTableInfo>(ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopTable/syncShopTableInfo4Add", uploadSize, uploadCount, kzTableInfoList);
                //1.2桌台类型(表：tablenode)
                uploadCount = KZUploadDataBack<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZTableType>(ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopTable/syncShopTableTypeInfo4Add", uploadSize, uploadCount, kzTableTypeList);
                //1.3市别信息(表：hallinfo)
                uploadCount = KZUploadDataBack<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZBusTime>(ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shop/syncShopTimeInfo4Add", uploadSize, uploadCount, kzBusTimeList);
                //1.4 菜品数据(表：itemrec)
                uploadCount = KZUploadDataBack<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZGoodsInfo>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsInfoSyn", uploadSize, uploadCount, kzGoodsInfoList);
                //1.5 菜品类型(表：itemkind)
                uploadCount = KZUploadDataBack<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZGoodsType>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsTypeInfoSyn", uploadSize, uploadCount, kzGoodsTypeList);
                //1.6菜品做法(表：itemCook)
                uploadCount = KZUploadDataBack<JalviNo.Dinner.KZSocketMiddleware.KZModel.KZCook>(ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/goodsCookInfoSyn", uploadSize, uploadCount, kzCookList);

                ClientLogger.Info("数据上传结束");
            }
            catch (Exception ex)
            {
                // Any failure resets the result to 0, even when earlier sets were already posted.
                // For example, 10 tables sent followed by a goods failure returns 0, not 10.
                uploadCount = 0;
                ClientLogger.Error("数据上传异常", ex);
            }

            return uploadCount;
        }

        /// <summary>
        /// Posts list to url as one JSON array, because uploadSize is overwritten with list.Count,
        /// and returns uploadCount plus the items sent. It also sets progressBar1, so it must run
        /// on the UI thread.
        /// </summary>
        public int KZUploadData<T>(string url, int uploadSize, int uploadCount, List<T> list)
        {
            uploadSize = list.Count;
            int page = 0;
            // With 3 items, page 0 takes all 3 and adds 3 to the count. Page 1 then skips 3, gets
            // nothing, and breaks at the check below. With an empty list, uploadSize is 0, so the
            // test 0 <= 0 passes and an empty array "[]" is posted once before the break after the
            // progress update.
            while (page * uploadSize <= list.Count)
            {
                var reqList = list.Skip(page * uploadSize).Take(uploadSize).ToList();
                if (list.Count > 0 && reqList.Count == 0)
                {
                    break;
                }
                page++;
                // Both branches add the batch length here, since a batch never holds more than
                // uploadSize items.
                if (reqList.Count < uploadSize)
                {
                    uploadCount += reqList.Count;
                }
                else
                {
                    uploadCount += uploadSize;
                }
                var reqData = JsonConvert.SerializeObject(reqList);
                try
                {
                    var result = KZRequest.Instance.Post<KeZhiResult>(url, reqData);
                    ClientLogger.Info(url + "  " + (result == null ? "" : JsonConvert.SerializeObject(result)) + "  count:" + reqList.Count.ToString());
                    // A failed or rejected post is logged and raised, so the caller stops and
                    // reports the upload as failed.
                    if (result == null || result.resultCode != "200")
                    {
                        // The rejected payload is logged here, and the catch below logs it again
                        // together with the exception before rethrowing.
                        ClientLogger.Error(string.Format("url:{0}||data:{1}", url, reqData), null);
                        throw new Exception("resultCode:" + (result == null ? "" : result.resultCode));
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.Error(string.Format("url:{0}||data:{1}", url, reqData), ex);
                    throw;
                }
                // The bar shows the running total across all sets, not the position within this
                // list.
                progressBar1.Value = uploadCount;
                if (reqList.Count == 0)
                {
                    break;
                }
            }
            return uploadCount;
        }

        /// <summary>
        /// Same paging, posting and error handling as KZUploadData, but without the progress bar
        /// update, so it does not touch any control. Moving page++ above the empty-batch check does
        /// not change which batches are posted.
        /// </summary>
        public int KZUploadDataBack<T>(string url, int uploadSize, int uploadCount, List<T> list)
        {
            uploadSize = list.Count;
            int page = 0;
            while (page * uploadSize <= list.Count)
            {
                var reqList = list.Skip(page * uploadSize).Take(uploadSize).ToList();
                page++;
                if (list.Count > 0 && reqList.Count == 0)
                {
                    break;
                }
                if (reqList.Count < uploadSize)
                {
                    uploadCount += reqList.Count;
                }
                else
                {
                    uploadCount += uploadSize;
                }
                var reqData = JsonConvert.SerializeObject(reqList);
                try
                {
                    var result = KZRequest.Instance.Post<KeZhiResult>(url, reqData);
                    ClientLogger.Info(url + "  " + (result == null ? "" : JsonConvert.SerializeObject(result)) + "  count:" + reqList.Count.ToString());
                    // Anything other than resultCode "200", or a null result, is logged and
                    // raised. UploadBase then turns it into a 0 count.
                    if (result == null || result.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1}", url, reqData), null);
                        throw new Exception("resultCode:" + (result == null ? "" : result.resultCode));
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.Error(string.Format("url:{0}||data:{1}", url, reqData), ex);
                    throw;
                }
                if (reqList.Count == 0)
                {
                    break;
                }
            }
            return uploadCount;
        }

        /// <summary>
        /// Disposes every manager in the shared list, logging its name and online state first. The
        /// list is then cleared, so InitServer's empty-list check will allow a new connection.
        /// </summary>
        public void CloseServiceClient()
        {
            foreach (var obj in ClientContext.Current.SocketMgrs)
            {
                var mgr = obj as ClientSocketManager;
                ClientLogger.Info("释放连接:" + mgr.ClientName + "   状态:" + mgr.Online.ToString());
                mgr.Dispose();
            }
            ClientContext.Current.SocketMgrs.Clear();
        }

        /// <summary>
        /// Applies the states buffered while the window had no handle. When several entries exist,
        /// the last one enumerated decides the label text.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            foreach (var key in serverState)
            {
                if (key.Value)
                {
                    labState.BeginInvoke(new VoidMethod(ChangeOnline));
                }
                else
                {
                    labState.BeginInvoke(new VoidMethod(ChangeOffline));
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes continues; closing the dialog any other way returns No here and
            // nothing is reset.
            if (MessageBox.Show("是否重置商户号", "确认", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // Deletes the saved config before closing the connection. Without the config, the next
            // Form1_Load falls back to ClientContext.Current.KzShopCode, which is cleared below.
            ConfigMgr.DeleteThirdConfig();
            CloseServiceClient();
            this.txtKZNo.Text = string.Empty;
            ClientContext.Current.SocketMgrs.Clear();
            // Called directly because this handler already runs on the UI thread.
            ChangeOffline();
            this.txtKZNo.ReadOnly = false;
            // Clearing the shared code makes button1_Click refuse uploads until a new number is
            // set and the program restarts.
            ClientContext.Current.KzShopCode = string.Empty;
            MessageBox.Show("重置完成");
        }
    }
}
