// The receipt that Business prints after a settlement, a return or a repeal.
using System;
using System.Text;
using SolvaLin.Global;

namespace SolvaLin.Command
{
    public partial class Business
    {
        /// <summary>Runs a reply's receipt print. A failed print (a missing setting, a printer error) is only logged, so the
        /// cloud's answer still goes back; with no reply at all the error goes on to the caller's catch.</summary>
        void PrintLogged(object reply, Action print)
        {
            try
            {
                print();
            }
            catch (Exception printEx) when (reply != null)
            {
                _log.WriteInfoFile(printEx.Message + printEx.StackTrace);
            }
        }

        /// <summary>Prints the reply's ticket lines: CompletionRetInfo or GoodsReturnRetInfo (same field names).</summary>
        void PrintTicket(dynamic info)
        {
            var s = new StringBuilder();
            s.AppendLine(info.shopName);
            s.AppendLine("流水号：" + info.kzPaySeq);
            s.AppendLine("时间：" + info.operTime);
            s.AppendLine("会员：" + info.memberName + " " + info.myPhone);
            foreach (Model.PayPrintTicketBean t in info.payToTicketInfo)
                s.AppendLine(t.fPayName + CommonMethod.GetSpace(t.fPayName, 20) + t.fFee + CommonMethod.GetSpace(t.fFee, 11) + t.fAftMoney);
            if (GlobalResource.UserConfig["PrinterName"] as string == "Evo")
            {
                CommonMethod.P_OpenPrint();
                CommonMethod.P_PrintText(s.ToString());
                CommonMethod.P_BeginPrint();
                CommonMethod.P_ClosePrint();
            }
            else
                CommonMethod.CurrentPrint(s.ToString());
        }
    }
}
