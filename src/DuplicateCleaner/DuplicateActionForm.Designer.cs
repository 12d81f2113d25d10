using AppSupport;

namespace DuplicateCleaner
{
    partial class DuplicateActionForm
    {
        public DuplicateActionForm()
        {
            base.Load += new System.EventHandler(this.DuplicateActionForm_Load);
            this.xTimer = new System.Windows.Forms.Timer();
            this.xTimer.Tick += new System.EventHandler(this.xTimer_Tick);
            this.bwWorker = new System.ComponentModel.BackgroundWorker();
            this.bwWorker2 = new System.ComponentModel.BackgroundWorker();
            this.InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            if (StringTable.q6hvuxGDv1(328))
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplicateActionForm));
                this.Panel1 = new System.Windows.Forms.Panel();
                this.pic1 = new System.Windows.Forms.PictureBox();
                this.lblMsg = new System.Windows.Forms.Label();
                this.border2 = new System.Windows.Forms.Panel();
                this.btn1 = new System.Windows.Forms.Button();
                this.btnCancel = new System.Windows.Forms.Button();
                this.lblPercent = new System.Windows.Forms.Label();
                this.lblWarning = new System.Windows.Forms.Label();
                this.tblFilter = new System.Windows.Forms.TableLayoutPanel();
                this.chk2 = new System.Windows.Forms.CheckBox();
                this.chk1 = new System.Windows.Forms.CheckBox();
                this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
                this.Panel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
                this.border2.SuspendLayout();
                this.tblFilter.SuspendLayout();
                this.SuspendLayout();
                // 
                // Panel1
                // 
                this.Panel1.BackColor = System.Drawing.Color.White;
                this.Panel1.Controls.Add(this.pic1);
                this.Panel1.Controls.Add(this.lblMsg);
                this.Panel1.Controls.Add(this.border2);
                this.Panel1.Controls.Add(this.lblWarning);
                this.Panel1.Controls.Add(this.tblFilter);
                this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Panel1.Location = new System.Drawing.Point(3, 30);
                this.Panel1.Name = StringTable.CXtvlDkCPA(280);
                this.Panel1.Size = new System.Drawing.Size(524, 237);
                this.Panel1.TabIndex = 2;
                // 
                // pic1
                // 
                this.pic1.Location = new System.Drawing.Point(9, 55);
                this.pic1.Name = StringTable.CXtvlDkCPA(2200);
                this.pic1.Size = new System.Drawing.Size(48, 48);
                this.pic1.TabIndex = 207;
                this.pic1.TabStop = false;
                // 
                // lblMsg
                // 
                this.lblMsg.AutoEllipsis = true;
                this.lblMsg.ForeColor = System.Drawing.Color.Black;
                this.lblMsg.Location = new System.Drawing.Point(62, 55);
                this.lblMsg.Name = StringTable.CXtvlDkCPA(1340);
                this.lblMsg.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
                this.lblMsg.Size = new System.Drawing.Size(446, 89);
                this.lblMsg.TabIndex = 206;
                this.lblMsg.Text = StringTable.CXtvlDkCPA(2204);
                // 
                // border2
                // 
                this.border2.BackColor = System.Drawing.Color.WhiteSmoke;
                this.border2.Controls.Add(this.btn1);
                this.border2.Controls.Add(this.btnCancel);
                this.border2.Controls.Add(this.lblPercent);
                this.border2.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.border2.Location = new System.Drawing.Point(0, 187);
                this.border2.Name = StringTable.CXtvlDkCPA(1012);
                this.border2.Size = new System.Drawing.Size(524, 50);
                this.border2.TabIndex = 205;
                // 
                // btn1
                // 
                this.btn1.BackColor = System.Drawing.Color.SteelBlue;
                this.btn1.FlatAppearance.BorderSize = 0;
                this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btn1.ForeColor = System.Drawing.Color.White;
                this.btn1.Location = new System.Drawing.Point(322, 11);
                this.btn1.Name = StringTable.CXtvlDkCPA(1024);
                this.btn1.Size = new System.Drawing.Size(90, 28);
                this.btn1.TabIndex = 26;
                this.btn1.Text = StringTable.CXtvlDkCPA(1324);
                this.btn1.UseVisualStyleBackColor = false;
                // 
                // btnCancel
                // 
                this.btnCancel.BackColor = System.Drawing.Color.SteelBlue;
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnCancel.ForeColor = System.Drawing.Color.White;
                this.btnCancel.Location = new System.Drawing.Point(418, 11);
                this.btnCancel.Name = StringTable.CXtvlDkCPA(1032);
                this.btnCancel.Size = new System.Drawing.Size(90, 28);
                this.btnCancel.TabIndex = 25;
                this.btnCancel.Text = StringTable.CXtvlDkCPA(1328);
                this.btnCancel.UseVisualStyleBackColor = false;
                // 
                // lblPercent
                // 
                this.lblPercent.AutoSize = true;
                this.lblPercent.Font = new System.Drawing.Font(StringTable.CXtvlDkCPA(88), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPercent.Location = new System.Drawing.Point(6, 16);
                this.lblPercent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
                this.lblPercent.Name = StringTable.CXtvlDkCPA(1016);
                this.lblPercent.Size = new System.Drawing.Size(17, 17);
                this.lblPercent.TabIndex = 103;
                this.lblPercent.Text = StringTable.CXtvlDkCPA(1020);
                this.lblPercent.Visible = false;
                // 
                // lblWarning
                // 
                this.lblWarning.BackColor = System.Drawing.Color.MistyRose;
                this.lblWarning.Dock = System.Windows.Forms.DockStyle.Top;
                this.lblWarning.Font = new System.Drawing.Font(StringTable.CXtvlDkCPA(88), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); 
                this.lblWarning.Location = new System.Drawing.Point(0, 0);
                this.lblWarning.Name = StringTable.CXtvlDkCPA(2208);
                this.lblWarning.Padding = new System.Windows.Forms.Padding(5, 7, 10, 0);
                this.lblWarning.Size = new System.Drawing.Size(524, 45);
                this.lblWarning.TabIndex = 98;
                this.lblWarning.Text = StringTable.CXtvlDkCPA(2212);
                // 
                // tblFilter
                // 
                this.tblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.tblFilter.BackColor = System.Drawing.Color.MintCream;
                this.tblFilter.ColumnCount = 2;
                this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.tblFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.tblFilter.Controls.Add(this.chk2, 1, 0);
                this.tblFilter.Controls.Add(this.chk1, 0, 0);
                this.tblFilter.Location = new System.Drawing.Point(0, 148);
                this.tblFilter.Name = StringTable.CXtvlDkCPA(1784);
                this.tblFilter.RowCount = 1;
                this.tblFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.tblFilter.Size = new System.Drawing.Size(524, 30);
                this.tblFilter.TabIndex = 100;
                // 
                // chk2
                // 
                this.chk2.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.chk2.AutoSize = true;
                this.chk2.BackColor = System.Drawing.Color.Transparent;
                this.chk2.ForeColor = System.Drawing.Color.Black;
                this.chk2.Location = new System.Drawing.Point(250, 5);
                this.chk2.Name = StringTable.CXtvlDkCPA(1804);
                this.chk2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
                this.chk2.Size = new System.Drawing.Size(142, 19);
                this.chk2.TabIndex = 6;
                this.chk2.Text = StringTable.CXtvlDkCPA(2216);
                this.chk2.UseVisualStyleBackColor = false;
                // 
                // chk1
                // 
                this.chk1.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.chk1.AutoSize = true;
                this.chk1.BackColor = System.Drawing.Color.Transparent;
                this.chk1.ForeColor = System.Drawing.Color.Black;
                this.chk1.Location = new System.Drawing.Point(3, 5);
                this.chk1.Name = StringTable.CXtvlDkCPA(1796);
                this.chk1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
                this.chk1.Size = new System.Drawing.Size(241, 19);
                this.chk1.TabIndex = 7;
                this.chk1.Text = StringTable.CXtvlDkCPA(2220);
                this.chk1.UseVisualStyleBackColor = false;

                // 
                // ImageList1
                // 
                this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.CXtvlDkCPA(1040))));
                this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
                this.ImageList1.Images.SetKeyName(0, StringTable.CXtvlDkCPA(1044));
                this.ImageList1.Images.SetKeyName(1, StringTable.CXtvlDkCPA(1048));
                this.ImageList1.Images.SetKeyName(2, StringTable.CXtvlDkCPA(1052));
                this.ImageList1.Images.SetKeyName(3, StringTable.CXtvlDkCPA(1056));
                // 
                // DuplicateActionForm
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.CancelButton = this.btnCancel;
                this.ClientSize = new System.Drawing.Size(530, 270);
                this.Controls.Add(this.Panel1);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = StringTable.CXtvlDkCPA(2224);
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Text = StringTable.CXtvlDkCPA(2224);
                this.Controls.SetChildIndex(this.Panel1, 0);
                this.Panel1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
                this.border2.ResumeLayout(false);
                this.border2.PerformLayout();
                this.tblFilter.ResumeLayout(false);
                this.tblFilter.PerformLayout();
                this.ResumeLayout(false);
            }
        }

        private System.Windows.Forms.CheckBox _chk1;

        private System.Windows.Forms.Button _btn1;

        private System.Windows.Forms.Button _btnCancel;

        internal virtual System.Windows.Forms.Panel Panel1 { get; set; }

        internal virtual System.Windows.Forms.Label lblWarning { get; set; }

        internal virtual System.Windows.Forms.TableLayoutPanel tblFilter { get; set; }

        internal virtual System.Windows.Forms.CheckBox chk2 { get; set; }

        internal virtual System.Windows.Forms.CheckBox chk1
        {
            get
            {
                return this._chk1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = new System.EventHandler(this.chk1_CheckedChanged);
                if (this._chk1 != null)
                {
                    this._chk1.CheckedChanged -= eventHandler;
                }
                this._chk1 = value;
                if (this._chk1 != null)
                {
                    this._chk1.CheckedChanged += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblPercent { get; set; }

        internal virtual System.Windows.Forms.Panel border2 { get; set; }

        internal virtual System.Windows.Forms.Button btn1
        {
            get
            {
                return this._btn1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.btn1_Click);
                if (this._btn1 != null)
                {
                    this._btn1.Click -= handler;
                }
                this._btn1 = value;
                if (this._btn1 != null)
                {
                    this._btn1.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnCancel
        {
            get
            {
                return this._btnCancel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.btnCancel_Click);
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click -= handler;
                }
                this._btnCancel = value;
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblMsg { get; set; }

        internal virtual System.Windows.Forms.PictureBox pic1 { get; set; }

        internal virtual System.Windows.Forms.ImageList ImageList1 { get; set; }
    }
}
