/*
 * Shows table QR-code labels on screen and prints them page by page. Load fills the table-type
 * filter, reads the column count, spacing and preview flag from the ini file, loads all tables
 * once and calls LoadImage, which places one UC_BarCode per filtered table on the scrolling panel.
 * Changing the filter, columns or spacing saves those values and rebuilds that layout. Printing
 * goes through printDocument1: btnPrint_Click takes the paper size from the print dialog and then
 * previews or prints. MyPrintDocument_PrintPage draws each page from the same filtered list and
 * keeps its place across calls in _CurrentPage and _LastIndex, which BeginPrint resets.
 */
using Assistant.Kernel;
using Assistant.ScanOrderHelper.BLL;
using Assistant.ScanOrderHelper.Common;
using Assistant.ScanOrderHelper.Forms;
using Assistant.ScanOrderHelper.Models;
using Assistant.Win;
using Assistant.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Assistant.ScanOrderHelper.Forms
{
    public class FrmPrintQRCode : FrmBase
    {
        /// <summary>
        /// Supplies both the table types for the filter combo and the full table list.
        /// </summary>
        private UTmpOrderdishQuService tabletypeService = new UTmpOrderdishQuService();
        /// <summary>
        /// Folder searched for table images, which are matched by table number plus ".jpg".
        /// </summary>
        private string _InitQRCodePath = Application.StartupPath + "\\qrcode";
        private PrintDocument fPrintDocument = new PrintDocument();
        /// <summary>
        /// Ini file holding the "scan" section values Cols, Splits, IsPrintPreview and Printer.
        /// </summary>
        private string _InitParaPath = Application.StartupPath + "\\clientcfg.ini";
        /// <summary>
        /// Filled once in Load. Filter changes re-filter this list and do not query the service
        /// again.
        /// </summary>
        private List<DiningTableModel> _AllTables = new List<DiningTableModel>();
        /// <summary>
        /// Load fills the two page-size fields from the preview panel. btnPrint_Click replaces them
        /// with the chosen paper size, and PrintPage reads only _ReallyHeight.
        /// </summary>
        private int _ReallyWidth = 0;
        private int _ReallyHeight = 0;
        private double _ImageWidth = 270;
        /// <summary>
        /// Row height that LoadImage uses to estimate the total layout height.
        /// </summary>
        private double _ImageHeight = 300;
        private double _decZZBL = 3.5;
        private double _decYCBL = 0.254;
        private int _PageCount = 1;
        private bool _isLoad = false;

        /// <summary>
        /// Chooses between the preview dialog and direct printing. It mirrors the checkbox and the
        /// ini value.
        /// </summary>
        private bool _IsPrintPreview = false;
        private IContainer components;

        private Panel panel1;

        private Panel panel2;

        private ComboBox cmbTableType;

        private Label label2;

        private Label label3;

        private NumericUpDown numColumn;

        private ButtonForPos btnPrint;

        private ButtonForPos btnClose;

        private ButtonForPos btnOpenPic;

        private PrintDocument printDocument1;

        private Panel pnlPrint;

        private NumericUpDown numSplit;

        private Label label4;

        private ComboBox cmbPrinter;

        private Label label1;

        private PrintPreviewDialog printPreviewDialog1;

        private CheckBox chkPreviewPrint;

        /// <summary>
        /// Tables that pass the type filter. The screen layout and printing both walk this list in
        /// the same order.
        /// </summary>
        private List<DiningTableModel> _ListPrintTables = new List<DiningTableModel>();

        /// <summary>
        /// One-based number of the page PrintPage is drawing. It rises by one each time a page
        /// fills.
        /// </summary>
        private int _CurrentPage = 1;
        /// <summary>
        /// PrintPage overwrites this with the number of labels per page on every call.
        /// </summary>
        private int _CurrentTableIndex = 0;
        /// <summary>
        /// Count of tables already printed. The next PrintPage call resumes there, and reaching the
        /// list's Count ends the job.
        /// </summary>
        private int _LastIndex = 0;

        public FrmPrintQRCode()
        {
            this.InitializeComponent();
            this.printDocument1.PrintPage += new PrintPageEventHandler(MyPrintDocument_PrintPage);
            // BeginPrint fires at the start of every print run, including a run started from the
            // preview window.
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(printDocument1_BeginPrint);
            this.FormClosed += FrmPrintQRCode_FormClosed;
        }

        private void FrmPrintQRCode_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the page handler and releases the document when the form closes.
            printDocument1.PrintPage -= MyPrintDocument_PrintPage;
            printDocument1.PrinterSettings.PrinterName = null;
            printDocument1.Dispose();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Printing from the preview window runs the document again. Resetting the counters
            // here makes every run start from the first table.
            _CurrentTableIndex = 0;
            _CurrentPage = 1;
            _LastIndex = 0;
        }

        private void FrmPrintQRCode_Load(object sender, EventArgs e)
        {
            // The combo's DataSource and the numeric Values raise change handlers while loading.
            // This flag keeps those handlers from rewriting the ini file or re-laying out.
            _isLoad = true;
            // Table types from the service. The synthetic entry is added in front of them.
            var allTables = tabletypeService.GetAllTableType();
            // Typeno "9999" is the synthetic "all types" entry; the filters test for it before
            // comparing Typeno.
            allTables.Insert(0, new TableTypeModel { Typeno = "9999", Typename = "全部" });

            this.cmbTableType.DataSource = allTables;
            this.cmbTableType.ValueMember = "Typeno";
            this.cmbTableType.DisplayMember = "Typename";

            // Falls back to "3" when the key is missing from the ini file.
            string col = Assistant.Kernel.IniFileHelper.GetLocalSysParam("scan", "Cols", "3", _InitParaPath);
            // int.Parse throws on a non-numeric ini value. Setting Value outside 1–10 for columns
            // or 1–30 for spacing throws ArgumentOutOfRangeException.
            numColumn.Value = int.Parse(col);
            string split = Assistant.Kernel.IniFileHelper.GetLocalSysParam("scan", "Splits", "5", _InitParaPath);
            numSplit.Value = int.Parse(split);
            string preview= Assistant.Kernel.IniFileHelper.GetLocalSysParam("scan", "IsPrintPreview", "false", _InitParaPath);
            // The comparison ignores case, so the "True" written by chkPreviewPrint_CheckedChanged
            // reads back as true.
            if(preview.ToLower()=="true")
            {
                _IsPrintPreview = true;
            }
            chkPreviewPrint.Checked = _IsPrintPreview;
            PrintDialog printDialog = new PrintDialog();
            PaperSize ps = printDialog.PrinterSettings.DefaultPageSettings.PaperSize;
            // Until a print dialog supplies a paper size, the page-size fields come from this
            // panel.
            this.pnlPrint.Size = this.panel2.Size;
            _ReallyHeight = this.pnlPrint.Size.Width;
            _ReallyWidth = this.pnlPrint.Size.Height;

            _AllTables = tabletypeService.GetTables();

            // Right after binding, the first entry, "9999", is selected, so the first layout shows
            // every table.
            _ListPrintTables = _AllTables.FindAll(x => ((cmbTableType.SelectedValue.ToString() == "9999" || x.Typeno == cmbTableType.SelectedValue.ToString())));
            LoadImage();
            _isLoad = false;
        }

        /// <summary>
        /// Rebuilds the on-screen layout. It drops the previous controls and adds a fresh
        /// UC_BarCode for each filtered table, reading the column and spacing controls each time.
        /// </summary>
        public void LoadImage()
        {
            this.pnlPrint.Controls.Clear();
            int col = (int)this.numColumn.Value;
            int split = (int)this.numSplit.Value;
            //总高度
            double allHeight = _ImageHeight * (_ListPrintTables.Count / col);
            // Throws DirectoryNotFoundException if the qrcode folder does not exist.
            string[] files = Directory.GetFiles(_InitQRCodePath);
            //纸张总页
            _PageCount = (int)(allHeight / this.pnlPrint.Height);

            int _ImageY = 10;
            int _ImageX = 20;
            int total = 0;
            int page = 0;
            foreach (var item in _ListPrintTables)
            {
                UC_BarCode ucBar = new UC_BarCode();
                ucBar.TableName = item.Tablename;
                // Any path ending in Tableno + ".jpg" matches, so for table 1 a file named 11.jpg
                // also qualifies. The first match in GetFiles order is used.
                var file = files.Where(x => x.EndsWith(item.Tableno + ".jpg")).FirstOrDefault();
                // With no matching file, the control keeps its own default image.
                if (file != null)
                {
                    // The image is read from bytes into a memory stream, and the stream stays
                    // referenced by the resulting Image.
                    MemoryStream ms = CommFunc.ByteToStream(CommFunc.SetImageToByteArray(file));
                    ucBar.Image = Image.FromStream(ms);
                }

                // Fill the row left to right. When it holds col labels, wrap to a new row 10
                // pixels below and place the current label there, so no label is skipped.
                if (page < col)
                {
                    ucBar.Location = new Point(_ImageX, _ImageY);
                    // Each spacing unit adds 4 pixels: spacing 5 gives a 20-pixel gap.
                    _ImageX = _ImageX + split * 4 + ucBar.Width;
                    page = page + 1;
                }
                else
                {
                    total = total + 1;
                    page = 0;
                    // Rows advance by the control's own height plus 10, not by _ImageHeight.
                    _ImageY = _ImageY + ucBar.Height + 10;
                    _ImageX = 20;
                    ucBar.Location = new Point(_ImageX, _ImageY);
                    _ImageX = _ImageX + split * 4 + ucBar.Width;
                    page = page + 1;
                }
                pnlPrint.Controls.Add(ucBar);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Clearing the counters here prepares a direct print. BeginPrint repeats this for runs
            // started from the preview.
            _CurrentTableIndex = 0;
            _CurrentPage = 1;
            _LastIndex = 0;
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = this.printDocument1;
            printDialog.AllowSomePages = true;
            printDialog.AllowPrintToFile = false;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Copying the dialog's page settings lets PrintPage work from the paper that was
                // just chosen.
                this.printDocument1.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;

                // PaperSize is measured in hundredths of an inch.
                _ReallyHeight = this.printDocument1.DefaultPageSettings.PaperSize.Height;
                _ReallyWidth = this.printDocument1.DefaultPageSettings.PaperSize.Width;
                if (_IsPrintPreview)
                {
                    // The preview dialog renders the document itself, so PrintPage runs once here
                    // and again if the user prints from the preview.
                    printPreviewDialog1.Document = printDocument1;
                    printPreviewDialog1.ShowDialog();
                    return;
                }
                else
                {
                    printDialog.Document.Print();
                }
            }
        }

        /// <summary>
        /// Draws one page per call, resuming after the tables already printed, and tells the print
        /// system whether another page follows.
        /// </summary>
        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int col = (int)this.numColumn.Value;
            int split = (int)this.numSplit.Value;
            // Local position counters restart at (20, 10) on every call, so each page starts its
            // layout at the top left.
            int pages = _ListPrintTables.Count / col;
            // The folder is listed again for each page, so images added since the screen layout
            // are picked up.
            DirectoryInfo dirInfo = new DirectoryInfo(_InitQRCodePath);
            FileSystemInfo[] fileInfo = dirInfo.GetFileSystemInfos();

            int _ImageY = 10;
            int _ImageX = 20;
            int total = 0;
            int page = 0;
            int _PageIndex = 0;

            // A single control instance supplies the title text and the image and label sizes for
            // every table; only its name and image change per table.
            UC_BarCode ucBar = new UC_BarCode();
            Image defaultImage = ucBar.Image;
            string title = ucBar.lbTitle.Text.Trim();
            string tabletext = ucBar.lbTableName.Text.Trim();

            // Labels per page: the column count times the rows that fit in the paper height. With
            // 3 columns, a 1169-high page and a 300-high label, 3 * (1169 / 310) = 9 in integer
            // arithmetic.
            _CurrentTableIndex = col * Math.Max(1, _ReallyHeight / (ucBar.Height + 10));

            SizeF titleSize;
            SizeF tableSize;
            foreach (var item in _ListPrintTables)
            {
                // Once this page's quota is reached, move to the next page and record where the
                // next PrintPage call resumes. Stopping here is what splits the list across pages.
                if (_CurrentTableIndex * _CurrentPage <= total)
                {
                    _CurrentPage++;
                    _LastIndex = total;
                    break;
                }
                else
                {
                    // Skip the tables already drawn on earlier pages.
                    if (_LastIndex > total)
                    {
                        total = total + 1;
                        continue;
                    }
                    // Reaching the last table sets _LastIndex so HasMorePages turns false below.
                    if (total == _ListPrintTables.Count - 1)
                    {
                        _LastIndex = _ListPrintTables.Count;
                    }
                    ucBar.TableName = item.Tablename;
                    tabletext = item.Tablename;
                    titleSize = e.Graphics.MeasureString(title, new Font(new FontFamily("微软雅黑"), 11));
                    tableSize = e.Graphics.MeasureString(tabletext, new Font(new FontFamily("微软雅黑"), 11));
                    // Unlike LoadImage, this needs the exact file name, so 11.jpg is never used
                    // for table 1.
                    var file = fileInfo.Where(x => x.Name == item.Tableno + ".jpg").FirstOrDefault();
                    if (file != null)
                    {
                        MemoryStream ms = CommFunc.ByteToStream(CommFunc.SetImageToByteArray(file.FullName));
                        ucBar.Image = Image.FromStream(ms);
                    }
                    else
                    {
                        // The one control is reused for every table. Restoring its default keeps
                        // the previous table's picture from carrying over.
                        ucBar.Image = defaultImage;
                    }

                    if (page < col)
                    {
                        // Centres the text over the picture: x + picture width / 2 - text width /
                        // 2.
                        e.Graphics.DrawString(title, new Font(new FontFamily("微软雅黑"), 11), Brushes.Black, _ImageX + ucBar.picBox.Width / 2 - titleSize.Width / 2, _ImageY);
                        // The picture is drawn below the title at the size of the control's
                        // picture box. A null image leaves only the text.
                        if (ucBar.Image != null) e.Graphics.DrawImage(ucBar.Image, _ImageX, _ImageY + ucBar.lbTitle.Height, ucBar.picBox.Width, ucBar.picBox.Height);
                        // The table name is drawn under the picture and centred the same way as
                        // the title.
                        e.Graphics.DrawString(tabletext, new Font(new FontFamily("微软雅黑"), 11), Brushes.Black, _ImageX + ucBar.picBox.Width / 2 - tableSize.Width / 2, _ImageY + ucBar.lbTitle.Height + ucBar.picBox.Height);
                        _ImageX = _ImageX + split * 4 + ucBar.Width;
                        page = page + 1;
                    }
                    else
                    {
                        _PageIndex = _PageIndex + 1;
                        page = 0;
                        // The step matches the row height used in the per-page count, so the rows
                        // of one page fit that count.
                        _ImageY = _ImageY + ucBar.Height + 10;
                        _ImageX = 20;
                        e.Graphics.DrawString(title, new Font(new FontFamily("微软雅黑"), 11), Brushes.Black, _ImageX + ucBar.picBox.Width / 2 - titleSize.Width / 2, _ImageY);
                        if (ucBar.Image != null) e.Graphics.DrawImage(ucBar.Image, _ImageX, _ImageY + ucBar.lbTitle.Height, ucBar.picBox.Width, ucBar.picBox.Height);
                        e.Graphics.DrawString(tabletext, new Font(new FontFamily("微软雅黑"), 11), Brushes.Black, _ImageX + ucBar.picBox.Width / 2 - tableSize.Width / 2, _ImageY + ucBar.lbTitle.Height + ucBar.picBox.Height);
                        _ImageX = _ImageX + split * 4 + ucBar.Width;
                        page = page + 1;
                    }
                    total = total + 1;
                }
            }
            // PrintPage runs again for as long as HasMorePages is true, so _LastIndex must reach
            // Count for printing to end.
            if (_LastIndex >= _ListPrintTables.Count)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOpenPic_Click(object sender, EventArgs e)
        {
            // Hands the folder path to the shell, which opens it in the file manager.
            System.Diagnostics.Process.Start(_InitQRCodePath);
        }

        /// <summary>
        /// Also wired to both NumericUpDown ValueChanged events. Any filter, column or spacing
        /// change saves the settings and rebuilds the on-screen layout.
        /// </summary>
        private void cmbTableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoad)
            {
                return;
            }
            // All three values are written each time, whichever control raised the event.
            IniFileHelper.SetLocalSysParam("scan", "Printer", cmbPrinter.SelectedText.ToString(), _InitParaPath);
            IniFileHelper.SetLocalSysParam("scan", "Cols", this.numColumn.Value.ToString(), _InitParaPath);
            IniFileHelper.SetLocalSysParam("scan", "Splits", this.numSplit.Value.ToString(), _InitParaPath);
            // "9999" keeps every table. Any other value keeps only tables with that Typeno.
            _ListPrintTables = _AllTables.FindAll(x => ((cmbTableType.SelectedValue.ToString() == "9999" || x.Typeno == cmbTableType.SelectedValue.ToString())));
            LoadImage();
        }

        /// <summary>
        /// Esc closes the form from anywhere on it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void chkPreviewPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoad)
            {
                return;
            }

            // bool.ToString writes "True" or "False". Load lowercases the value before comparing.
            Assistant.Kernel.IniFileHelper.SetLocalSysParam("scan", "IsPrintPreview", chkPreviewPrint.Checked.ToString(), _InitParaPath);
            _IsPrintPreview = chkPreviewPrint.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so the null check skips it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both NumericUpDown Values are set before their ValueChanged handlers
        /// are attached, so building the form does not save settings or lay out labels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintQRCode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.numSplit = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.btnClose = new Assistant.Win.Controls.ButtonForPos();
            this.btnOpenPic = new Assistant.Win.Controls.ButtonForPos();
            this.btnPrint = new Assistant.Win.Controls.ButtonForPos();
            this.numColumn = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTableType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlPrint = new System.Windows.Forms.Panel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.chkPreviewPrint = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumn)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkPreviewPrint);
            this.panel1.Controls.Add(this.numSplit);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnOpenPic);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.numColumn);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbTableType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbPrinter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 57);
            this.panel1.TabIndex = 0;
            // 
            // numSplit
            // 
            this.numSplit.Location = new System.Drawing.Point(350, 18);
            this.numSplit.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numSplit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSplit.Name = "numSplit";
            this.numSplit.Size = new System.Drawing.Size(34, 21);
            this.numSplit.TabIndex = 10;
            this.numSplit.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numSplit.ValueChanged += new System.EventHandler(this.cmbTableType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(285, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "间隔(mm)：";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnClose.ImageBak = null;
            this.btnClose.ImageOpen = null;
            this.btnClose.ImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.ImageTextSpacing = 0;
            this.btnClose.IsBorderShow = false;
            this.btnClose.IsBorderSplit = false;
            this.btnClose.IsDirection = false;
            this.btnClose.IsDrawBorder = true;
            this.btnClose.IsGrass = false;
            this.btnClose.IsLocked = false;
            this.btnClose.IsShowNum = false;
            this.btnClose.IsShowPrint = false;
            this.btnClose.IsShowStr = false;
            this.btnClose.IsSumTable = false;
            this.btnClose.Location = new System.Drawing.Point(641, 8);
            this.btnClose.MyFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnClose.MyForeColor = System.Drawing.Color.Empty;
            this.btnClose.MyText = "退出";
            this.btnClose.MyUpTextPos = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.NumValue = null;
            this.btnClose.Selected = false;
            this.btnClose.Size = new System.Drawing.Size(73, 34);
            this.btnClose.SplitColor = System.Drawing.Color.Empty;
            this.btnClose.StrValue = null;
            this.btnClose.TabIndex = 8;
            this.btnClose.TableText = null;
            this.btnClose.TabStop = false;
            this.btnClose.Tag1 = null;
            this.btnClose.UpFont = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpenPic
            // 
            this.btnOpenPic.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenPic.DownFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnOpenPic.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnOpenPic.ImageBak = null;
            this.btnOpenPic.ImageOpen = null;
            this.btnOpenPic.ImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenPic.ImageTextSpacing = 0;
            this.btnOpenPic.IsBorderShow = false;
            this.btnOpenPic.IsBorderSplit = false;
            this.btnOpenPic.IsDirection = false;
            this.btnOpenPic.IsDrawBorder = true;
            this.btnOpenPic.IsGrass = false;
            this.btnOpenPic.IsLocked = false;
            this.btnOpenPic.IsShowNum = false;
            this.btnOpenPic.IsShowPrint = false;
            this.btnOpenPic.IsShowStr = false;
            this.btnOpenPic.IsSumTable = false;
            this.btnOpenPic.Location = new System.Drawing.Point(564, 8);
            this.btnOpenPic.MyFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnOpenPic.MyForeColor = System.Drawing.Color.Empty;
            this.btnOpenPic.MyText = "图片目录";
            this.btnOpenPic.MyUpTextPos = false;
            this.btnOpenPic.Name = "btnOpenPic";
            this.btnOpenPic.NumValue = null;
            this.btnOpenPic.Selected = false;
            this.btnOpenPic.Size = new System.Drawing.Size(73, 34);
            this.btnOpenPic.SplitColor = System.Drawing.Color.Empty;
            this.btnOpenPic.StrValue = null;
            this.btnOpenPic.TabIndex = 7;
            this.btnOpenPic.TableText = null;
            this.btnOpenPic.TabStop = false;
            this.btnOpenPic.Tag1 = null;
            this.btnOpenPic.UpFont = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnOpenPic.Click += new System.EventHandler(this.btnOpenPic_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DownFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnPrint.ImageBak = null;
            this.btnPrint.ImageOpen = null;
            this.btnPrint.ImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.ImageTextSpacing = 0;
            this.btnPrint.IsBorderShow = false;
            this.btnPrint.IsBorderSplit = false;
            this.btnPrint.IsDirection = false;
            this.btnPrint.IsDrawBorder = true;
            this.btnPrint.IsGrass = false;
            this.btnPrint.IsLocked = false;
            this.btnPrint.IsShowNum = false;
            this.btnPrint.IsShowPrint = false;
            this.btnPrint.IsShowStr = false;
            this.btnPrint.IsSumTable = false;
            this.btnPrint.Location = new System.Drawing.Point(486, 8);
            this.btnPrint.MyFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPrint.MyForeColor = System.Drawing.Color.Empty;
            this.btnPrint.MyText = "打印";
            this.btnPrint.MyUpTextPos = false;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NumValue = null;
            this.btnPrint.Selected = false;
            this.btnPrint.Size = new System.Drawing.Size(73, 34);
            this.btnPrint.SplitColor = System.Drawing.Color.Empty;
            this.btnPrint.StrValue = null;
            this.btnPrint.TabIndex = 6;
            this.btnPrint.TableText = null;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag1 = null;
            this.btnPrint.UpFont = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // numColumn
            // 
            this.numColumn.Location = new System.Drawing.Point(239, 18);
            this.numColumn.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numColumn.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumn.Name = "numColumn";
            this.numColumn.Size = new System.Drawing.Size(34, 21);
            this.numColumn.TabIndex = 5;
            this.numColumn.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numColumn.ValueChanged += new System.EventHandler(this.cmbTableType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "列数：";
            // 
            // cmbTableType
            // 
            this.cmbTableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableType.FormattingEnabled = true;
            this.cmbTableType.Location = new System.Drawing.Point(69, 18);
            this.cmbTableType.Name = "cmbTableType";
            this.cmbTableType.Size = new System.Drawing.Size(121, 20);
            this.cmbTableType.TabIndex = 3;
            this.cmbTableType.SelectedIndexChanged += new System.EventHandler(this.cmbTableType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "桌类：";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(940, 22);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(121, 20);
            this.cmbPrinter.TabIndex = 1;
            this.cmbPrinter.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(894, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印机：";
            this.label1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlPrint);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 57);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 711);
            this.panel2.TabIndex = 1;
            // 
            // pnlPrint
            // 
            this.pnlPrint.AutoScroll = true;
            this.pnlPrint.BackColor = System.Drawing.Color.White;
            this.pnlPrint.Location = new System.Drawing.Point(0, 0);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new System.Drawing.Size(623, 450);
            this.pnlPrint.TabIndex = 0;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // chkPreviewPrint
            // 
            this.chkPreviewPrint.AutoSize = true;
            this.chkPreviewPrint.Location = new System.Drawing.Point(408, 22);
            this.chkPreviewPrint.Name = "chkPreviewPrint";
            this.chkPreviewPrint.Size = new System.Drawing.Size(72, 16);
            this.chkPreviewPrint.TabIndex = 11;
            this.chkPreviewPrint.Text = "打印预览";
            this.chkPreviewPrint.UseVisualStyleBackColor = true;
            this.chkPreviewPrint.CheckedChanged += new System.EventHandler(this.chkPreviewPrint_CheckedChanged);
            // 
            // FrmPrintQRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintQRCode";
            this.Text = "打印";
            this.Load += new System.EventHandler(this.FrmPrintQRCode_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumn)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
