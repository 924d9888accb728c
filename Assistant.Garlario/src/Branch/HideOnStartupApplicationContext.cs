/*
 * Defines an application context that keeps a reference to the form passed to its constructor;
 * this class itself never shows or reads that form.
 */
using System.Windows.Forms;

namespace Assistant.Garlario.Branch
{
    class HideOnStartupApplicationContext : System.Windows.Forms.ApplicationContext
    {
        private Form mainFormInternal;

        /// <summary>
        /// 使程序以托盘方式启动而不显示主界面
        /// </summary>
        /// <param name="mainForm"></param>
        public HideOnStartupApplicationContext(Form mainForm)
        {
            // 对主界面用于启动程序的引用
            this.mainFormInternal = mainForm;
        }

    }
}
