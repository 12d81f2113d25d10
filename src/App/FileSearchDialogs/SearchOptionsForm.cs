/*
 * A filter dialog that collects a file mask, a size range and a date range and hands them to its
 * caller as three strings in public fields. Form Load and FormClosing handlers are attached in the
 * constructor. Control handlers are attached by the property setters when InitializeComponent
 * assigns each control. Load localizes the captions and syncs which controls are enabled.
 * btnOK_Click builds fSize and fDate, sets the result to OK and calls Close. FormClosing then runs
 * on every close attempt: it sets fMask, may veto the close over an inverted size range, and saves
 * AppState.xSettings.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FileScanner;
using Forms;
using ComboControls;

namespace App.FileSearchDialogs
{
    [DesignerGenerated()]
    public class SearchOptionsForm : FormBase
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null. InitializeComponent as written never
        /// assigns it, so it stays null unless something else sets it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Set in FormClosing on every close, so it is filled even when the dialog is closed
        /// without OK. A blank or all-space mask becomes "*"; any other text is kept untrimmed,
        /// e.g. "*.exe, *.msi".
        /// </summary>
        public string fMask;
        /// <summary>
        /// Set only by btnOK_Click. It is "none" when the range box is checked or either bound is
        /// blank, otherwise "min,max,unit", e.g. "10,200,MB".
        /// </summary>
        public string fSize;
        /// <summary>
        /// Set only by btnOK_Click. It is "All", or "from,to,option", with both dates in the
        /// pickers' MM/dd/yy text and option being the cmbDate label such as "Last week".
        /// </summary>
        public string fDate;

        /// <summary>
        /// Load and FormClosing are attached before InitializeComponent. The control handlers are
        /// attached inside that call, because each control property setter hooks its events when
        /// the designer code assigns the control.
        /// </summary>
        public SearchOptionsForm()
        {
            this.FormClosing += new FormClosingEventHandler(this.SearchOptionsForm_FormClosing);
            this.Load += new EventHandler(this.SearchOptionsForm_Load);
            this.InitializeComponent();
        }

        // Form reemplaza a Dispose para limpiar la lista de componentes.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally so the base cleanup still runs even if disposing the
            // component container throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        // Puede modificarse usando el Diseñador de Windows Forms.
        // No lo modifique con el editor de código.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchOptionsForm));
            this.border2 = new Panel();
            this.btnOK = new Button();
            this.lblMsg = new Label();
            this.PictureBox1 = new PictureBox();
            this.grpSize = new GroupBox();
            this.txtSizeOption = new FilterComboBox();
            this.chkSizeRange = new CheckBox();
            this.txtSize1 = new TextBox();
            this.Label7 = new Label();
            this.txtSize2 = new TextBox();
            this.grpDate = new GroupBox();
            this.cmbDate = new FilterComboBox();
            this.txtDate1 = new DateTimePicker();
            this.Label6 = new Label();
            this.txtDate2 = new DateTimePicker();
            this.Panel1 = new Panel();
            this.grpMask = new GroupBox();
            this.txtFileMask = new ComboBox();
            this.border2.SuspendLayout();
            ((ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.grpSize.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.grpMask.SuspendLayout();
            this.SuspendLayout();
            this.border2.BackColor = Color.WhiteSmoke;
            this.border2.Controls.Add(this.btnOK);
            this.border2.Dock = DockStyle.Bottom;
            this.border2.Location = new Point(1, 249);
            this.border2.Name = "border2";
            this.border2.Size = new Size(558, 50);
            this.border2.TabIndex = 204;
            this.btnOK.BackColor = Color.SteelBlue;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(439, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 28);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.lblMsg.AutoSize = true;
            this.lblMsg.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblMsg.Location = new Point(35, 54);
            this.lblMsg.Margin = new Padding(0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(332, 30);
            this.lblMsg.TabIndex = 210;
            this.lblMsg.Text = "You can use modifiers according to GLOB rules. Example: *somefile?.*, file*.txt\r\nyou can enter more than one mask split by coma: *.exe, *.msi";
            this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            this.PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new Point(14, 61);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(16, 16);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 211;
            this.PictureBox1.TabStop = false;
            this.grpSize.Controls.Add(this.txtSizeOption);
            this.grpSize.Controls.Add(this.chkSizeRange);
            this.grpSize.Controls.Add(this.txtSize1);
            this.grpSize.Controls.Add(this.Label7);
            this.grpSize.Controls.Add(this.txtSize2);
            this.grpSize.ForeColor = Color.FromArgb(64, 64, 64);
            this.grpSize.Location = new Point(298, 108);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new Size(249, 100);
            this.grpSize.TabIndex = 207;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "File size";
            this.txtSizeOption.DrawMode = DrawMode.OwnerDrawFixed;
            this.txtSizeOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtSizeOption.FormattingEnabled = true;
            this.txtSizeOption.Items.AddRange(new object[] {
                "KB",
                "MB",
                "GB"});
            this.txtSizeOption.Location = new Point(179, 58);
            this.txtSizeOption.Name = "txtSizeOption";
            this.txtSizeOption.Size = new Size(54, 24);
            this.txtSizeOption.TabIndex = 192;
            this.chkSizeRange.AutoSize = true;
            this.chkSizeRange.BackColor = Color.Transparent;
            this.chkSizeRange.ForeColor = Color.FromArgb(64, 64, 64);
            this.chkSizeRange.Location = new Point(16, 32);
            this.chkSizeRange.Name = "chkSizeRange";
            this.chkSizeRange.Size = new Size(91, 19);
            this.chkSizeRange.TabIndex = 2;
            this.chkSizeRange.Text = "Size range";
            this.chkSizeRange.UseVisualStyleBackColor = false;
            this.txtSize1.BackColor = Color.White;
            this.txtSize1.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.txtSize1.Location = new Point(15, 58);
            this.txtSize1.Multiline = true;
            this.txtSize1.Name = "txtSize1";
            this.txtSize1.Size = new Size(65, 24);
            this.txtSize1.TabIndex = 3;
            this.txtSize1.WordWrap = false;
            this.Label7.AutoSize = true;
            this.Label7.BackColor = Color.Transparent;
            this.Label7.Font = new Font("Segoe UI Semilight", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.Label7.ForeColor = Color.SteelBlue;
            this.Label7.Location = new Point(84, 57);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(19, 23);
            this.Label7.TabIndex = 191;
            this.Label7.Text = "-";
            this.txtSize2.BackColor = Color.White;
            this.txtSize2.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.txtSize2.Location = new Point(108, 58);
            this.txtSize2.Margin = new Padding(3, 3, 0, 3);
            this.txtSize2.Multiline = true;
            this.txtSize2.Name = "txtSize2";
            this.txtSize2.Size = new Size(65, 24);
            this.txtSize2.TabIndex = 4;
            this.grpDate.Controls.Add(this.cmbDate);
            this.grpDate.Controls.Add(this.txtDate1);
            this.grpDate.Controls.Add(this.Label6);
            this.grpDate.Controls.Add(this.txtDate2);
            this.grpDate.ForeColor = Color.FromArgb(64, 64, 64);
            this.grpDate.Location = new Point(11, 108);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new Size(278, 100);
            this.grpDate.TabIndex = 206;
            this.grpDate.TabStop = false;
            this.grpDate.Text = "File date";
            this.cmbDate.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbDate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.Items.AddRange(new object[] {
                "All",
                "Last 24hs",
                "Last week"});
            this.cmbDate.Location = new Point(14, 28);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new Size(250, 24);
            this.cmbDate.TabIndex = 185;
            this.txtDate1.CustomFormat = "MM/dd/yy";
            this.txtDate1.Format = DateTimePickerFormat.Custom;
            this.txtDate1.Location = new Point(14, 61);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.Size = new Size(108, 23);
            this.txtDate1.TabIndex = 7;
            this.Label6.AutoSize = true;
            this.Label6.BackColor = Color.Transparent;
            this.Label6.Font = new Font("Segoe UI Semilight", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.Label6.ForeColor = Color.SteelBlue;
            this.Label6.Location = new Point(129, 59);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(19, 23);
            this.Label6.TabIndex = 184;
            this.Label6.Text = "-";
            this.txtDate2.CustomFormat = "MM/dd/yy";
            this.txtDate2.Format = DateTimePickerFormat.Custom;
            this.txtDate2.Location = new Point(156, 60);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.Size = new Size(108, 23);
            this.txtDate2.TabIndex = 8;
            this.Panel1.BackColor = Color.White;
            this.Panel1.Controls.Add(this.grpMask);
            this.Panel1.Controls.Add(this.grpSize);
            this.Panel1.Controls.Add(this.grpDate);
            this.Panel1.Dock = DockStyle.Fill;
            this.Panel1.Location = new Point(1, 31);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new Size(558, 218);
            this.Panel1.TabIndex = 208;
            this.grpMask.Controls.Add(this.txtFileMask);
            this.grpMask.Controls.Add(this.lblMsg);
            this.grpMask.Controls.Add(this.PictureBox1);
            this.grpMask.ForeColor = Color.FromArgb(64, 64, 64);
            this.grpMask.Location = new Point(11, 11);
            this.grpMask.Name = "grpMask";
            this.grpMask.Size = new Size(536, 91);
            this.grpMask.TabIndex = 209;
            this.grpMask.TabStop = false;
            this.grpMask.Text = "File mask:";
            this.txtFileMask.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            this.txtFileMask.ForeColor = Color.FromArgb(64, 64, 64);
            this.txtFileMask.FormattingEnabled = true;
            this.txtFileMask.Items.AddRange(new object[] {
                "*",
                "*.doc, *.pdf",
                "**.doc*, **.pdf*",
                "*.exe, *.msi, *.zip, *.rar",
                "*.xls, *.xlsx, *.doc, *.docx, *.txt, *.rtf, *.pdf",
                "*.mp3, *.flac, *.wma, *.wav",
                "*.png, *.jpg, *.bmp, *.jpeg, *.tiff",
                "*.avi, *.mkv, *.mov, *.mp4, *.flv"});
            this.txtFileMask.Location = new Point(14, 23);
            this.txtFileMask.Name = "txtFileMask";
            this.txtFileMask.Size = new Size(506, 25);
            this.txtFileMask.TabIndex = 0;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(560, 300);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.border2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchOptionsForm";
            this.Padding = new Padding(1);
            this.ShowInTaskbar = false;
            this.Text = "Filter results";
            this.Controls.SetChildIndex(this.border2, 0);
            this.Controls.SetChildIndex(this.Panel1, 0);
            this.border2.ResumeLayout(false);
            ((ISupportInitialize)(this.PictureBox1)).EndInit();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.grpMask.ResumeLayout(false);
            this.grpMask.PerformLayout();
            this.ResumeLayout(false);
        }

        [AccessedThroughProperty("border2")]
        private Panel _border2;

        /// <summary>
        /// A plain storage property, like most control properties here. Only the setters of btnOK,
        /// chkSizeRange, txtSize1, txtSize2 and cmbDate also move event handlers.
        /// </summary>
        internal virtual Panel border2
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._border2;
            }

            // Synchronized locks this form instance for the whole setter, so two threads replacing
            // the same control cannot interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._border2 = value;
            }
        }

        [AccessedThroughProperty("btnOK")]
        private Button _btnOK;

        /// <summary>
        /// The designer gives btnOK DialogResult.Cancel, but btnOK_Click sets the form's
        /// DialogResult to OK itself before closing. A close completed through this button
        /// therefore reports OK rather than Cancel.
        /// </summary>
        internal virtual Button btnOK
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // A fresh delegate over the same method and instance compares equal to the one
                // added earlier. So -= detaches it from the old button before += attaches it to
                // the new one, and assigning null only detaches.
                EventHandler handler = new EventHandler(this.btnOK_Click);
                if (this._btnOK != null)
                {
                    this._btnOK.Click -= handler;
                }

                this._btnOK = value;
                if (this._btnOK != null)
                {
                    this._btnOK.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("grpSize")]
        private GroupBox _grpSize;

        internal virtual GroupBox grpSize
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._grpSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._grpSize = value;
            }
        }

        [AccessedThroughProperty("chkSizeRange")]
        private CheckBox _chkSizeRange;

        internal virtual CheckBox chkSizeRange
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._chkSizeRange;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // The same swap as for btnOK: CheckedChanged moves to the new checkbox, so the
                // size boxes keep following its state.
                EventHandler handler = new EventHandler(this.chkSizeRange_CheckedChanged);
                if (this._chkSizeRange != null)
                {
                    this._chkSizeRange.CheckedChanged -= handler;
                }

                this._chkSizeRange = value;
                if (this._chkSizeRange != null)
                {
                    this._chkSizeRange.CheckedChanged += handler;
                }
            }
        }

        [AccessedThroughProperty("txtSize1")]
        private TextBox _txtSize1;

        internal virtual TextBox txtSize1
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtSize1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // The digit-only KeyPress filter is attached here, so it applies only once
                // InitializeComponent has assigned the box.
                KeyPressEventHandler handler = new KeyPressEventHandler(this.txtSize1_KeyPress);
                if (this._txtSize1 != null)
                {
                    this._txtSize1.KeyPress -= handler;
                }

                this._txtSize1 = value;
                if (this._txtSize1 != null)
                {
                    this._txtSize1.KeyPress += handler;
                }
            }
        }

        [AccessedThroughProperty("Label7")]
        private Label _Label7;

        internal virtual Label Label7
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._Label7 = value;
            }
        }

        [AccessedThroughProperty("txtSize2")]
        private TextBox _txtSize2;

        internal virtual TextBox txtSize2
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtSize2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // The same digit filter hookup as txtSize1, for the upper bound.
                KeyPressEventHandler handler = new KeyPressEventHandler(this.txtSize2_KeyPress);
                if (this._txtSize2 != null)
                {
                    this._txtSize2.KeyPress -= handler;
                }

                this._txtSize2 = value;
                if (this._txtSize2 != null)
                {
                    this._txtSize2.KeyPress += handler;
                }
            }
        }

        [AccessedThroughProperty("grpDate")]
        private GroupBox _grpDate;

        internal virtual GroupBox grpDate
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._grpDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._grpDate = value;
            }
        }

        [AccessedThroughProperty("txtDate1")]
        private DateTimePicker _txtDate1;

        internal virtual DateTimePicker txtDate1
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtDate1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._txtDate1 = value;
            }
        }

        [AccessedThroughProperty("Label6")]
        private Label _Label6;

        internal virtual Label Label6
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._Label6 = value;
            }
        }

        [AccessedThroughProperty("txtDate2")]
        private DateTimePicker _txtDate2;

        internal virtual DateTimePicker txtDate2
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtDate2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._txtDate2 = value;
            }
        }

        [AccessedThroughProperty("cmbDate")]
        private FilterComboBox _cmbDate;

        internal virtual FilterComboBox cmbDate
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._cmbDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // SelectedIndexChanged moves with the combo, so the date pickers follow the
                // current choice.
                EventHandler handler = new EventHandler(this.cmbDate_SelectedIndexChanged);
                if (this._cmbDate != null)
                {
                    this._cmbDate.SelectedIndexChanged -= handler;
                }

                this._cmbDate = value;
                if (this._cmbDate != null)
                {
                    this._cmbDate.SelectedIndexChanged += handler;
                }
            }
        }

        [AccessedThroughProperty("txtSizeOption")]
        private FilterComboBox _txtSizeOption;

        internal virtual FilterComboBox txtSizeOption
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtSizeOption;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._txtSizeOption = value;
            }
        }

        [AccessedThroughProperty("Panel1")]
        private Panel _Panel1;

        internal virtual Panel Panel1
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._Panel1 = value;
            }
        }

        [AccessedThroughProperty("grpMask")]
        private GroupBox _grpMask;

        internal virtual GroupBox grpMask
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._grpMask;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._grpMask = value;
            }
        }

        [AccessedThroughProperty("lblMsg")]
        private Label _lblMsg;

        internal virtual Label lblMsg
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._lblMsg;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._lblMsg = value;
            }
        }

        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        internal virtual PictureBox PictureBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._PictureBox1 = value;
            }
        }

        [AccessedThroughProperty("txtFileMask")]
        private ComboBox _txtFileMask;

        internal virtual ComboBox txtFileMask
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._txtFileMask;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                this._txtFileMask = value;
            }
        }

        /// <summary>
        /// Runs for any close, including the title-bar button, and runs after btnOK_Click when OK
        /// was pressed. A cancel here leaves the dialog open with fSize and fDate already rebuilt.
        /// </summary>
        private void SearchOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.fMask = this.txtFileMask.Text;
            // Trim only drives the blank test. A mask of spaces becomes "*", so every file name
            // matches.
            if (Operators.CompareString(Strings.Trim(this.fMask), "", false) == 0)
                this.fMask = "*";
            // The range check is skipped while chkSizeRange is checked or the upper box is blank,
            // because btnOK_Click then reports "none". Val reads a non-numeric box as 0.
            if (!this.chkSizeRange.Checked && Operators.CompareString(Strings.Trim(this.txtSize2.Text), "", false) != 0 && Conversion.Val(this.txtSize1.Text) > Conversion.Val(this.txtSize2.Text))
            {
                // Example: lower "500", upper "20", range unchecked. Since 500 > 20, the message
                // shows, focus moves to the upper box and the close is cancelled.
                Interaction.MsgBox("The lowest cannot be higher than the highest", MsgBoxStyle.OkOnly, "Error");
                this.txtSize2.Focus();
                e.Cancel = true;
            }
            // Runs after the range check even when e.Cancel was set, so settings are saved on each
            // close attempt, whether vetoed or not.
            AppState.xSettings.Save();
        }

        /// <summary>
        /// Replaces the designer captions with text looked up by numeric keys in their string form
        /// (117 becomes "117"), passing an empty string as the second argument.
        /// </summary>
        private void SearchOptionsForm_Load(object sender, EventArgs e)
        {
            this.Text = AppState.Lang.GetValue(Conversions.ToString(117), "");
            this.grpMask.Text = AppState.Lang.GetValue(Conversions.ToString(30), "");
            this.grpDate.Text = AppState.Lang.GetValue(Conversions.ToString(118), "");
            this.grpSize.Text = AppState.Lang.GetValue(Conversions.ToString(119), "");
            // Two lookups are joined with CRLF to keep the hint label on two lines, as in the
            // designer text.
            this.lblMsg.Text = AppState.Lang.GetValue(Conversions.ToString(122), "") + "\r\n" + AppState.Lang.GetValue(Conversions.ToString(123), "");
            this.btnOK.Text = AppState.Lang.GetValue(Conversions.ToString(187), "");
            this.txtSize1.Enabled = !this.chkSizeRange.Checked;
            this.txtSize2.Enabled = !this.chkSizeRange.Checked;
            this.txtSizeOption.Enabled = !this.chkSizeRange.Checked;
            // Load makes the enabled state match whatever chkSizeRange and cmbDate hold when the
            // form is shown, since their change handlers fire only on later changes. A blank date
            // selection counts as "All", as btnOK_Click reads it.
            this.txtDate1.Enabled = Operators.CompareString(this.cmbDate.Text, "All", false) != 0 & Operators.CompareString(this.cmbDate.Text, "", false) != 0;
            this.txtDate2.Enabled = Operators.CompareString(this.cmbDate.Text, "All", false) != 0 & Operators.CompareString(this.cmbDate.Text, "", false) != 0;
        }

        /// <summary>
        /// The live counterpart of the Load lines. Checking the box greys out both bounds and the
        /// unit, matching btnOK_Click, which then ignores them and reports "none".
        /// </summary>
        private void chkSizeRange_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSize1.Enabled = !this.chkSizeRange.Checked;
            this.txtSize2.Enabled = !this.chkSizeRange.Checked;
            this.txtSizeOption.Enabled = !this.chkSizeRange.Checked;
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "All" in the designer item list. Load tests the text instead, so with no
            // selection at load the pickers start disabled.
            this.txtDate1.Enabled = this.cmbDate.SelectedIndex != 0;
            // With index 1 or 2 ("Last 24hs", "Last week"), both pickers become editable. Their
            // values are what btnOK_Click writes into fDate.
            this.txtDate2.Enabled = this.cmbDate.SelectedIndex != 0;
        }

        /// <summary>
        /// Builds only fSize and fDate. The mask and the size-range check are left to FormClosing,
        /// which Close triggers.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Uses | so all three conditions are evaluated, and any one of them gives "none".
            // Example: lower "10", upper "200" and no unit chosen gives "10,200,KB"; lower "10"
            // with a blank upper gives "none".
            if (this.chkSizeRange.Checked | Operators.CompareString(Strings.Trim(this.txtSize1.Text), "", false) == 0 | Operators.CompareString(Strings.Trim(this.txtSize2.Text), "", false) == 0)
                this.fSize = "none";
            else
                this.fSize = string.Format("{0},{1},{2}", this.txtSize1.Text, this.txtSize2.Text, Operators.CompareString(this.txtSizeOption.Text, "", false) != 0 ? this.txtSizeOption.Text : "KB");
            // A blank date choice is written back to the combo as "All", so the control and fDate
            // agree on it.
            this.cmbDate.Text = Operators.CompareString(this.cmbDate.Text, "", false) != 0 ? this.cmbDate.Text : "All";
            // Any other choice stores both picker texts in their MM/dd/yy custom format, followed
            // by the choice label.
            if (Operators.CompareString(this.cmbDate.Text, "All", false) == 0)
                this.fDate = "All";
            else
                this.fDate = string.Format("{0},{1},{2}", this.txtDate1.Text, this.txtDate2.Text, this.cmbDate.Text);
            // DialogResult is set before Close so the caller receives OK. Close raises
            // FormClosing, which can still keep the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtSize1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only backspace (code 8) and the digits '0' to '9' (codes 48 to 57).
            // Anything else is marked handled and never reaches the box, so "1.5" or "-3" cannot
            // be typed.
            if (Strings.Asc(e.KeyChar) != 8 && (Strings.Asc(e.KeyChar) < 48 | Strings.Asc(e.KeyChar) > 57))
                e.Handled = true;
        }

        private void txtSize2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same filter as txtSize1, keeping the upper bound to whole, non-negative numbers
            // for the Val comparison in FormClosing.
            if (Strings.Asc(e.KeyChar) != 8 && (Strings.Asc(e.KeyChar) < 48 | Strings.Asc(e.KeyChar) > 57))
                e.Handled = true;
        }
    }
}
