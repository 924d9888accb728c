/*
 * Setup form that lists the types in the UnionPay assembly whose direct base is named BankBase. It
 * stores the chosen type's full name in the registry, where Bankexpend.Init reads it to create the
 * bank. Reload, which is also wired to form load and form click, rebuilds the list and preselects
 * the type already saved. Save creates the registry key when it is missing and then writes the
 * name. A further button opens the payment library's own configuration.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;

namespace UnionPay
{
    public partial class FrmSetup : Form
    {
        private static void Main()
        {
            FrmSetup fs = new FrmSetup();
            fs.ShowDialog();
        }

        public FrmSetup()
        {
            InitializeComponent();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            cbxBankType.Items.Clear();


            try
            {
                //读入所有银联接口
                Assembly assem = Assembly.Load("UnionPay");
                Type[] types = assem.GetTypes();
                foreach (Type type in types)
                {
                    if (type.BaseType == null)
                    {
                        continue;
                    }

                    // Only direct subclasses match, and only by simple name, so a type deriving
                    // from a subclass is not listed. Each match is instantiated, so its
                    // parameterless constructor runs.
                    if (type.BaseType.Name == "BankBase")
                    {
                        Type ti = System.Type.GetType(type.FullName);
                        BankBase bank = (BankBase)Activator.CreateInstance(ti);
                        cbxBankType.Items.Add(bank);
                    }


                }
                cbxBankType.ItemHeight = 16;


                //读取注册表
                RegistryKey key = Registry.LocalMachine.OpenSubKey(Config.RegKeyPath);
                if (key == null)
                {
                    return;
                }

                // Compared with Type.ToString, the same full name btnSave_Click writes; when
                // nothing matches, no item is selected.
                string bankType = key.GetValue(Config.RegKeyBankType).ToString();
                if (bankType != null)
                {
                    foreach (object o in cbxBankType.Items)
                    {
                        BankBase bank = (BankBase)o;
                        if (bank.GetType().ToString() == bankType)
                        {
                            cbxBankType.SelectedItem = bank;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化银联接口设置出错:"+ex.Message);
            }


        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                //注册表保存
                if (this.cbxBankType.SelectedItem == null)
                {
                    MessageBox.Show("请选择当前设置的银联接口类型！", "提示信息");
                    return;
                }

                BankBase bank = (BankBase)cbxBankType.SelectedItem;
                @Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Config.RegKeyPath, true);
                // Creates the key when it is absent, then reopens it writable so SetValue has a
                // key to write to.
                if (key == null)
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Config.RegKeyPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Config.RegKeyPath, true);
                // Only the bank type is saved; the terminal and merchant numbers that Init reads
                // are not written here.
                key.SetValue(Config.RegKeyBankType, bank.GetType().ToString());
                MessageBox.Show("保存成功");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SolvaLin.Command.PaymentMethod kzp = new SolvaLin.Command.PaymentMethod();
            kzp.ChangeConfig();
        }
    }

}
