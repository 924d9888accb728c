/*
 * Entry point that takes and returns XML strings. ParseInput reads the children of an xml root
 * into a BankParm, the loaded BankBase subclass handles it, and ParseOutput writes the reply back
 * as XML. Init chooses that subclass by the type name stored in the registry under
 * Config.RegKeyPath, then copies the terminal and merchant numbers onto it. Request and Function
 * call Init lazily on first use, and return a fixed failure reply if no bank exists afterwards.
 */
using System;
using Microsoft.Win32;
using System.Xml;
using System.Security;
using System.Windows.Forms;

namespace UnionPay
{
    //银联接口
    public class Bankexpend
    {
        /// <summary>
        /// Stays null until Init creates it, so every call retries Init until then. If reading the
        /// terminal or merchant number throws afterwards, bank is already set even though Init
        /// reports false.
        /// </summary>
        BankBase bank;

        public Bankexpend() { }

        /// <summary>
        /// Shows a message box and returns false when the key is missing or any step throws.
        /// </summary>
        public bool Init()
        {

            try
            {
                string bankClass = string.Empty;

                //读取注册表
                RegistryKey key = Registry.LocalMachine.OpenSubKey(Config.RegKeyPath);
                if (key == null)
                {
                    MessageBox.Show("没有设置银联接口类型！");
                    return false;
                }

                bankClass = key.GetValue(Config.RegKeyBankType).ToString();

                if (bankClass == null)
                {
                    MessageBox.Show("没有设置银联接口类型！");
                    return false;
                }

                // The stored name must be resolvable by Type.GetType, i.e. a full type name in
                // this assembly or an assembly-qualified one. An unresolved name gives null, and
                // CreateInstance then throws into the catch.
                Type ti = System.Type.GetType(bankClass);
                bank = (BankBase)Activator.CreateInstance(ti);
                bank.TerminalNo = key.GetValue(Config.RegKeyTerminalNo).ToString();
                bank.MerchantNo = key.GetValue(Config.RegKeyMerchantNo).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;


        }

        /// <summary>
        /// Every element is optional; a missing one leaves that BankParm field at its default.
        /// Malformed XML makes LoadXml throw, and the exception is rethrown to the caller.
        /// </summary>
        public BankParm ParseInput(string input)
        {
           BankParm tin = new BankParm();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources such as DTDs are not fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(input);
                // Paths are relative to the document, so the root element must be named xml.
                // Element names are case-sensitive, e.g. ReferenceNO with a capital O.
                XmlNode xmlNode = xmlDoc.SelectSingleNode("xml/TransType");
                if (xmlNode != null)
                {
                    try
                    {
                        // Parses the name case-insensitively and also accepts a numeric string. An
                        // unknown value is swallowed, and TransType keeps its default.
                        TransType tt = (TransType)Enum.Parse(typeof(TransType), xmlNode.InnerText, true);
                        tin.TransType = tt;
                    }
                    catch { }
                }

                xmlNode = xmlDoc.SelectSingleNode("xml/FlowNo");
                if (xmlNode != null)
                    tin.FlowNo = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/CardNo");
                if (xmlNode != null)
                    tin.CardNo = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/Amount");
                if (xmlNode != null)
                    decimal.TryParse(xmlNode.InnerText, out tin.Amount);

                xmlNode = xmlDoc.SelectSingleNode("xml/ReferenceNO");
                if (xmlNode != null)
                    tin.ReferenceNo = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/OperID");
                if (xmlNode != null)
                    tin.OperID = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/OperName");
                if (xmlNode != null)
                    tin.OperName = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/OperDate");
                if (xmlNode != null)
                    DateTime.TryParse(xmlNode.InnerText, out tin.OperDate);

                xmlNode = xmlDoc.SelectSingleNode("xml/PosID");
                if (xmlNode != null)
                    tin.PosID = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/TerminalNo");
                if (xmlNode != null)
                    tin.TerminalNo = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/MerchantNo");
                if (xmlNode != null)
                    tin.MerchantNo = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/MessageText");
                if (xmlNode != null)
                    tin.MessageText = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/Memo");
                if (xmlNode != null)
                    tin.Memo = xmlNode.InnerText;

                xmlNode = xmlDoc.SelectSingleNode("xml/Response");
                if (xmlNode != null)
                    tin.Response = Convert.ToInt16(xmlNode.InnerText);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return tin;


        }

        /// <summary>
        /// Always writes every element, empty when unset, in a fixed order from TransType to Memo;
        /// values are XML-escaped.
        /// </summary>
        public string ParseOutput(BankParm output)
        {
            string result = "<xml>";
            // Writes the enum's hash code rather than its name; for an int-based enum that is its
            // numeric value, which Enum.Parse in ParseInput accepts.
            result = result + "<TransType>" + output.TransType.GetHashCode() + "</TransType>";
            result = result + "<Response>" + output.Response.ToString() + "</Response>";

            if (!string.IsNullOrEmpty(output.FlowNo))
                result = result + "<FlowNo>" + SecurityElement.Escape(output.FlowNo) + "</FlowNo>";
            else result += "<FlowNo></FlowNo>";

            if (!string.IsNullOrEmpty(output.CardNo))
                result = result + "<CardNo>" + SecurityElement.Escape(output.CardNo) + "</CardNo>";
            else result += "<CardNo></CardNo>";

            result = result + "<Amount>" + output.Amount.ToString() + "</Amount>";

            if (!string.IsNullOrEmpty(output.PrintFile))
                result = result + "<PrintFile>" + SecurityElement.Escape(output.PrintFile) + "</PrintFile>";
            else result += "<PrintFile></PrintFile>";

            if (!string.IsNullOrEmpty(output.ReferenceNo))
                result = result + "<ReferenceNO>" + SecurityElement.Escape(output.ReferenceNo) + "</ReferenceNO>";
            else result += "<ReferenceNO></ReferenceNO>";

            if (!string.IsNullOrEmpty(output.OperID))
                result = result + "<OperID>" + SecurityElement.Escape(output.OperID) + "</OperID>";
            else result += "<OperID></OperID>";

            if (!string.IsNullOrEmpty(output.OperName))
                result = result + "<OperName>" + SecurityElement.Escape(output.OperName) + "</OperName>";
            else result += "<OperName></OperName>";
            // Not escaped, and formatted with the current culture's default; an unset value prints
            // DateTime.MinValue.
            result = result + "<OperDate>" + output.OperDate + "</OperDate>";

            if (!string.IsNullOrEmpty(output.PosID))
                result = result + "<PosID>" + SecurityElement.Escape(output.PosID) + "</PosID>";
            else result += "<PosID></PosID>";

            if (!string.IsNullOrEmpty(output.TerminalNo))
                result = result + "<TerminalNo>" + SecurityElement.Escape(output.TerminalNo) + "</TerminalNo>";
            else result += "<TerminalNo></TerminalNo>";

            if (!string.IsNullOrEmpty(output.MerchantNo))
                result = result + "<MerchantNo>" + SecurityElement.Escape(output.MerchantNo) + "</MerchantNo>";
            else result += "<MerchantNo></MerchantNo>";

            if (!string.IsNullOrEmpty(output.MessageText))
                result = result + "<MessageText>" + SecurityElement.Escape(output.MessageText) + "</MessageText>";
            else result += "<MessageText></MessageText>";

            if (!string.IsNullOrEmpty(output.Memo))
                result = result + "<Memo>" + SecurityElement.Escape(output.Memo) + "</Memo>";
            else result += "<Memo></Memo>";
            result += "</xml>";
            return result;
        }

        //银联配置
        public void Setup()
        {
            // Modal, so Setup returns only after the form closes.
            FrmSetup frm = new FrmSetup();
            frm.ShowDialog();
        }

        /// <summary>
        /// Parse errors come back as XML carrying the message text. On success the reply copies
        /// TransType, PosID, operator, merchant, terminal and FlowNo from the input over whatever
        /// the bank set, while CardNo, Amount and Memo stay as the bank returned them.
        /// </summary>
        public string Request(string input)
        {

            BankParm bi;
            try
            {
                bi = ParseInput(input);
            }
            catch (Exception ex)
            {
                BankParm output1 = new BankParm();
                output1.Response = 0;
                output1.MessageText = "传入参数不正确:" + ex.Message;
                return ParseOutput(output1);

            }

            if (bank == null) Init();
            if (bank == null) return ParseOutput(InitFailed());
            // Blocks on a message box showing the parsed input before the bank is called, and
            // again on the output before returning.
            MessageBox.Show(ParseOutput(bi),"传入参数");
            BankParm bo= bank.Request(bi);
            bo.TransType = bi.TransType;
            bo.PosID = bi.PosID;
            bo.OperID = bi.OperID;
            bo.OperName = bi.OperName;
            bo.MerchantNo = bi.MerchantNo;
            bo.TerminalNo = bi.TerminalNo;
            bo.FlowNo = bi.FlowNo;
            string s = ParseOutput(bo);
            MessageBox.Show(s, "传出参数");
            return s;
        }

        /// <summary>
        /// Object variant with no XML, no message boxes and no input fields copied onto the reply.
        /// </summary>
        public BankParm Request(BankParm bi)
        {
            if (bank == null) Init();
            if (bank == null) return InitFailed();
            return bank.Request(bi);
        }

        /// <summary>The refusal answered when no bank interface could be loaded.</summary>
        static BankParm InitFailed()
        {
            BankParm bo = new BankParm();
            bo.Response = 1;
            bo.MessageText = "银联接口初始化失败";
            return bo;
        }

        /// <summary>
        /// Same parse and lazy Init as Request; it then hands the input to the bank's Function
        /// dialog and shows the XML reply before returning it.
        /// </summary>
        public string Function(string input)
        {

            BankParm bi;
            try
            {
                bi = ParseInput(input);
            }
            catch (Exception ex)
            {
                BankParm output1 = new BankParm();
                output1.MessageText = "传入参数不正确:" + ex.Message;
                return ParseOutput(output1);

            }

            if (bank == null) Init();
            if (bank == null) return ParseOutput(InitFailed());
            string outs = ParseOutput(bank.Function(bi));
            MessageBox.Show(outs);
            return outs;
        }

        public string Test()
        {
            return "接口调用测试成功";
        }

        public void TestXml(string xmlIn)
        {
            MessageBox.Show(xmlIn);
        }
    }
}
