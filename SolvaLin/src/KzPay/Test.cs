/*
 * Builds a goods-type tree from hard-coded sample records, keeps the check marks of its top-level
 * nodes exclusive, and holds a few UI handlers plus a static helper that merges config files.
 * Test_Load creates the sample list and passes it to Bind_Tv, which recursively turns parent/child
 * links into tree nodes. Checking a root node unchecks the other roots through AfterCheck.
 * SetConfigElement copies entries that are missing from KzUser.config out of KzUser1.config, and
 * both files sit beside the executing assembly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolvaLin.Global;
using SolvaLin.Model;
using SolvaLin.Model.Professional;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace SolvaLin.KzPay
{
    public partial class Test : Form
    {
        /// <summary>
        /// Grows by one PackageInfo on each btn_Click, and nothing in this form removes entries.
        /// </summary>
        List<PackageInfo> listT = new List<PackageInfo>();
        public delegate void WeChatReadCodeDelegate(string code);
        public static event WeChatReadCodeDelegate WeChatReadCodeEvent = null;

        public Test()
        {
            InitializeComponent();
        }

        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
    
        }
        private void Test_Load(object sender, EventArgs e)
        {
            List<GoodsTypeBean> goodsTypeList = new List<GoodsTypeBean>();
            GoodsTypeBean bean = new GoodsTypeBean();
            bean.fParentNum = "";
            bean.fGoodsTypeNum = "1";
            bean.fGoodsTypeName = "hihi";
            goodsTypeList.Add(bean);

            GoodsTypeBean bean1 = new GoodsTypeBean();
            bean1.fParentNum = "";
            bean1.fGoodsTypeNum = "2";
            bean1.fGoodsTypeName = "xixi";
            goodsTypeList.Add(bean1);

            GoodsTypeBean bean11 = new GoodsTypeBean();
            bean11.fParentNum = null;
            bean11.fGoodsTypeNum = "101";
            bean11.fGoodsTypeName = "ll";
            goodsTypeList.Add(bean11);

            GoodsTypeBean bean12 =new GoodsTypeBean();
            bean12.fParentNum = null;
            bean12.fGoodsTypeNum = "201";
            bean12.fGoodsTypeName = "qq";
            goodsTypeList.Add(bean12);

            GoodsTypeBean bean121 =new GoodsTypeBean();
            bean121.fParentNum = "201";
            bean121.fGoodsTypeNum = "20101";
            bean121.fGoodsTypeName = "xx";
            goodsTypeList.Add(bean121);

            GoodsTypeBean bean13 =new GoodsTypeBean();
            bean13.fParentNum = null;
            bean13.fGoodsTypeNum = "";
            bean13.fGoodsTypeName = "pp";
            goodsTypeList.Add(bean13);
            // Passing null as the root parent makes the roots the records whose fParentNum is
            // null. With this data the roots are ll, qq (with child xx) and pp. Because pp's
            // fGoodsTypeNum is empty, it matches the empty parent of hihi and xixi, so those two
            // appear under pp.
            Bind_Tv(goodsTypeList, treeView1.Nodes, null, null, null, null);
            // Selects the first root, which is ll here; Nodes[0] throws if no record has a null
            // parent.
            treeView1.SelectedNode = treeView1.Nodes[0];
        }
        private void btn_Click(object sender,EventArgs e)
        {
            // The sender must be a Button; the count label is placed 38 pixels to its right and
            // added to the list box's controls.
            var mbtn = (Button) sender;
            var bean = new PackageInfo {fPackageName ="1"};
            listT.Add(bean);
            mbtn.Tag = "";
            var lblcount =new Label();
            lblcount.Size = new System.Drawing.Size(25, 20);
            lblcount.Text = "5";
            lblcount.Location = new System.Drawing.Point(mbtn.Location.X+38, mbtn.Location.Y);
            listBoxCard.Controls.Add(lblcount);
        }

        private void btn_MouseHover(object sender, EventArgs e)
        {
            // Both hover handlers cast the sender to Label, so they work only when attached to
            // labels; hover sets a blue background and leave restores light grey.
            var lb = (Label) sender;
            lb.BackColor = System.Drawing.Color.FromArgb(68, 119, 202);
        }
         private void btn_MouseLeave(object sender, EventArgs e)
        {
            var lb = (Label) sender;
            lb.BackColor = System.Drawing.Color.FromArgb(244, 244, 244); 
        }
        private void Bind_Tv(List<GoodsTypeBean> list, TreeNodeCollection tnc, string pid_val, string id, string pid, string text)
        {
            var tn = new TreeNode();
            // Matching uses string equality, so null and "" are different parents; a record is
            // placed under every node whose Name equals its fParentNum.
            var ts = list.FindAll(p => p.fParentNum == pid_val);
            foreach (var item in ts)
            {

                tn = new TreeNode();
                tn.Name = item.fGoodsTypeNum;
                tn.Text = item.fGoodsTypeName.ToString();
                tnc.Add(tn);
                var tt = list.FindAll(p => p.fParentNum == item.fGoodsTypeNum);
                // Recurses with the new node's Name as the parent key, and id, pid and text pass
                // through unchanged. Parent links must not form a cycle, such as a record whose
                // fGoodsTypeNum equals its own fParentNum, or the recursion never ends.
                Bind_Tv(list, tn.Nodes, tn.Name, id, pid, text);
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            object o = cbPackagePlan.SelectedItem;
            // The as cast yields null when nothing is selected or the item is not a ShortCutKey.
            ShortCutKey slc = o as ShortCutKey;
        }

        /// <summary>
        /// Leaves exactly the given node checked within one collection; because the comparison is
        /// by reference, a node from outside the collection leaves all of them unchecked.
        /// </summary>
        private void UNcheckAllNode(TreeNodeCollection nodes, TreeNode node)
        {
            foreach (TreeNode n in nodes)
            {
                if (n == node)
                    n.Checked = true;
                else
                    n.Checked = false;
            }
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            string aa;
            if (e.Node.Checked == true)
            {
                // Only top-level nodes are scanned, so child nodes keep their checks, and roots
                // sharing the checked node's Name stay checked. Any AfterCheck raised by these
                // assignments sees an unchecked node and takes the else branch.
                foreach (TreeNode node in treeView1.Nodes)
                {
                    if (node.Name != e.Node.Name)
                    {
                        node.Checked = false;
                    }
                }
                aa = "jiji";
            }
            else
            { 
                aa = "";
            }

           
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clears the node's Name, so AfterCheck's Name comparison can no longer tell it apart
            // from other nodes with an empty Name.
            e.Node.Name = "";
        }
        /// <summary>
        /// 写配置文件
        /// </summary>
        internal static void SetConfigElement(string parentNodeName, string NodeName,string Text)
        {
            string pStringCodeBase = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            pStringCodeBase = pStringCodeBase.Remove(0, 8);
            pStringCodeBase = pStringCodeBase.Remove(pStringCodeBase.LastIndexOf("/") + 1);
            string pStringConfigPath = pStringCodeBase + "KzUser1.config";
            string pStringConfigPath2 = pStringCodeBase + "KzUser.config";
            try
            {
                // KzUser1.config is the source of entries and KzUser.config is the target that
                // receives them.
                XmlDocument xmlSourceDoc = new XmlDocument();
                xmlSourceDoc.Load(pStringConfigPath);//KzUser1.config配置文件位置

                XmlDocument xmlDestDoc = new XmlDocument();
                xmlDestDoc.Load(pStringConfigPath2);//KzUser.config配置文件位置


                // Walks each configuration element of the source, then each section under it, then
                // each entry in that section.
                XmlNodeList appSettingNodeList = xmlSourceDoc.GetElementsByTagName("configuration");

                foreach (XmlNode node in appSettingNodeList)
                {
                    //遍历配置节点..
                    foreach (XmlNode cNode in node.ChildNodes)
                    {
                        var elm = xmlDestDoc.GetElementsByTagName(node.Name);
                        if (elm.Count == 0)
                        {
                            var newElm = xmlDestDoc.CreateElement(NodeName);
                            newElm.InnerText = Text;
                            var elm1 = xmlDestDoc.GetElementsByTagName(node.Name);
                            elm1[0].AppendChild(newElm);
                            xmlDestDoc.Save(pStringConfigPath2);
                        }
                        foreach (XmlNode node1 in cNode.ChildNodes)
                        {
                            // Presence is tested by tag name across the whole target document, so
                            // an entry that exists in any section counts as present, and existing
                            // values are never overwritten.
                            var childElm = xmlDestDoc.GetElementsByTagName(node1.Name);
                            if (childElm.Count == 0)
                            {
                                // Comment nodes in the source are not copied.
                                if (node1.Name != "#comment")
                                {
                                    var newChildElm = xmlDestDoc.CreateElement(node1.Name);
                                    newChildElm.InnerText = node1.InnerText;
                                    // The new entry goes under the first target element named like
                                    // the source section; if the target lacks that section,
                                    // it is first created under the target root.
                                    var parentElm = xmlDestDoc.GetElementsByTagName(cNode.Name);
                                    XmlNode parentNode = parentElm.Count > 0 ? parentElm[0] : xmlDestDoc.DocumentElement.AppendChild(xmlDestDoc.CreateElement(cNode.Name));
                                    parentNode.AppendChild(newChildElm);
                                    // The target is saved after each added entry, so entries
                                    // copied before a later exception stay on disk.
                                    xmlDestDoc.Save(pStringConfigPath2);
                                }
                            }
                        }
                    }
                }

            }
            catch (FileNotFoundException)
            {
                
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            
        }



    }
}
