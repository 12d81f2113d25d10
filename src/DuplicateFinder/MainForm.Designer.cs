namespace DuplicateFinder
{
    public partial class MainForm : global::Forms.FormBase
    {
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            if (AppSupport.StringTable.IsDisabled(396))
            {
            }
            else
            {
                this.components = new global::System.ComponentModel.Container();
                global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DuplicateFinder.MainForm));
                this.Panel1 = new global::System.Windows.Forms.Panel();
                this.TabControl1 = new global::System.Windows.Forms.TabControl();
                this.TabPage1 = new global::System.Windows.Forms.TabPage();
                this.TableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
                this.CtlList1 = new global::ListControls.FileListControl();
                this.pnlStart = new global::System.Windows.Forms.Panel();
                this.lblDrag = new global::System.Windows.Forms.Label();
                this.btnStart = new global::System.Windows.Forms.Button();
                this.lblStatus2 = new global::System.Windows.Forms.Label();
                this.lblTime = new global::System.Windows.Forms.Label();
                this.lblStatus1 = new global::System.Windows.Forms.Label();
                this.btnCancel = new global::System.Windows.Forms.Button();
                this.Label2 = new global::System.Windows.Forms.Label();
                this.Label1 = new global::System.Windows.Forms.Label();
                this.TabPage2 = new global::System.Windows.Forms.TabPage();
                this.SplitContainer1 = new global::System.Windows.Forms.SplitContainer();
                this.Grid1 = new global::GridControls.ResultsGridControl();
                this.Preview1 = new global::PreviewControls.PreviewControl();
                this.FirstTableLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.lblFilter = new global::System.Windows.Forms.Label();
                this.cmbFilter = new global::ComboControls.FilterComboBox();
                this.lblSel = new global::System.Windows.Forms.Label();
                this.TableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
                this.tsAction = new global::System.Windows.Forms.ToolStrip();
                this.mAutoMark = new global::System.Windows.Forms.ToolStripDropDownButton();
                this.mClearMark = new global::System.Windows.Forms.ToolStripButton();
                this.ToolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mDelete = new global::System.Windows.Forms.ToolStripButton();
                this.mMove = new global::System.Windows.Forms.ToolStripButton();
                this.mCopy = new global::System.Windows.Forms.ToolStripButton();
                this.ToolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mExport = new global::System.Windows.Forms.ToolStripDropDownButton();
                this.SecondTableLayout = new global::System.Windows.Forms.TableLayoutPanel();
                this.lblResult1 = new global::System.Windows.Forms.Label();
                this.imgFind = new global::System.Windows.Forms.PictureBox();
                this.lblResult2 = new global::System.Windows.Forms.Label();
                this.tMenu = new global::System.Windows.Forms.MenuStrip();
                this.mFile = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mnuSave = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mnuLoad = new global::System.Windows.Forms.ToolStripMenuItem();
                this.FileMenuSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mnuExport = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ExportCloseSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mnuClose = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mAction = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSettings = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mLanguage = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mEditLang = new global::System.Windows.Forms.ToolStripMenuItem();
                this.TextSizeSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mTextSize = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSmall = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMedium = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mLarge = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mFileSizeFormat = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mnuAuto = new global::System.Windows.Forms.ToolStripMenuItem();
                this.FileSizeSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.GigabytesMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
                this.MegabytesMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
                this.KilobytesMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mnuBytes = new global::System.Windows.Forms.ToolStripMenuItem();
                this.PreviewSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mPreview = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mBeep = new global::System.Windows.Forms.ToolStripMenuItem();
                this.AlwaysTopSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mScanHidden = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mScanSysFiles = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ScanOptionsSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mAlwaysTop = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mTools = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mHash = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ToolsSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mFindEmpty = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mHelp = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mActivate = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mLicenseFile = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mTransferLicense = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSepActivate = new global::System.Windows.Forms.ToolStripSeparator();
                this.mOnlineHelp = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mCheckUpdate = new global::System.Windows.Forms.ToolStripMenuItem();
                this.AboutSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mAbout = new global::System.Windows.Forms.ToolStripMenuItem();
                this.btnRegister = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ctxMark = new global::System.Windows.Forms.ContextMenuStrip(this.components);
                this.mNone = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mInvert = new global::System.Windows.Forms.ToolStripMenuItem();
                this.Separator1 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mMarkAllDupes = new global::System.Windows.Forms.ToolStripMenuItem();
                this.Separator2 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mSelByFileName = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSelByLocation = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSelLocation = new global::System.Windows.Forms.ToolStripMenuItem();
                this.LocationSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mPathMark3 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mPathMark4 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.LocationSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mPathMark1 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mPathMark2 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.Separator3 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mSelByDate = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSelBySize = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mSelByMusic = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMark1 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMark2 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ctxAction = new global::System.Windows.Forms.ContextMenuStrip(this.components);
                this.mMark = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMarkSel1 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMarkSel2 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMarkSel3 = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mUnMark = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMarkSel = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mUnMarkSel = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mASep1 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mCopyFiles = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mMoveFiles = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mRename = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mASep2 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mDeleteFiles = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mDeleteEntries = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ProtectSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mProtect = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mUnprotect = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mProtectSel = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mUnprotectSel = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mASep3 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mOpenFile = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mOpenFolder = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mASep4 = new global::System.Windows.Forms.ToolStripSeparator();
                this.mCopyFilePath = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mCopyFolderPath = new global::System.Windows.Forms.ToolStripMenuItem();
                this.FilePropertiesSeparator = new global::System.Windows.Forms.ToolStripSeparator();
                this.mFileProperties = new global::System.Windows.Forms.ToolStripMenuItem();
                this.ctxExport = new global::System.Windows.Forms.ContextMenuStrip(this.components);
                this.mExportCSV = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mExportXML = new global::System.Windows.Forms.ToolStripMenuItem();
                this.mExportHTML = new global::System.Windows.Forms.ToolStripMenuItem();
                this.chkUpdateTmr = new global::System.Windows.Forms.Timer(this.components);
                this.Panel1.SuspendLayout();
                this.TabControl1.SuspendLayout();
                this.TabPage1.SuspendLayout();
                this.TableLayoutPanel1.SuspendLayout();
                this.pnlStart.SuspendLayout();
                this.TabPage2.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
                this.SplitContainer1.Panel1.SuspendLayout();
                this.SplitContainer1.Panel2.SuspendLayout();
                this.SplitContainer1.SuspendLayout();
                this.FirstTableLayout.SuspendLayout();
                this.TableLayoutPanel2.SuspendLayout();
                this.tsAction.SuspendLayout();
                this.SecondTableLayout.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.imgFind)).BeginInit();
                this.tMenu.SuspendLayout();
                this.ctxMark.SuspendLayout();
                this.ctxAction.SuspendLayout();
                this.ctxExport.SuspendLayout();
                this.SuspendLayout();
                // 
                // Panel1
                // 
                this.Panel1.BackColor = global::System.Drawing.Color.FromArgb(251, 248, 251);
                this.Panel1.Controls.Add(this.TabControl1);
                this.Panel1.Controls.Add(this.tMenu);
                this.Panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.Panel1.Location = new global::System.Drawing.Point(3, 30);
                this.Panel1.Name = AppSupport.StringTable.GetString(280);
                this.Panel1.Size = new global::System.Drawing.Size(844, 517);
                this.Panel1.TabIndex = 2;
                // 
                // TabControl1
                // 
                this.TabControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
                this.TabControl1.Controls.Add(this.TabPage1);
                this.TabControl1.Controls.Add(this.TabPage2);
                this.TabControl1.Location = new global::System.Drawing.Point(4, 32);
                this.TabControl1.Name = AppSupport.StringTable.GetString(644);
                this.TabControl1.Padding = new global::System.Drawing.Point(50, 5);
                this.TabControl1.SelectedIndex = 0;
                this.TabControl1.Size = new global::System.Drawing.Size(836, 478);
                this.TabControl1.TabIndex = 3;
                // 
                // TabPage1
                // 
                this.TabPage1.Controls.Add(this.TableLayoutPanel1);
                this.TabPage1.Controls.Add(this.Label2);
                this.TabPage1.Controls.Add(this.Label1);
                this.TabPage1.Location = new global::System.Drawing.Point(4, 28);
                this.TabPage1.Name = AppSupport.StringTable.GetString(648);
                this.TabPage1.Padding = new global::System.Windows.Forms.Padding(3);
                this.TabPage1.Size = new global::System.Drawing.Size(828, 446);
                this.TabPage1.TabIndex = 0;
                this.TabPage1.Text = AppSupport.StringTable.GetString(2652);
                this.TabPage1.UseVisualStyleBackColor = true;
                // 
                // TableLayoutPanel1
                // 
                this.TableLayoutPanel1.ColumnCount = 1;
                this.TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
                this.TableLayoutPanel1.Controls.Add(this.CtlList1, 0, 0);
                this.TableLayoutPanel1.Controls.Add(this.pnlStart, 0, 1);
                this.TableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.TableLayoutPanel1.Location = new global::System.Drawing.Point(3, 3);
                this.TableLayoutPanel1.Name = AppSupport.StringTable.GetString(748);
                this.TableLayoutPanel1.RowCount = 2;
                this.TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
                this.TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
                this.TableLayoutPanel1.Size = new global::System.Drawing.Size(822, 440);
                this.TableLayoutPanel1.TabIndex = 20;
                // 
                // CtlList1
                // 
                this.CtlList1.BackColor = global::System.Drawing.Color.White;
                this.CtlList1.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.CtlList1.Location = new global::System.Drawing.Point(3, 3);
                this.CtlList1.Name = AppSupport.StringTable.GetString(2656);
                this.CtlList1.Size = new global::System.Drawing.Size(816, 358);
                this.CtlList1.TabIndex = 17;
                // 
                // pnlStart
                // 
                this.pnlStart.Controls.Add(this.lblDrag);
                this.pnlStart.Controls.Add(this.btnStart);
                this.pnlStart.Controls.Add(this.lblStatus2);
                this.pnlStart.Controls.Add(this.lblTime);
                this.pnlStart.Controls.Add(this.lblStatus1);
                this.pnlStart.Controls.Add(this.btnCancel);
                this.pnlStart.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.pnlStart.Location = new global::System.Drawing.Point(3, 367);
                this.pnlStart.Name = AppSupport.StringTable.GetString(2660);
                this.pnlStart.Size = new global::System.Drawing.Size(816, 70);
                this.pnlStart.TabIndex = 18;
                // 
                // lblDrag
                // 
                this.lblDrag.AutoSize = true;
                this.lblDrag.BackColor = global::System.Drawing.Color.White;
                this.lblDrag.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 12.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblDrag.ForeColor = global::System.Drawing.Color.SlateGray;
                this.lblDrag.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2664))));
                this.lblDrag.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
                this.lblDrag.Location = new global::System.Drawing.Point(8, 25);
                this.lblDrag.Name = AppSupport.StringTable.GetString(536);
                this.lblDrag.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 2);
                this.lblDrag.Size = new global::System.Drawing.Size(244, 23);
                this.lblDrag.TabIndex = 226;
                this.lblDrag.Text = AppSupport.StringTable.GetString(2668);
                // 
                // btnStart
                // 
                this.btnStart.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom;
                this.btnStart.BackColor = global::System.Drawing.Color.Lavender;
                this.btnStart.FlatAppearance.BorderColor = global::System.Drawing.Color.LightSteelBlue;
                this.btnStart.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
                this.btnStart.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(328), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnStart.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.btnStart.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2672))));
                this.btnStart.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
                this.btnStart.Location = new global::System.Drawing.Point(303, 19);
                this.btnStart.Name = AppSupport.StringTable.GetString(2676);
                this.btnStart.Size = new global::System.Drawing.Size(210, 35);
                this.btnStart.TabIndex = 224;
                this.btnStart.Text = AppSupport.StringTable.GetString(2680);
                this.btnStart.UseVisualStyleBackColor = false;
                // 
                // lblStatus2
                // 
                this.lblStatus2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right));
                this.lblStatus2.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblStatus2.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.lblStatus2.Location = new global::System.Drawing.Point(9, 41);
                this.lblStatus2.Name = AppSupport.StringTable.GetString(2684);
                this.lblStatus2.Size = new global::System.Drawing.Size(666, 17);
                this.lblStatus2.TabIndex = 222;
                this.lblStatus2.Text = AppSupport.StringTable.GetString(2688);
                this.lblStatus2.Visible = false;
                // 
                // lblTime
                // 
                this.lblTime.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
                this.lblTime.AutoSize = true;
                this.lblTime.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 9.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblTime.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.lblTime.Location = new global::System.Drawing.Point(681, 48);
                this.lblTime.Name = AppSupport.StringTable.GetString(2692);
                this.lblTime.Size = new global::System.Drawing.Size(49, 15);
                this.lblTime.TabIndex = 223;
                this.lblTime.Text = AppSupport.StringTable.GetString(2696);
                this.lblTime.Visible = false;
                // 
                // lblStatus1
                // 
                this.lblStatus1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right));
                this.lblStatus1.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblStatus1.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.lblStatus1.Location = new global::System.Drawing.Point(9, 13);
                this.lblStatus1.Name = AppSupport.StringTable.GetString(2700);
                this.lblStatus1.Size = new global::System.Drawing.Size(666, 17);
                this.lblStatus1.TabIndex = 221;
                this.lblStatus1.Text = AppSupport.StringTable.GetString(2704);
                this.lblStatus1.Visible = false;
                // 
                // btnCancel
                // 
                this.btnCancel.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
                this.btnCancel.BackColor = global::System.Drawing.Color.SteelBlue;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
                this.btnCancel.ForeColor = global::System.Drawing.Color.White;
                this.btnCancel.Location = new global::System.Drawing.Point(683, 10);
                this.btnCancel.Name = AppSupport.StringTable.GetString(1032);
                this.btnCancel.Size = new global::System.Drawing.Size(120, 28);
                this.btnCancel.TabIndex = 225;
                this.btnCancel.Text = AppSupport.StringTable.GetString(276);
                this.btnCancel.UseVisualStyleBackColor = false;
                this.btnCancel.Visible = false;
                // 
                // Label2
                // 
                this.Label2.AutoSize = true;
                this.Label2.Location = new global::System.Drawing.Point(638, 418);
                this.Label2.Name = AppSupport.StringTable.GetString(2708);
                this.Label2.Size = new global::System.Drawing.Size(41, 15);
                this.Label2.TabIndex = 19;
                this.Label2.Text = AppSupport.StringTable.GetString(2708);
                // 
                // Label1
                // 
                this.Label1.AutoSize = true;
                this.Label1.Location = new global::System.Drawing.Point(15, 418);
                this.Label1.Name = AppSupport.StringTable.GetString(332);
                this.Label1.Size = new global::System.Drawing.Size(41, 15);
                this.Label1.TabIndex = 18;
                this.Label1.Text = AppSupport.StringTable.GetString(332);
                // 
                // TabPage2
                // 
                this.TabPage2.Controls.Add(this.SplitContainer1);
                this.TabPage2.Controls.Add(this.FirstTableLayout);
                this.TabPage2.Controls.Add(this.TableLayoutPanel2);
                this.TabPage2.Location = new global::System.Drawing.Point(4, 28);
                this.TabPage2.Name = AppSupport.StringTable.GetString(676);
                this.TabPage2.Padding = new global::System.Windows.Forms.Padding(3);
                this.TabPage2.Size = new global::System.Drawing.Size(828, 446);
                this.TabPage2.TabIndex = 1;
                this.TabPage2.Text = AppSupport.StringTable.GetString(2712);
                this.TabPage2.UseVisualStyleBackColor = true;
                // 
                // SplitContainer1
                // 
                this.SplitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.SplitContainer1.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel2;
                this.SplitContainer1.Location = new global::System.Drawing.Point(3, 63);
                this.SplitContainer1.Name = AppSupport.StringTable.GetString(2716);
                // 
                // SplitContainer1.Panel1
                // 
                this.SplitContainer1.Panel1.Controls.Add(this.Grid1);
                // 
                // SplitContainer1.Panel2
                // 
                this.SplitContainer1.Panel2.BackColor = global::System.Drawing.Color.FromArgb(251, 248, 251);
                this.SplitContainer1.Panel2.Controls.Add(this.Preview1);
                this.SplitContainer1.Size = new global::System.Drawing.Size(822, 345);
                this.SplitContainer1.SplitterDistance = 603;
                this.SplitContainer1.TabIndex = 0;
                // 
                // Grid1
                // 
                this.Grid1.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
                this.Grid1.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.Grid1.Location = new global::System.Drawing.Point(0, 0);
                this.Grid1.Name = AppSupport.StringTable.GetString(1472);
                this.Grid1.Padding = new global::System.Windows.Forms.Padding(1);
                this.Grid1.Size = new global::System.Drawing.Size(603, 345);
                this.Grid1.TabIndex = 0;
                // 
                // Preview1
                // 
                this.Preview1.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
                this.Preview1.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.Preview1.Location = new global::System.Drawing.Point(0, 0);
                this.Preview1.Name = AppSupport.StringTable.GetString(2720);
                this.Preview1.Padding = new global::System.Windows.Forms.Padding(1);
                this.Preview1.Size = new global::System.Drawing.Size(215, 345);
                this.Preview1.TabIndex = 0;
                // 
                // FirstTableLayout
                // 
                this.FirstTableLayout.ColumnCount = 3;
                this.FirstTableLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
                this.FirstTableLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
                this.FirstTableLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 140.0F));
                this.FirstTableLayout.Controls.Add(this.lblFilter, 1, 0);
                this.FirstTableLayout.Controls.Add(this.cmbFilter, 2, 0);
                this.FirstTableLayout.Controls.Add(this.lblSel, 0, 0);
                this.FirstTableLayout.Dock = global::System.Windows.Forms.DockStyle.Bottom;
                this.FirstTableLayout.Location = new global::System.Drawing.Point(3, 408);
                this.FirstTableLayout.Margin = new global::System.Windows.Forms.Padding(0);
                this.FirstTableLayout.Name = AppSupport.StringTable.GetString(2724);
                this.FirstTableLayout.RowCount = 1;
                this.FirstTableLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
                this.FirstTableLayout.Size = new global::System.Drawing.Size(822, 35);
                this.FirstTableLayout.TabIndex = 45;
                // 
                // lblFilter
                // 
                this.lblFilter.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
                this.lblFilter.AutoSize = true;
                this.lblFilter.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(328), 9.0F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblFilter.Location = new global::System.Drawing.Point(640, 10);
                this.lblFilter.Name = AppSupport.StringTable.GetString(2728);
                this.lblFilter.Size = new global::System.Drawing.Size(39, 15);
                this.lblFilter.TabIndex = 31;
                this.lblFilter.Text = AppSupport.StringTable.GetString(2732);
                // 
                // cmbFilter
                // 
                this.cmbFilter.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
                this.cmbFilter.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.cmbFilter.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbFilter.FormattingEnabled = true;
                this.cmbFilter.Items.AddRange(new object[] {
            AppSupport.StringTable.GetString(2736),
            AppSupport.StringTable.GetString(2740),
            AppSupport.StringTable.GetString(2744),
            AppSupport.StringTable.GetString(392),
            AppSupport.StringTable.GetString(2748),
            AppSupport.StringTable.GetString(1716),
            AppSupport.StringTable.GetString(2752),
            AppSupport.StringTable.GetString(2756),
            AppSupport.StringTable.GetString(2760)});
                this.cmbFilter.Location = new global::System.Drawing.Point(685, 8);
                this.cmbFilter.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 3);
                this.cmbFilter.Name = AppSupport.StringTable.GetString(2764);
                this.cmbFilter.Size = new global::System.Drawing.Size(134, 24);
                this.cmbFilter.TabIndex = 30;
                // 
                // lblSel
                // 
                this.lblSel.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
                this.lblSel.AutoSize = true;
                this.lblSel.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 9.0F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSel.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.lblSel.Location = new global::System.Drawing.Point(3, 5);
                this.lblSel.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 0);
                this.lblSel.Name = AppSupport.StringTable.GetString(2768);
                this.lblSel.Padding = new global::System.Windows.Forms.Padding(0, 6, 0, 6);
                this.lblSel.Size = new global::System.Drawing.Size(138, 27);
                this.lblSel.TabIndex = 43;
                this.lblSel.Text = AppSupport.StringTable.GetString(2772);
                this.lblSel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
                // 
                // TableLayoutPanel2
                // 
                this.TableLayoutPanel2.AutoSize = true;
                this.TableLayoutPanel2.ColumnCount = 2;
                this.TableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
                this.TableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
                this.TableLayoutPanel2.Controls.Add(this.tsAction, 1, 0);
                this.TableLayoutPanel2.Controls.Add(this.SecondTableLayout, 0, 0);
                this.TableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Top;
                this.TableLayoutPanel2.Location = new global::System.Drawing.Point(3, 3);
                this.TableLayoutPanel2.Name = AppSupport.StringTable.GetString(560);
                this.TableLayoutPanel2.RowCount = 1;
                this.TableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 60.0F));
                this.TableLayoutPanel2.Size = new global::System.Drawing.Size(822, 60);
                this.TableLayoutPanel2.TabIndex = 46;
                // 
                // tsAction
                // 
                this.tsAction.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
                this.tsAction.BackColor = global::System.Drawing.Color.Transparent;
                this.tsAction.Dock = global::System.Windows.Forms.DockStyle.None;
                this.tsAction.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
                this.tsAction.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mAutoMark,
            this.mClearMark,
            this.ToolStripSeparator3,
            this.mDelete,
            this.mMove,
            this.mCopy,
            this.ToolStripSeparator4,
            this.mExport});
                this.tsAction.Location = new global::System.Drawing.Point(455, 6);
                this.tsAction.Margin = new global::System.Windows.Forms.Padding(0, 0, 5, 0);
                this.tsAction.MinimumSize = new global::System.Drawing.Size(0, 48);
                this.tsAction.Name = AppSupport.StringTable.GetString(564);
                this.tsAction.Padding = new global::System.Windows.Forms.Padding(0);
                this.tsAction.RenderMode = global::System.Windows.Forms.ToolStripRenderMode.System;
                this.tsAction.Size = new global::System.Drawing.Size(362, 48);
                this.tsAction.TabIndex = 28;
                // 
                // mAutoMark
                // 
                this.mAutoMark.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mAutoMark.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mAutoMark.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2776))));
                this.mAutoMark.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
                this.mAutoMark.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mAutoMark.Name = AppSupport.StringTable.GetString(2780);
                this.mAutoMark.Size = new global::System.Drawing.Size(74, 45);
                this.mAutoMark.Text = AppSupport.StringTable.GetString(2784);
                this.mAutoMark.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
                this.mAutoMark.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
                // 
                // mClearMark
                // 
                this.mClearMark.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mClearMark.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mClearMark.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(596))));
                this.mClearMark.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
                this.mClearMark.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mClearMark.ImageTransparentColor = global::System.Drawing.Color.Magenta;
                this.mClearMark.Name = AppSupport.StringTable.GetString(600);
                this.mClearMark.Size = new global::System.Drawing.Size(66, 45);
                this.mClearMark.Text = AppSupport.StringTable.GetString(604);
                this.mClearMark.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
                this.mClearMark.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
                // 
                // ToolStripSeparator3
                // 
                this.ToolStripSeparator3.ForeColor = global::System.Drawing.SystemColors.ControlText;
                this.ToolStripSeparator3.Margin = new global::System.Windows.Forms.Padding(0, 3, 0, 3);
                this.ToolStripSeparator3.Name = AppSupport.StringTable.GetString(608);
                this.ToolStripSeparator3.Size = new global::System.Drawing.Size(6, 42);
                // 
                // mDelete
                // 
                this.mDelete.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mDelete.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mDelete.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(612))));
                this.mDelete.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
                this.mDelete.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mDelete.ImageTransparentColor = global::System.Drawing.Color.Magenta;
                this.mDelete.Name = AppSupport.StringTable.GetString(616);
                this.mDelete.Padding = new global::System.Windows.Forms.Padding(5, 0, 5, 0);
                this.mDelete.Size = new global::System.Drawing.Size(54, 45);
                this.mDelete.Text = AppSupport.StringTable.GetString(2232);
                this.mDelete.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
                this.mDelete.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
                // 
                // mMove
                // 
                this.mMove.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mMove.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMove.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2788))));
                this.mMove.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
                this.mMove.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mMove.ImageTransparentColor = global::System.Drawing.Color.Magenta;
                this.mMove.Name = AppSupport.StringTable.GetString(2792);
                this.mMove.Padding = new global::System.Windows.Forms.Padding(5, 0, 5, 0);
                this.mMove.Size = new global::System.Drawing.Size(49, 45);
                this.mMove.Text = AppSupport.StringTable.GetString(2236);
                this.mMove.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
                this.mMove.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
                // 
                // mCopy
                // 
                this.mCopy.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mCopy.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mCopy.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2796))));
                this.mCopy.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
                this.mCopy.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mCopy.ImageTransparentColor = global::System.Drawing.Color.Magenta;
                this.mCopy.Name = AppSupport.StringTable.GetString(2800);
                this.mCopy.Padding = new global::System.Windows.Forms.Padding(5, 0, 5, 0);
                this.mCopy.Size = new global::System.Drawing.Size(47, 45);
                this.mCopy.Text = AppSupport.StringTable.GetString(2240);
                this.mCopy.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
                this.mCopy.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
                // 
                // ToolStripSeparator4
                // 
                this.ToolStripSeparator4.Margin = new global::System.Windows.Forms.Padding(0, 3, 0, 3);
                this.ToolStripSeparator4.Name = AppSupport.StringTable.GetString(2804);
                this.ToolStripSeparator4.Size = new global::System.Drawing.Size(6, 42);
                // 
                // mExport
                // 
                this.mExport.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(88), 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.mExport.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mExport.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2808))));
                this.mExport.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
                this.mExport.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mExport.ImageTransparentColor = global::System.Drawing.Color.Magenta;
                this.mExport.Name = AppSupport.StringTable.GetString(2812);
                this.mExport.Padding = new global::System.Windows.Forms.Padding(5, 0, 0, 0);
                this.mExport.Size = new global::System.Drawing.Size(58, 45);
                this.mExport.Text = AppSupport.StringTable.GetString(2816);
                this.mExport.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
                this.mExport.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
                // 
                // SecondTableLayout
                // 
                this.SecondTableLayout.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
                this.SecondTableLayout.AutoSize = true;
                this.SecondTableLayout.ColumnCount = 2;
                this.SecondTableLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
                this.SecondTableLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
                this.SecondTableLayout.Controls.Add(this.lblResult1, 1, 0);
                this.SecondTableLayout.Controls.Add(this.imgFind, 0, 0);
                this.SecondTableLayout.Controls.Add(this.lblResult2, 1, 1);
                this.SecondTableLayout.Location = new global::System.Drawing.Point(0, 0);
                this.SecondTableLayout.Margin = new global::System.Windows.Forms.Padding(0);
                this.SecondTableLayout.Name = AppSupport.StringTable.GetString(624);
                this.SecondTableLayout.Padding = new global::System.Windows.Forms.Padding(2, 0, 0, 0);
                this.SecondTableLayout.RowCount = 2;
                this.SecondTableLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50.0F));
                this.SecondTableLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50.0F));
                this.SecondTableLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20.0F));
                this.SecondTableLayout.Size = new global::System.Drawing.Size(381, 60);
                this.SecondTableLayout.TabIndex = 27;
                // 
                // lblResult1
                // 
                this.lblResult1.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
                this.lblResult1.AutoSize = true;
                this.lblResult1.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(76), 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblResult1.ForeColor = global::System.Drawing.Color.Firebrick;
                this.lblResult1.Location = new global::System.Drawing.Point(55, 7);
                this.lblResult1.Margin = new global::System.Windows.Forms.Padding(0);
                this.lblResult1.Name = AppSupport.StringTable.GetString(628);
                this.lblResult1.Size = new global::System.Drawing.Size(213, 23);
                this.lblResult1.TabIndex = 1;
                this.lblResult1.Text = AppSupport.StringTable.GetString(2820);
                // 
                // imgFind
                // 
                this.imgFind.Dock = global::System.Windows.Forms.DockStyle.Fill;
                this.imgFind.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(688))));
                this.imgFind.Location = new global::System.Drawing.Point(5, 0);
                this.imgFind.Margin = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
                this.imgFind.Name = AppSupport.StringTable.GetString(692);
                this.SecondTableLayout.SetRowSpan(this.imgFind, 2);
                this.imgFind.Size = new global::System.Drawing.Size(50, 60);
                this.imgFind.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.imgFind.TabIndex = 23;
                this.imgFind.TabStop = false;
                // 
                // lblResult2
                // 
                this.lblResult2.AutoSize = true;
                this.lblResult2.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(328), 9.0F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblResult2.ForeColor = global::System.Drawing.Color.DimGray;
                this.lblResult2.Location = new global::System.Drawing.Point(58, 33);
                this.lblResult2.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 0);
                this.lblResult2.Name = AppSupport.StringTable.GetString(636);
                this.lblResult2.Size = new global::System.Drawing.Size(320, 15);
                this.lblResult2.TabIndex = 5;
                this.lblResult2.Text = AppSupport.StringTable.GetString(640);
                // 
                // tMenu
                // 
                this.tMenu.BackColor = global::System.Drawing.Color.Lavender;
                this.tMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mFile,
            this.mAction,
            this.mTools,
            this.mSettings,
            this.mHelp,
            this.btnRegister});
                this.tMenu.Location = new global::System.Drawing.Point(0, 0);
                this.tMenu.Name = AppSupport.StringTable.GetString(2824);
                this.tMenu.Padding = new global::System.Windows.Forms.Padding(0, 2, 0, 2);
                this.tMenu.ShowItemToolTips = true;
                this.tMenu.Size = new global::System.Drawing.Size(844, 24);
                this.tMenu.TabIndex = 141;
                // 
                // mFile
                // 
                this.mFile.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mnuSave,
            this.mnuLoad,
            this.FileMenuSeparator,
            this.mnuExport,
            this.ExportCloseSeparator,
            this.mnuClose});
                this.mFile.Name = AppSupport.StringTable.GetString(2828);
                this.mFile.Size = new global::System.Drawing.Size(65, 20);
                this.mFile.Text = AppSupport.StringTable.GetString(2832);
                // 
                // mnuSave
                // 
                this.mnuSave.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mnuSave.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2836))));
                this.mnuSave.Name = AppSupport.StringTable.GetString(2840);
                this.mnuSave.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.S | global::System.Windows.Forms.Keys.Control)));
                this.mnuSave.Size = new global::System.Drawing.Size(182, 22);
                this.mnuSave.Text = AppSupport.StringTable.GetString(2844);
                // 
                // mnuLoad
                // 
                this.mnuLoad.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mnuLoad.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2848))));
                this.mnuLoad.Name = AppSupport.StringTable.GetString(2852);
                this.mnuLoad.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.L | global::System.Windows.Forms.Keys.Control)));
                this.mnuLoad.Size = new global::System.Drawing.Size(182, 22);
                this.mnuLoad.Text = AppSupport.StringTable.GetString(2856);
                // 
                // FileMenuSeparator
                // 
                this.FileMenuSeparator.Name = AppSupport.StringTable.GetString(2860);
                this.FileMenuSeparator.Size = new global::System.Drawing.Size(179, 6);
                // 
                // mnuExport
                // 
                this.mnuExport.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mnuExport.Name = AppSupport.StringTable.GetString(2864);
                this.mnuExport.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.E | global::System.Windows.Forms.Keys.Control)));
                this.mnuExport.Size = new global::System.Drawing.Size(182, 22);
                this.mnuExport.Text = AppSupport.StringTable.GetString(2868);
                // 
                // ExportCloseSeparator
                // 
                this.ExportCloseSeparator.Name = AppSupport.StringTable.GetString(2872);
                this.ExportCloseSeparator.Size = new global::System.Drawing.Size(179, 6);
                // 
                // mnuClose
                // 
                this.mnuClose.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mnuClose.Name = AppSupport.StringTable.GetString(2876);
                this.mnuClose.Size = new global::System.Drawing.Size(182, 22);
                this.mnuClose.Text = AppSupport.StringTable.GetString(2880);
                // 
                // mAction
                // 
                this.mAction.Name = AppSupport.StringTable.GetString(2884);
                this.mAction.Size = new global::System.Drawing.Size(54, 20);
                this.mAction.Text = AppSupport.StringTable.GetString(2888);
                // 
                // mSettings
                // 
                this.mSettings.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mLanguage,
            this.mEditLang,
            this.TextSizeSeparator,
            this.mTextSize,
            this.mFileSizeFormat,
            this.PreviewSeparator,
            this.mPreview,
            this.mBeep,
            this.AlwaysTopSeparator,
            this.mScanHidden,
            this.mScanSysFiles,
            this.ScanOptionsSeparator,
            this.mAlwaysTop});
                this.mSettings.Name = AppSupport.StringTable.GetString(2892);
                this.mSettings.Size = new global::System.Drawing.Size(61, 20);
                this.mSettings.Text = AppSupport.StringTable.GetString(2896);
                // 
                // mLanguage
                // 
                this.mLanguage.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mLanguage.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2900))));
                this.mLanguage.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mLanguage.Name = AppSupport.StringTable.GetString(2904);
                this.mLanguage.Size = new global::System.Drawing.Size(234, 24);
                this.mLanguage.Text = AppSupport.StringTable.GetString(1116);
                // 
                // mEditLang
                // 
                this.mEditLang.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mEditLang.Name = AppSupport.StringTable.GetString(2908);
                this.mEditLang.Size = new global::System.Drawing.Size(234, 24);
                this.mEditLang.Text = AppSupport.StringTable.GetString(2912);
                // 
                // TextSizeSeparator
                // 
                this.TextSizeSeparator.Name = AppSupport.StringTable.GetString(2916);
                this.TextSizeSeparator.Size = new global::System.Drawing.Size(231, 6);
                // 
                // mTextSize
                // 
                this.mTextSize.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mSmall,
            this.mMedium,
            this.mLarge});
                this.mTextSize.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mTextSize.Name = AppSupport.StringTable.GetString(2920);
                this.mTextSize.Size = new global::System.Drawing.Size(234, 24);
                this.mTextSize.Text = AppSupport.StringTable.GetString(2924);
                // 
                // mSmall
                // 
                this.mSmall.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSmall.Name = AppSupport.StringTable.GetString(2928);
                this.mSmall.Size = new global::System.Drawing.Size(119, 22);
                this.mSmall.Text = AppSupport.StringTable.GetString(2932);
                // 
                // mMedium
                // 
                this.mMedium.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMedium.Name = AppSupport.StringTable.GetString(2936);
                this.mMedium.Size = new global::System.Drawing.Size(119, 22);
                this.mMedium.Text = AppSupport.StringTable.GetString(2940);
                // 
                // mLarge
                // 
                this.mLarge.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mLarge.Name = AppSupport.StringTable.GetString(2944);
                this.mLarge.Size = new global::System.Drawing.Size(119, 22);
                this.mLarge.Text = AppSupport.StringTable.GetString(2948);
                // 
                // mFileSizeFormat
                // 
                this.mFileSizeFormat.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mnuAuto,
            this.FileSizeSeparator,
            this.GigabytesMenuItem,
            this.MegabytesMenuItem,
            this.KilobytesMenuItem,
            this.mnuBytes});
                this.mFileSizeFormat.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mFileSizeFormat.Name = AppSupport.StringTable.GetString(2952);
                this.mFileSizeFormat.Size = new global::System.Drawing.Size(234, 24);
                this.mFileSizeFormat.Text = AppSupport.StringTable.GetString(2956);
                // 
                // mnuAuto
                // 
                this.mnuAuto.Checked = true;
                this.mnuAuto.CheckState = global::System.Windows.Forms.CheckState.Checked;
                this.mnuAuto.Name = AppSupport.StringTable.GetString(2020);
                this.mnuAuto.Size = new global::System.Drawing.Size(147, 22);
                this.mnuAuto.Text = AppSupport.StringTable.GetString(2960);
                // 
                // FileSizeSeparator
                // 
                this.FileSizeSeparator.Name = AppSupport.StringTable.GetString(2964);
                this.FileSizeSeparator.Size = new global::System.Drawing.Size(144, 6);
                // 
                // GigabytesMenuItem
                // 
                this.GigabytesMenuItem.Name = AppSupport.StringTable.GetString(2116);
                this.GigabytesMenuItem.Size = new global::System.Drawing.Size(147, 22);
                this.GigabytesMenuItem.Text = AppSupport.StringTable.GetString(2968);
                // 
                // MegabytesMenuItem
                // 
                this.MegabytesMenuItem.Name = AppSupport.StringTable.GetString(2112);
                this.MegabytesMenuItem.Size = new global::System.Drawing.Size(147, 22);
                this.MegabytesMenuItem.Text = AppSupport.StringTable.GetString(2972);
                // 
                // KilobytesMenuItem
                // 
                this.KilobytesMenuItem.Name = AppSupport.StringTable.GetString(2108);
                this.KilobytesMenuItem.Size = new global::System.Drawing.Size(147, 22);
                this.KilobytesMenuItem.Text = AppSupport.StringTable.GetString(2976);
                // 
                // mnuBytes
                // 
                this.mnuBytes.Name = AppSupport.StringTable.GetString(2104);
                this.mnuBytes.Size = new global::System.Drawing.Size(147, 22);
                this.mnuBytes.Text = AppSupport.StringTable.GetString(2980);
                // 
                // PreviewSeparator
                // 
                this.PreviewSeparator.Name = AppSupport.StringTable.GetString(2984);
                this.PreviewSeparator.Size = new global::System.Drawing.Size(231, 6);
                // 
                // mPreview
                // 
                this.mPreview.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mPreview.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(2988))));
                this.mPreview.Name = AppSupport.StringTable.GetString(2992);
                this.mPreview.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.W | global::System.Windows.Forms.Keys.Control)));
                this.mPreview.Size = new global::System.Drawing.Size(234, 24);
                this.mPreview.Text = AppSupport.StringTable.GetString(2996);
                // 
                // mBeep
                // 
                this.mBeep.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mBeep.Name = AppSupport.StringTable.GetString(3000);
                this.mBeep.Size = new global::System.Drawing.Size(234, 24);
                this.mBeep.Text = AppSupport.StringTable.GetString(3004);
                // 
                // AlwaysTopSeparator
                // 
                this.AlwaysTopSeparator.Name = AppSupport.StringTable.GetString(3008);
                this.AlwaysTopSeparator.Size = new global::System.Drawing.Size(231, 6);
                // 
                // mScanHidden
                // 
                this.mScanHidden.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mScanHidden.Name = AppSupport.StringTable.GetString(3012);
                this.mScanHidden.Size = new global::System.Drawing.Size(234, 24);
                this.mScanHidden.Text = AppSupport.StringTable.GetString(3016);
                // 
                // mScanSysFiles
                // 
                this.mScanSysFiles.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mScanSysFiles.Name = AppSupport.StringTable.GetString(3020);
                this.mScanSysFiles.Size = new global::System.Drawing.Size(234, 24);
                this.mScanSysFiles.Text = AppSupport.StringTable.GetString(3024);
                // 
                // ScanOptionsSeparator
                // 
                this.ScanOptionsSeparator.Name = AppSupport.StringTable.GetString(1860);
                this.ScanOptionsSeparator.Size = new global::System.Drawing.Size(231, 6);
                // 
                // mAlwaysTop
                // 
                this.mAlwaysTop.Checked = true;
                this.mAlwaysTop.CheckState = global::System.Windows.Forms.CheckState.Checked;
                this.mAlwaysTop.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mAlwaysTop.Name = AppSupport.StringTable.GetString(3028);
                this.mAlwaysTop.Size = new global::System.Drawing.Size(234, 24);
                this.mAlwaysTop.Text = AppSupport.StringTable.GetString(3032);
                // 
                // mTools
                // 
                this.mTools.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mHash,
            this.ToolsSeparator,
            this.mFindEmpty});
                this.mTools.Name = AppSupport.StringTable.GetString(3036);
                this.mTools.Size = new global::System.Drawing.Size(47, 20);
                this.mTools.Text = AppSupport.StringTable.GetString(3040);
                // 
                // mHash
                // 
                this.mHash.Name = AppSupport.StringTable.GetString(3044);
                this.mHash.Size = new global::System.Drawing.Size(226, 22);
                this.mHash.Text = AppSupport.StringTable.GetString(884);
                // 
                // ToolsSeparator
                // 
                this.ToolsSeparator.Name = AppSupport.StringTable.GetString(3048);
                this.ToolsSeparator.Size = new global::System.Drawing.Size(223, 6);
                // 
                // mFindEmpty
                // 
                this.mFindEmpty.Name = AppSupport.StringTable.GetString(3052);
                this.mFindEmpty.Size = new global::System.Drawing.Size(226, 22);
                this.mFindEmpty.Text = AppSupport.StringTable.GetString(632);
                // 
                // mHelp
                // 
                this.mHelp.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mActivate,
            this.mLicenseFile,
            this.mTransferLicense,
            this.mSepActivate,
            this.mOnlineHelp,
            this.mCheckUpdate,
            this.AboutSeparator,
            this.mAbout});
                this.mHelp.Name = AppSupport.StringTable.GetString(3056);
                this.mHelp.Size = new global::System.Drawing.Size(44, 20);
                this.mHelp.Text = AppSupport.StringTable.GetString(3060);
                // 
                // mActivate
                // 
                this.mActivate.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mActivate.Name = AppSupport.StringTable.GetString(3064);
                this.mActivate.Size = new global::System.Drawing.Size(217, 22);
                this.mActivate.Text = AppSupport.StringTable.GetString(3068);
                // 
                // mLicenseFile
                // 
                this.mLicenseFile.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mLicenseFile.Name = AppSupport.StringTable.GetString(3072);
                this.mLicenseFile.Size = new global::System.Drawing.Size(217, 22);
                this.mLicenseFile.Text = AppSupport.StringTable.GetString(3076);
                // 
                // mTransferLicense
                // 
                this.mTransferLicense.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mTransferLicense.Name = AppSupport.StringTable.GetString(3080);
                this.mTransferLicense.Size = new global::System.Drawing.Size(217, 22);
                this.mTransferLicense.Text = AppSupport.StringTable.GetString(3084);
                this.mTransferLicense.Visible = false;
                // 
                // mSepActivate
                // 
                this.mSepActivate.Name = AppSupport.StringTable.GetString(3088);
                this.mSepActivate.Size = new global::System.Drawing.Size(214, 6);
                // 
                // mOnlineHelp
                // 
                this.mOnlineHelp.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mOnlineHelp.Name = AppSupport.StringTable.GetString(3092);
                this.mOnlineHelp.Size = new global::System.Drawing.Size(217, 22);
                this.mOnlineHelp.Text = AppSupport.StringTable.GetString(3096);
                // 
                // mCheckUpdate
                // 
                this.mCheckUpdate.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mCheckUpdate.Name = AppSupport.StringTable.GetString(3100);
                this.mCheckUpdate.Size = new global::System.Drawing.Size(217, 22);
                this.mCheckUpdate.Text = AppSupport.StringTable.GetString(3104);
                // 
                // AboutSeparator
                // 
                this.AboutSeparator.Name = AppSupport.StringTable.GetString(3108);
                this.AboutSeparator.Size = new global::System.Drawing.Size(214, 6);
                // 
                // mAbout
                // 
                this.mAbout.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mAbout.Name = AppSupport.StringTable.GetString(3112);
                this.mAbout.Size = new global::System.Drawing.Size(217, 22);
                this.mAbout.Text = AppSupport.StringTable.GetString(3116);
                // 
                // btnRegister
                // 
                this.btnRegister.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
                this.btnRegister.Font = new global::System.Drawing.Font(AppSupport.StringTable.GetString(352), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnRegister.ForeColor = global::System.Drawing.Color.SlateGray;
                this.btnRegister.Name = AppSupport.StringTable.GetString(3120);
                this.btnRegister.Padding = new global::System.Windows.Forms.Padding(4, 0, 10, 0);
                this.btnRegister.Size = new global::System.Drawing.Size(110, 20);
                this.btnRegister.Text = AppSupport.StringTable.GetString(3124);
                // 
                // ctxMark
                // 
                this.ctxMark.BackColor = global::System.Drawing.Color.White;
                this.ctxMark.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mNone,
            this.mInvert,
            this.Separator1,
            this.mMarkAllDupes,
            this.Separator2,
            this.mSelByFileName,
            this.mSelByLocation,
            this.Separator3,
            this.mSelByDate,
            this.mSelBySize,
            this.mSelByMusic});
                this.ctxMark.Name = AppSupport.StringTable.GetString(3128);
                this.ctxMark.RenderMode = global::System.Windows.Forms.ToolStripRenderMode.Professional;
                this.ctxMark.Size = new global::System.Drawing.Size(210, 198);
                // 
                // mNone
                // 
                this.mNone.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mNone.Name = AppSupport.StringTable.GetString(3132);
                this.mNone.Size = new global::System.Drawing.Size(209, 22);
                this.mNone.Text = AppSupport.StringTable.GetString(840);
                // 
                // mInvert
                // 
                this.mInvert.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mInvert.Name = AppSupport.StringTable.GetString(3136);
                this.mInvert.Size = new global::System.Drawing.Size(209, 22);
                this.mInvert.Text = AppSupport.StringTable.GetString(3140);
                // 
                // Separator1
                // 
                this.Separator1.Name = AppSupport.StringTable.GetString(3144);
                this.Separator1.Size = new global::System.Drawing.Size(206, 6);
                // 
                // mMarkAllDupes
                // 
                this.mMarkAllDupes.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMarkAllDupes.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3148))));
                this.mMarkAllDupes.Name = AppSupport.StringTable.GetString(3152);
                this.mMarkAllDupes.Size = new global::System.Drawing.Size(209, 22);
                this.mMarkAllDupes.Text = AppSupport.StringTable.GetString(3156);
                this.mMarkAllDupes.ToolTipText = AppSupport.StringTable.GetString(3160);
                // 
                // Separator2
                // 
                this.Separator2.Name = AppSupport.StringTable.GetString(3164);
                this.Separator2.Size = new global::System.Drawing.Size(206, 6);
                // 
                // mSelByFileName
                // 
                this.mSelByFileName.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSelByFileName.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3168))));
                this.mSelByFileName.Name = AppSupport.StringTable.GetString(3172);
                this.mSelByFileName.Size = new global::System.Drawing.Size(209, 22);
                this.mSelByFileName.Text = AppSupport.StringTable.GetString(3176);
                this.mSelByFileName.Visible = false;
                // 
                // mSelByLocation
                // 
                this.mSelByLocation.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mSelLocation,
            this.LocationSeparator1,
            this.mPathMark3,
            this.mPathMark4,
            this.LocationSeparator2,
            this.mPathMark1,
            this.mPathMark2});
                this.mSelByLocation.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSelByLocation.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3180))));
                this.mSelByLocation.Name = AppSupport.StringTable.GetString(3184);
                this.mSelByLocation.Size = new global::System.Drawing.Size(209, 22);
                this.mSelByLocation.Text = AppSupport.StringTable.GetString(3188);
                // 
                // mSelLocation
                // 
                this.mSelLocation.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSelLocation.Name = AppSupport.StringTable.GetString(3192);
                this.mSelLocation.Size = new global::System.Drawing.Size(281, 22);
                this.mSelLocation.Text = AppSupport.StringTable.GetString(3196);
                // 
                // LocationSeparator1
                // 
                this.LocationSeparator1.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.LocationSeparator1.Name = AppSupport.StringTable.GetString(3200);
                this.LocationSeparator1.Size = new global::System.Drawing.Size(278, 6);
                // 
                // mPathMark3
                // 
                this.mPathMark3.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mPathMark3.Name = AppSupport.StringTable.GetString(3204);
                this.mPathMark3.Size = new global::System.Drawing.Size(281, 22);
                this.mPathMark3.Text = AppSupport.StringTable.GetString(3208);
                // 
                // mPathMark4
                // 
                this.mPathMark4.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mPathMark4.Name = AppSupport.StringTable.GetString(3212);
                this.mPathMark4.Size = new global::System.Drawing.Size(281, 22);
                this.mPathMark4.Text = AppSupport.StringTable.GetString(3216);
                // 
                // LocationSeparator2
                // 
                this.LocationSeparator2.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.LocationSeparator2.Name = AppSupport.StringTable.GetString(3220);
                this.LocationSeparator2.Size = new global::System.Drawing.Size(278, 6);
                // 
                // mPathMark1
                // 
                this.mPathMark1.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mPathMark1.Name = AppSupport.StringTable.GetString(3224);
                this.mPathMark1.Size = new global::System.Drawing.Size(281, 22);
                this.mPathMark1.Text = AppSupport.StringTable.GetString(3228);
                // 
                // mPathMark2
                // 
                this.mPathMark2.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mPathMark2.Name = AppSupport.StringTable.GetString(3232);
                this.mPathMark2.Size = new global::System.Drawing.Size(281, 22);
                this.mPathMark2.Text = AppSupport.StringTable.GetString(3236);
                // 
                // Separator3
                // 
                this.Separator3.Name = AppSupport.StringTable.GetString(3240);
                this.Separator3.Size = new global::System.Drawing.Size(206, 6);
                // 
                // mSelByDate
                // 
                this.mSelByDate.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSelByDate.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3244))));
                this.mSelByDate.Name = AppSupport.StringTable.GetString(3248);
                this.mSelByDate.Size = new global::System.Drawing.Size(209, 22);
                this.mSelByDate.Text = AppSupport.StringTable.GetString(3252);
                // 
                // mSelBySize
                // 
                this.mSelBySize.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSelBySize.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3256))));
                this.mSelBySize.Name = AppSupport.StringTable.GetString(3260);
                this.mSelBySize.Size = new global::System.Drawing.Size(209, 22);
                this.mSelBySize.Text = AppSupport.StringTable.GetString(3264);
                // 
                // mSelByMusic
                // 
                this.mSelByMusic.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mMark1,
            this.mMark2});
                this.mSelByMusic.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mSelByMusic.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3268))));
                this.mSelByMusic.Name = AppSupport.StringTable.GetString(3272);
                this.mSelByMusic.Size = new global::System.Drawing.Size(209, 22);
                this.mSelByMusic.Text = AppSupport.StringTable.GetString(3276);
                // 
                // mMark1
                // 
                this.mMark1.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMark1.Name = AppSupport.StringTable.GetString(3280);
                this.mMark1.Size = new global::System.Drawing.Size(187, 22);
                this.mMark1.Text = AppSupport.StringTable.GetString(3284);
                // 
                // mMark2
                // 
                this.mMark2.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMark2.Name = AppSupport.StringTable.GetString(3288);
                this.mMark2.Size = new global::System.Drawing.Size(187, 22);
                this.mMark2.Text = AppSupport.StringTable.GetString(3292);
                // 
                // ctxAction
                // 
                this.ctxAction.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mMark,
            this.mUnMark,
            this.mMarkSel,
            this.mUnMarkSel,
            this.mASep1,
            this.mCopyFiles,
            this.mMoveFiles,
            this.mRename,
            this.mASep2,
            this.mDeleteFiles,
            this.mDeleteEntries,
            this.ProtectSeparator,
            this.mProtect,
            this.mUnprotect,
            this.mProtectSel,
            this.mUnprotectSel,
            this.mASep3,
            this.mOpenFile,
            this.mOpenFolder,
            this.mASep4,
            this.mCopyFilePath,
            this.mCopyFolderPath,
            this.FilePropertiesSeparator,
            this.mFileProperties});
                this.ctxAction.Name = AppSupport.StringTable.GetString(3128);
                this.ctxAction.Size = new global::System.Drawing.Size(233, 436);
                // 
                // mMark
                // 
                this.mMark.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mMarkSel1,
            this.mMarkSel2,
            this.mMarkSel3});
                this.mMark.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMark.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3296))));
                this.mMark.Name = AppSupport.StringTable.GetString(3300);
                this.mMark.Size = new global::System.Drawing.Size(232, 22);
                this.mMark.Text = AppSupport.StringTable.GetString(656);
                // 
                // mMarkSel1
                // 
                this.mMarkSel1.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMarkSel1.Name = AppSupport.StringTable.GetString(3304);
                this.mMarkSel1.Size = new global::System.Drawing.Size(236, 22);
                this.mMarkSel1.Text = AppSupport.StringTable.GetString(3308);
                // 
                // mMarkSel2
                // 
                this.mMarkSel2.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMarkSel2.Name = AppSupport.StringTable.GetString(3312);
                this.mMarkSel2.Size = new global::System.Drawing.Size(236, 22);
                this.mMarkSel2.Text = AppSupport.StringTable.GetString(3316);
                // 
                // mMarkSel3
                // 
                this.mMarkSel3.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMarkSel3.Name = AppSupport.StringTable.GetString(3320);
                this.mMarkSel3.Size = new global::System.Drawing.Size(236, 22);
                this.mMarkSel3.Text = AppSupport.StringTable.GetString(3324);
                // 
                // mUnMark
                // 
                this.mUnMark.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mUnMark.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3328))));
                this.mUnMark.Name = AppSupport.StringTable.GetString(3332);
                this.mUnMark.Size = new global::System.Drawing.Size(232, 22);
                this.mUnMark.Text = AppSupport.StringTable.GetString(3336);
                // 
                // mMarkSel
                // 
                this.mMarkSel.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMarkSel.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3340))));
                this.mMarkSel.Name = AppSupport.StringTable.GetString(3344);
                this.mMarkSel.Size = new global::System.Drawing.Size(232, 22);
                this.mMarkSel.Text = AppSupport.StringTable.GetString(3348);
                // 
                // mUnMarkSel
                // 
                this.mUnMarkSel.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mUnMarkSel.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3352))));
                this.mUnMarkSel.Name = AppSupport.StringTable.GetString(3356);
                this.mUnMarkSel.Size = new global::System.Drawing.Size(232, 22);
                this.mUnMarkSel.Text = AppSupport.StringTable.GetString(3360);
                // 
                // mASep1
                // 
                this.mASep1.Name = AppSupport.StringTable.GetString(3364);
                this.mASep1.Size = new global::System.Drawing.Size(229, 6);
                // 
                // mCopyFiles
                // 
                this.mCopyFiles.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mCopyFiles.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3368))));
                this.mCopyFiles.Name = AppSupport.StringTable.GetString(3372);
                this.mCopyFiles.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.X | global::System.Windows.Forms.Keys.Control)));
                this.mCopyFiles.Size = new global::System.Drawing.Size(232, 22);
                this.mCopyFiles.Text = AppSupport.StringTable.GetString(3376);
                // 
                // mMoveFiles
                // 
                this.mMoveFiles.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mMoveFiles.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3380))));
                this.mMoveFiles.Name = AppSupport.StringTable.GetString(3384);
                this.mMoveFiles.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.M | global::System.Windows.Forms.Keys.Control)));
                this.mMoveFiles.Size = new global::System.Drawing.Size(232, 22);
                this.mMoveFiles.Text = AppSupport.StringTable.GetString(3388);
                // 
                // mRename
                // 
                this.mRename.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mRename.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3392))));
                this.mRename.Name = AppSupport.StringTable.GetString(3396);
                this.mRename.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.R | global::System.Windows.Forms.Keys.Control)));
                this.mRename.Size = new global::System.Drawing.Size(232, 22);
                this.mRename.Text = AppSupport.StringTable.GetString(1064);
                // 
                // mASep2
                // 
                this.mASep2.Name = AppSupport.StringTable.GetString(3400);
                this.mASep2.Size = new global::System.Drawing.Size(229, 6);
                // 
                // mDeleteFiles
                // 
                this.mDeleteFiles.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mDeleteFiles.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3404))));
                this.mDeleteFiles.Name = AppSupport.StringTable.GetString(3408);
                this.mDeleteFiles.Size = new global::System.Drawing.Size(232, 22);
                this.mDeleteFiles.Text = AppSupport.StringTable.GetString(620);
                // 
                // mDeleteEntries
                // 
                this.mDeleteEntries.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mDeleteEntries.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3412))));
                this.mDeleteEntries.Name = AppSupport.StringTable.GetString(3416);
                this.mDeleteEntries.Size = new global::System.Drawing.Size(232, 22);
                this.mDeleteEntries.Text = AppSupport.StringTable.GetString(3420);
                // 
                // ProtectSeparator
                // 
                this.ProtectSeparator.Name = AppSupport.StringTable.GetString(3424);
                this.ProtectSeparator.Size = new global::System.Drawing.Size(229, 6);
                // 
                // mProtect
                // 
                this.mProtect.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mProtect.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3428))));
                this.mProtect.Name = AppSupport.StringTable.GetString(3432);
                this.mProtect.Size = new global::System.Drawing.Size(232, 22);
                this.mProtect.Text = AppSupport.StringTable.GetString(1956);
                // 
                // mUnprotect
                // 
                this.mUnprotect.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mUnprotect.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3436))));
                this.mUnprotect.Name = AppSupport.StringTable.GetString(3440);
                this.mUnprotect.Size = new global::System.Drawing.Size(232, 22);
                this.mUnprotect.Text = AppSupport.StringTable.GetString(3444);
                // 
                // mProtectSel
                // 
                this.mProtectSel.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mProtectSel.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3448))));
                this.mProtectSel.Name = AppSupport.StringTable.GetString(3452);
                this.mProtectSel.Size = new global::System.Drawing.Size(232, 22);
                this.mProtectSel.Text = AppSupport.StringTable.GetString(3456);
                // 
                // mUnprotectSel
                // 
                this.mUnprotectSel.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mUnprotectSel.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3460))));
                this.mUnprotectSel.Name = AppSupport.StringTable.GetString(3464);
                this.mUnprotectSel.Size = new global::System.Drawing.Size(232, 22);
                this.mUnprotectSel.Text = AppSupport.StringTable.GetString(3468);
                // 
                // mASep3
                // 
                this.mASep3.Name = AppSupport.StringTable.GetString(3472);
                this.mASep3.Size = new global::System.Drawing.Size(229, 6);
                // 
                // mOpenFile
                // 
                this.mOpenFile.ForeColor = global::System.Drawing.Color.FromArgb(128, 64, 0);
                this.mOpenFile.Name = AppSupport.StringTable.GetString(3476);
                this.mOpenFile.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.O | global::System.Windows.Forms.Keys.Control)));
                this.mOpenFile.Size = new global::System.Drawing.Size(232, 22);
                this.mOpenFile.Text = AppSupport.StringTable.GetString(3480);
                // 
                // mOpenFolder
                // 
                this.mOpenFolder.ForeColor = global::System.Drawing.Color.FromArgb(128, 64, 0);
                this.mOpenFolder.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3484))));
                this.mOpenFolder.Name = AppSupport.StringTable.GetString(3488);
                this.mOpenFolder.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.F | global::System.Windows.Forms.Keys.Control)));
                this.mOpenFolder.Size = new global::System.Drawing.Size(232, 22);
                this.mOpenFolder.Text = AppSupport.StringTable.GetString(3492);
                // 
                // mASep4
                // 
                this.mASep4.Name = AppSupport.StringTable.GetString(3496);
                this.mASep4.Size = new global::System.Drawing.Size(229, 6);
                // 
                // mCopyFilePath
                // 
                this.mCopyFilePath.BackColor = global::System.Drawing.SystemColors.Control;
                this.mCopyFilePath.ForeColor = global::System.Drawing.Color.DarkGreen;
                this.mCopyFilePath.Name = AppSupport.StringTable.GetString(3500);
                this.mCopyFilePath.Size = new global::System.Drawing.Size(232, 22);
                this.mCopyFilePath.Text = AppSupport.StringTable.GetString(3504);
                // 
                // mCopyFolderPath
                // 
                this.mCopyFolderPath.ForeColor = global::System.Drawing.Color.DarkGreen;
                this.mCopyFolderPath.Image = ((global::System.Drawing.Image)(resources.GetObject(AppSupport.StringTable.GetString(3508))));
                this.mCopyFolderPath.Name = AppSupport.StringTable.GetString(3512);
                this.mCopyFolderPath.Size = new global::System.Drawing.Size(232, 22);
                this.mCopyFolderPath.Text = AppSupport.StringTable.GetString(3516);
                // 
                // FilePropertiesSeparator
                // 
                this.FilePropertiesSeparator.Name = AppSupport.StringTable.GetString(3520);
                this.FilePropertiesSeparator.Size = new global::System.Drawing.Size(229, 6);
                // 
                // mFileProperties
                // 
                this.mFileProperties.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mFileProperties.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
                this.mFileProperties.Name = AppSupport.StringTable.GetString(3524);
                this.mFileProperties.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.P | global::System.Windows.Forms.Keys.Control)));
                this.mFileProperties.Size = new global::System.Drawing.Size(232, 22);
                this.mFileProperties.Text = AppSupport.StringTable.GetString(3528);
                // 
                // ctxExport
                // 
                this.ctxExport.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mExportCSV,
            this.mExportXML,
            this.mExportHTML});
                this.ctxExport.Name = AppSupport.StringTable.GetString(3532);
                this.ctxExport.Size = new global::System.Drawing.Size(158, 70);
                // 
                // mExportCSV
                // 
                this.mExportCSV.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mExportCSV.Name = AppSupport.StringTable.GetString(3536);
                this.mExportCSV.Size = new global::System.Drawing.Size(157, 22);
                this.mExportCSV.Text = AppSupport.StringTable.GetString(3540);
                // 
                // mExportXML
                // 
                this.mExportXML.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mExportXML.Name = AppSupport.StringTable.GetString(3544);
                this.mExportXML.Size = new global::System.Drawing.Size(157, 22);
                this.mExportXML.Text = AppSupport.StringTable.GetString(3548);
                // 
                // mExportHTML
                // 
                this.mExportHTML.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
                this.mExportHTML.Name = AppSupport.StringTable.GetString(3552);
                this.mExportHTML.Size = new global::System.Drawing.Size(157, 22);
                this.mExportHTML.Text = AppSupport.StringTable.GetString(3556);
                // 
                // chkUpdateTmr
                // 
                this.chkUpdateTmr.Enabled = true;
                this.chkUpdateTmr.Interval = 15000;
                // 
                // MainForm
                // 
                this.AutoScaleDimensions = new global::System.Drawing.SizeF(7.0F, 15.0F);
                this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new global::System.Drawing.Size(850, 550);
                this.Controls.Add(this.Panel1);
                this.Icon = ((global::System.Drawing.Icon)(resources.GetObject(AppSupport.StringTable.GetString(3560))));
                this.MinimumSize = new global::System.Drawing.Size(850, 550);
                this.Name = AppSupport.StringTable.GetString(112);
                this.Text = AppSupport.StringTable.GetString(3564);
                this.Controls.SetChildIndex(this.Panel1, 0);
                this.Panel1.ResumeLayout(false);
                this.Panel1.PerformLayout();
                this.TabControl1.ResumeLayout(false);
                this.TabPage1.ResumeLayout(false);
                this.TabPage1.PerformLayout();
                this.TableLayoutPanel1.ResumeLayout(false);
                this.pnlStart.ResumeLayout(false);
                this.pnlStart.PerformLayout();
                this.TabPage2.ResumeLayout(false);
                this.TabPage2.PerformLayout();
                this.SplitContainer1.Panel1.ResumeLayout(false);
                this.SplitContainer1.Panel2.ResumeLayout(false);
                ((global::System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
                this.SplitContainer1.ResumeLayout(false);
                this.FirstTableLayout.ResumeLayout(false);
                this.FirstTableLayout.PerformLayout();
                this.TableLayoutPanel2.ResumeLayout(false);
                this.TableLayoutPanel2.PerformLayout();
                this.tsAction.ResumeLayout(false);
                this.tsAction.PerformLayout();
                this.SecondTableLayout.ResumeLayout(false);
                this.SecondTableLayout.PerformLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.imgFind)).EndInit();
                this.tMenu.ResumeLayout(false);
                this.tMenu.PerformLayout();
                this.ctxMark.ResumeLayout(false);
                this.ctxAction.ResumeLayout(false);
                this.ctxExport.ResumeLayout(false);
                this.ResumeLayout(false);
            }
        }
    }
}
