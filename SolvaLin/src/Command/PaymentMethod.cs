// The payment entry a POS host calls: 012's Bankkz (StartPay, SettleOrCancel, ReturnedPurchase, ChangeConfig) and
// 018's OffLineBusiness.PaymentMethod (the string-and-out forms the PowerBuilder POS uses, and the model forms).
// It runs Business's jobs; StartPay answers a PaymentRet, which is also the PayResultInfo that 018 reads.
using System;
using SolvaLin.Global;
using SolvaLin.Init;
using SolvaLin.KzPay;
using SolvaLin.Model;

namespace SolvaLin.Command
{
    public class PaymentMethod
    {
        Business _bs = new Business();
        Order _order = new Order();

        /// <summary>A fresh payment: reloads the register's config and forgets the pending order.</summary>
        public void CreatePaymentMethod()
        {
            _bs = new Business();
            _order = new Order();
        }

        /// <summary>The pending order of the string form (amounts in cents, fShopCode is the register's key).</summary>
        public void AddOrder(string fOperName, string fOperCode, string fCusCode, string fCusName, string fCusPhone, long fFee, long fFeeAll,
            string fOrderNum, string fThirdOrderNum, string fShopCode, string fDeskNo, string fOptFlag, string fTaskNum, string fBusinessModel)
        {
            _order = new Order
            {
                keyt = fShopCode, operId = fOperCode, fCusCode = fCusCode, payFee = fFee / 100.0, orderPrice = fFeeAll / 100.0,
                fOrderNum = fOrderNum, fThirdOrderNum = fThirdOrderNum, fDeskNo = fDeskNo, fTaskNum = fTaskNum, fBusinessModel = fBusinessModel,
                time = DateTime.Now.ToString("yyyyMMddHHmmss")
            };
        }

        /// <summary>Pays the order at the POS; RetCode is "0" when the cloud took the payment.</summary>
        public PaymentRet StartPay(Order model)
        {
            if (string.IsNullOrEmpty(model.time)) model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
            var ret = _bs.PosSettle(model);
            ret.RetCode = ret.resultCode == "200" ? "0" : "1";
            return ret;
        }

        /// <summary>Pays the order given by AddOrder; ret is "resultCode\resultMsg".</summary>
        public void StartPay(out string ret)
        {
            var r = StartPay(_order);
            ret = r.resultCode + "\\" + r.resultMsg;
        }

        public Result SettleOrCancel(Completion model) => WithRetCode(_bs.SettleOrCancel(model));

        public Result ReturnedPurchase(GoodsReturn model) => WithRetCode(_bs.ReturnedPurchase(model));

        static Result WithRetCode(Result r)
        {
            r.retCode = r.resultCode == "200" ? "0" : "1";
            return r;
        }

        public PayLoginRet PayLogin(PayLogin model) => _bs.PayLogin(model);

        /// <summary>Signs the register in with its key; ret is "resultCode\resultMsg".</summary>
        public void PayLogin(string fShopCode, string fOptFlag, out string ret)
        {
            var r = PayLogin(new PayLogin { keyT = fShopCode });
            ret = r.resultCode + "\\" + r.resultMsg;
        }

        public PrintdeskResult PrintDeskNo(PrintdeskSend model) => Cloud(s => s.PrintDeskNo(model), () => new PrintdeskResult());

        /// <summary>Prints the desk number of a member's order; ret is "resultCode\resultMsg".</summary>
        public void PrintDeskNo(string fShopCode, string cusCode, string cusType, string deskName, string fOptFlag, out string ret)
        {
            var r = PrintDeskNo(new PrintdeskSend { shopUniqueId = fShopCode, cusCode = cusCode, cusType = cusType, deskName = deskName });
            ret = r.resultCode + "\\" + r.resultMsg;
        }

        /// <summary>Gives back the coupons the member's pending order holds.</summary>
        public PayResultInfo CancelCuopon(Order model)
        {
            if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"] as string;
            return Cloud(s => s.CancelCuopon(model), () => new PayResultInfo());
        }

        public void CancelCuopon(string fOperName, string fOperCode, string fCusCode, string fCusName, string fCusPhone, string fShopCode, string fOptFlag, out string ret)
        {
            var r = CancelCuopon(new Order { keyt = fShopCode, operId = fOperCode, fCusCode = fCusCode });
            ret = r.resultCode + "\\" + r.resultMsg;
        }

        /// <summary>A call that Business lacks, with Business's fallback when the cloud can't be reached.</summary>
        static T Cloud<T>(Func<JavaService, T> call, Func<T> failed) where T : class
        {
            try { return call(new JavaService()); }
            catch (Exception)
            {
                dynamic r = failed();
                r.resultMsg = "服务器不可用";
                r.logicCode = "001";
                return r;
            }
        }

        /// <summary>Sets the receipt printer of the register.</summary>
        public void initKZConfig(string printName, string fOptFlag)
        {
            CommonMethod.SetConfigElement("User", "PrinterName", printName);
            new InitConfig().Init();
        }

        /// <summary>The POS host's operator and shop for this register.</summary>
        public void ChangeConfig(string fOperName, string fOperCode, string shopUniqueId, string fOptFlag1, string fOptFlag2)
        {
            GlobalResource.OperName = fOperName;
            GlobalResource.OperId = fOperCode;
            CommonMethod.SetConfigElement("User", "ShopId", shopUniqueId);
            new InitConfig().Init();
        }

        /// <summary>Opens the POS-Tong activation with the union token the cloud gives.</summary>
        public void ChangeConfig()
        {
            var token = _bs.QueryUnionTokenServlet();
            if (token.resultCode == "200") new PosTongPeizhi(token.basePlatformResponseData.baseMapResponse.accessToken).ShowDialog();
            else System.Windows.Forms.MessageBox.Show(token.resultMsg);
        }
    }
}
