/*
 * Sends pay, cancel and return transactions to a payment library through CallMeth, using the codes
 * "C", "D" and "E". Pay and return first read item fields from fixed text files and group them
 * into goods. They then build an order or a return request from those goods and the input. The
 * cancel path builds its request from input fields alone. Every result comes back in a new
 * BankParm whose Response is 0 when the library's return code is "0", and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using SolvaLin.Command;
using SolvaLin.Model;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace UnionPay.BankInstance
{
    public class Bankkz : BankBase
    {
        /// <summary>
        /// Code 2015 and this name are what the setup list shows through BankBase.ToString.
        /// </summary>
        public Bankkz()
        {
            this.BankCode = "2015";
            this.BankName = "kz(客至接口)";
        }

        /// <summary>
        /// Any other transaction type gets a new reply with only the message text set, and no
        /// library call is made.
        /// </summary>
        public override BankParm Request(BankParm input)
        {
            switch (input.TransType)
            {
                case TransType.Pay:
                    return CallMeth(input,"C");
                case TransType.Cancel:
                    return CallMeth(input, "D");
                case TransType.Return:
                    return CallMeth(input, "E");
                default:
                    BankParm output0 = new BankParm();
                    output0.MessageText = "没有此接口";
                    return output0;
            }

        }
        /// <summary>
        /// The registry key at Config.RegKeyPath is only tested for presence and none of its values
        /// are read; when it is missing, or ls_transType matches no case, bo comes back with
        /// Response 1.
        /// </summary>
        public BankParm CallMeth(BankParm input, string ls_transType)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(Config.RegKeyPath);
            BankParm bo = new BankParm();
            // Starts as failure; only a "0" return code from the library switches it to 0.
            bo.Response = 1;
            if (key != null)
            {
                PaymentRet paymentRet = new PaymentRet();
                Result result = new Result();
                PaymentMethod pm = new PaymentMethod();
                switch (ls_transType)
                {

                    case "C": //消费
                        FileStream fileStream = null;
                        StreamReader strReader = null;
                        // FileMode.Open requires the file to exist already; if it is missing,
                        // FileStream throws before any parsing starts.
                        fileStream = new FileStream(@"C:\CardClient\strsale_itemmsg.txt", FileMode.Open, FileAccess.Read);
                        strReader = new StreamReader(fileStream);

                        //一次性读取到结尾
                        string oneLine = string.Empty;
                        string[] strArry = null;
                        // Each non-empty line replaces strArry, so only the last non-empty line is
                        // used. Split(' ') keeps empty entries, so a double space shifts every
                        // later field by one.
                        while ((oneLine = strReader.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(oneLine))
                                strArry = oneLine.Split(' ');
                        }
                        strReader.Close();
                        fileStream.Close();
                        //定义商品实例

                        List<Good> listGood = new List<Good>();
                        double allPrice = 0;
                        double dPrice = 0;
                        double vipPrice = 0;
                        // Fields come in groups of nine: id, name, grand id, class id, quantity,
                        // discount price, vip unit price, unit price, flag. The bound j <= Length
                        // - 9 drops a trailing partial group; e.g. 20 fields give goods at j = 0
                        // and 9, and the last 2 are ignored.
                        for (int j = 0; j <= strArry.Length - 9; j = j + 9)
                        {
                            Good good = new Good();
                            good.goodsId = strArry[j].Trim();
                            good.goodsName = strArry[j + 1].Trim();
                            good.grandId = strArry[j + 2].Trim();
                            good.classsId = strArry[j + 3].Trim();
                            // Abs makes a negative quantity or price count as positive, so a minus
                            // sign in the file never lowers a total.
                            good.num = Math.Abs(Convert.ToDouble(strArry[j + 4].Trim()));
                            // Line total is the unit price times the quantity, e.g. 2.5 × 3 = 7.5.
                            // The vip price is multiplied the same way, while the discount price
                            // is taken as it stands.
                            good.allPrice = Math.Abs(Convert.ToDouble(strArry[j + 7].Trim())) * good.num;
                            good.discountPrice = Math.Abs(Convert.ToDouble(strArry[j + 5].Trim()));
                            good.vipPrice = Math.Abs(Convert.ToDouble(strArry[j + 6].Trim())) * good.num;
                            string tpflag = strArry[j + 8].Trim();
                            // discountFlag is 1 only when spec_flag is not "1", the flag field is
                            // "1" and discountPrice equals the line total to 2 places, e.g. 7.50
                            // against 7.50. A flag other than "0" or "1" leaves the Good default.
                            if (input.spec_flag == "1")
                            {
                                good.discountFlag = 0;
                            }
                            else if (tpflag == "1" && Math.Round(good.discountPrice, 2) != Math.Round(good.allPrice, 2))
                            {
                                good.discountFlag = 0;
                            }
                            else if (tpflag == "0")//0固定代表商品打折
                            {
                                good.discountFlag = 0;
                            }
                            else if (tpflag == "1" && (Math.Round(good.discountPrice, 2) == Math.Round(good.allPrice, 2)))
                            {
                                good.discountFlag = 1;
                            }
                            // allPrice and vipPrice become the order totals after rounding to two
                            // places.
                            allPrice += (good.allPrice);
                            dPrice += (good.discountPrice);
                            vipPrice += (good.vipPrice);
                            listGood.Add(good);
                        }
                        Order order = new Order();
                        order.shopId = input.ShopID;
                        order.terminalNo = input.PosID;
                        order.orderPrice = Math.Round(allPrice, 2);
                        // Both the discount price and the amount to pay come from input.Amount,
                        // not from the goods sums.
                        order.discountPrice = Math.Round(Convert.ToDouble(input.Amount), 2);
                        order.vipPrice = Math.Round(vipPrice, 2);
                        order.payFee = Math.Round(Convert.ToDouble(input.Amount), 2);
                        order.operId = input.OperID;
                        // Returned as bo.time on success; the "D" branch sends whatever input.time
                        // holds.
                        order.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                        order.goodsList = listGood;
                        // The library's reply fills bo only when RetCode is "0"; otherwise nothing
                        // from it is copied.
                        paymentRet = pm.StartPay(order);
                        if (paymentRet.RetCode == "0")
                        {
                            bo.Response = 0;
                            // Memo carries the library's payment sequence; cancel and return send
                            // input.Memo as kzPaySeq.
                            bo.Memo = paymentRet.KzPaySeq;
                            bo.Amount = Convert.ToDecimal(paymentRet.PaidMoney);
                            bo.CardNo = paymentRet.MemberId;
                            bo.time = order.time;
                            bo.Spamount = Convert.ToDecimal(paymentRet.DisCountMoney);
                            bo.GoodsList = paymentRet.GoodsList;
                            // All_amount is the unrounded goods total, whereas orderPrice was
                            // rounded to two places.
                            bo.All_amount = Convert.ToDecimal(allPrice);
                        }
                        else
                            bo.Response = 1;
                        break;

                    // Built purely from input fields, with no file read; operFlg takes
                    // input.Sum_flag unchanged, and Spamount and Memo supply the discount and
                    // sequence.
                    case "D": //销售结算
                        Completion completion = new Completion();
                        completion.shopId = input.ShopID;
                        completion.terminalNo = input.PosID;
                        completion.memberId = input.CardNo;
                        completion.paySeq = input.FlowNo;
                        completion.kzPaySeq = input.Memo;
                        completion.orderPrice = Convert.ToDouble(input.Amount);
                        completion.kzPrice = Convert.ToDouble(input.Spamount);
                        completion.operFlg = input.Sum_flag;
                        completion.operId = input.OperID;
                        completion.time = input.time;
                        result = pm.SettleOrCancel(completion);
                        if (result.retCode == "0")
                            bo.Response = 0;
                        else
                            bo.Response = 1;
                        break;

                    case "E": //消费退货
                        FileStream filer = null;
                        StreamReader strReaderr = null;
                        // Read in the same way as the pay branch: only the last non-empty line of
                        // this file counts.
                        filer = new FileStream(@"C:\CardClient\strreturn_itemmsg.txt", FileMode.Open, FileAccess.Read);
                        strReaderr = new StreamReader(filer);

                        //一次性读取到结尾
                        string oneLiner = string.Empty;
                        string[] strArryr = null;
                        while ((oneLiner = strReaderr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(oneLiner))
                                strArryr = oneLiner.Split(' ');
                        }
                        strReaderr.Close();
                        filer.Close();
                        //定义商品实例
                        List<ReturnGoodInfo> listGooda = new List<ReturnGoodInfo>();
                        ReturnGoodInfo goodr = new ReturnGoodInfo();
                        // Groups of four fields: id, name, quantity, price. No Abs is applied
                        // here, so signs pass through. E.g. 10 fields give goods at j = 0 and 4,
                        // and the last 2 are dropped.
                        for (int j = 0; j <= strArryr.Length - 4; j = j + 4)
                        {
                            goodr = new ReturnGoodInfo();
                            goodr.goodsId = strArryr[j].Trim();
                            goodr.goodsName = strArryr[j + 1].Trim();
                            goodr.num = Convert.ToDouble((strArryr[j + 2].Trim()));
                            goodr.gPrice = Convert.ToDouble(strArryr[j + 3].Trim());
                            listGooda.Add(goodr);
                        }
                        GoodsReturn goodst = new GoodsReturn();
                        goodst.shopId = input.ShopID;
                        goodst.terminalNo = input.PosID;
                        goodst.memberId = input.CardNo;
                        goodst.paySeq = input.FlowNo;
                        goodst.kzPaySeq = input.Memo;
                        // The refund amount is input.Amount, not a sum of the returned goods.
                        goodst.repealFee = Convert.ToDouble(input.Amount);
                        goodst.goodsList = listGooda;
                        result = pm.ReturnedPurchase(goodst);
                        if (result.retCode == "0")
                        {
                            bo.Response = 0;
                        }
                        else
                        {
                            bo.Response = 1;
                        }
                        break;
                }
                return bo;
            }
            else
            { return bo; }
        }
    }
}
