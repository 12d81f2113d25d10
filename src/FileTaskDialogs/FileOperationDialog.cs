/*
 * Runs a bulk delete, move or backup over the rows marked in AppState.DupesList and shows its
 * progress. On load the form counts the marked rows and closes if there are none; otherwise it
 * sets the icon, message and two mode-dependent check boxes from operationMode. The start button
 * checks the licence fields, locks the controls and starts one of two BackgroundWorkers. While a
 * worker runs it writes progressText, and a UI timer copies that text into lblPercent. The cancel
 * button sets a flag that the worker loops check before each row, and each worker's completion
 * handler stops the timer and closes the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using AppSupport;
using DupeModels;
using FileScanner;

namespace FileTaskDialogs
{
	[DesignerGenerated]
	public class FileOperationDialog : Forms.FormBase
	{
		/// <summary>
		/// Holds the ImageList created with this container, so Dispose releases it along with the
		/// form.
		/// </summary>
		private IContainer components;

		[AccessedThroughProperty("Panel1")]
		private Panel _Panel1;

		[AccessedThroughProperty("lblWarning")]
		private Label _lblWarning;

		[AccessedThroughProperty("tblFilter")]
		private TableLayoutPanel _tblFilter;

		[AccessedThroughProperty("chk2")]
		private CheckBox _chk2;

		[AccessedThroughProperty("chk1")]
		private CheckBox _chk1;

		[AccessedThroughProperty("lblPercent")]
		private Label _lblPercent;

		[AccessedThroughProperty("border2")]
		private Panel _border2;

		[AccessedThroughProperty("btn1")]
		private Button _btn1;

		[AccessedThroughProperty("btnCancel")]
		private Button _btnCancel;

		[AccessedThroughProperty("lblMsg")]
		private Label _lblMsg;

		[AccessedThroughProperty("pic1")]
		private PictureBox _pic1;

		[AccessedThroughProperty("ImageList1")]
		private ImageList _ImageList1;

		/// <summary>
		/// Compared case-sensitively against "[DELETE]", "[MOVE]" and "[B/KUP]", and also used as
		/// the window title and progress prefix.
		/// </summary>
		public string operationMode;

		/// <summary>
		/// Destination root for move and backup. It is inserted into the message text and passed as
		/// the argument to the process started after a move or backup.
		/// </summary>
		public string targetFolder;

		/// <summary>
		/// Set once in Load. It is the denominator of the progress percentage in both worker loops.
		/// </summary>
		public int totalCount;

		[AccessedThroughProperty("xTimer")]
		private Timer _xTimer;

		[AccessedThroughProperty("bwWorker")]
		private BackgroundWorker _bwWorker;

		[AccessedThroughProperty("bwWorker2")]
		private BackgroundWorker _bwWorker2;

		/// <summary>
		/// Assigned by the worker thread and read by xTimer_Tick on the UI thread, so the label
		/// itself is only touched on the UI thread.
		/// </summary>
		private string progressText;

		/// <summary>
		/// Set on the UI thread and read by the worker before each row. A row that is already being
		/// processed still finishes.
		/// </summary>
		private bool cancelRequested;

		/// <summary>
		/// Holds the List&lt;FileEntry&gt; built in Load. After that, only its count is used.
		/// </summary>
		private object selectedRows;

		public FileOperationDialog()
		{
			// The timer and workers are assigned through their properties, so their setters attach
			// Tick, DoWork and RunWorkerCompleted before InitializeComponent runs.
			base.Load += new EventHandler(this.FileOperationDialog_Load);
			this.xTimer = new Timer();
			this.bwWorker = new BackgroundWorker();
			this.bwWorker2 = new BackgroundWorker();
			this.InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && this.components != null) {
					this.components.Dispose();
				}
			} finally {
				// The finally block makes sure the base form is disposed even if disposing the
				// container throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Lays out the controls. Most of the texts set here are replaced by language strings in
		/// Load, and the four ImageList images are picked by index there.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FileOperationDialog));
			this.Panel1 = new Panel();
			this.pic1 = new PictureBox();
			this.lblMsg = new Label();
			this.border2 = new Panel();
			this.btn1 = new Button();
			this.btnCancel = new Button();
			this.lblPercent = new Label();
			this.lblWarning = new Label();
			this.tblFilter = new TableLayoutPanel();
			this.chk2 = new CheckBox();
			this.chk1 = new CheckBox();
			this.ImageList1 = new ImageList(this.components);
			this.Panel1.SuspendLayout();
			((ISupportInitialize)this.pic1).BeginInit();
			this.border2.SuspendLayout();
			this.tblFilter.SuspendLayout();
			this.SuspendLayout();
			this.Panel1.BackColor = Color.White;
			this.Panel1.Controls.Add(this.pic1);
			this.Panel1.Controls.Add(this.lblMsg);
			this.Panel1.Controls.Add(this.border2);
			this.Panel1.Controls.Add(this.lblWarning);
			this.Panel1.Controls.Add(this.tblFilter);
			this.Panel1.Dock = DockStyle.Fill;
			this.Panel1.Location = new Point(3, 30);
			this.Panel1.Name = StringTable.Get(280);
			this.Panel1.Size = new Size(524, 237);
			this.Panel1.TabIndex = 2;
			this.pic1.Location = new Point(9, 55);
			this.pic1.Name = StringTable.Get(1808);
			this.pic1.Size = new Size(48, 48);
			this.pic1.TabIndex = 207;
			this.pic1.TabStop = false;
			this.lblMsg.AutoEllipsis = true;
			this.lblMsg.ForeColor = Color.Black;
			this.lblMsg.Location = new Point(62, 55);
			this.lblMsg.Name = StringTable.Get(972);
			this.lblMsg.Padding = new Padding(0, 5, 0, 0);
			this.lblMsg.Size = new Size(446, 89);
			this.lblMsg.TabIndex = 206;
			this.lblMsg.Text = StringTable.Get(1812);
			this.border2.BackColor = Color.WhiteSmoke;
			this.border2.Controls.Add(this.btn1);
			this.border2.Controls.Add(this.btnCancel);
			this.border2.Controls.Add(this.lblPercent);
			this.border2.Dock = DockStyle.Bottom;
			this.border2.Location = new Point(0, 187);
			this.border2.Name = StringTable.Get(648);
			this.border2.Size = new Size(524, 50);
			this.border2.TabIndex = 205;
			this.btn1.BackColor = Color.SteelBlue;
			this.btn1.FlatAppearance.BorderSize = 0;
			this.btn1.FlatStyle = FlatStyle.Flat;
			this.btn1.ForeColor = Color.White;
			this.btn1.Location = new Point(322, 11);
			this.btn1.Name = StringTable.Get(660);
			this.btn1.Size = new Size(90, 28);
			this.btn1.TabIndex = 26;
			this.btn1.Text = StringTable.Get(956);
			this.btn1.UseVisualStyleBackColor = false;
			this.btnCancel.BackColor = Color.SteelBlue;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Location = new Point(418, 11);
			this.btnCancel.Name = StringTable.Get(668);
			this.btnCancel.Size = new Size(90, 28);
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = StringTable.Get(960);
			this.btnCancel.UseVisualStyleBackColor = false;
			this.lblPercent.AutoSize = true;
			this.lblPercent.Font = new Font(StringTable.Get(88), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPercent.Location = new Point(6, 16);
			this.lblPercent.Margin = new Padding(0, 3, 3, 3);
			this.lblPercent.Name = StringTable.Get(652);
			this.lblPercent.Size = new Size(17, 17);
			this.lblPercent.TabIndex = 103;
			this.lblPercent.Text = StringTable.Get(656);
			this.lblPercent.Visible = false;
			this.lblWarning.BackColor = Color.MistyRose;
			this.lblWarning.Dock = DockStyle.Top;
			this.lblWarning.Font = new Font(StringTable.Get(88), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWarning.ForeColor = Color.FromArgb(64, 64, 64);
			this.lblWarning.Location = new Point(0, 0);
			this.lblWarning.Name = StringTable.Get(1816);
			this.lblWarning.Padding = new Padding(5, 7, 10, 0);
			this.lblWarning.Size = new Size(524, 45);
			this.lblWarning.TabIndex = 98;
			this.lblWarning.Text = StringTable.Get(1820);
			this.tblFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tblFilter.BackColor = Color.MintCream;
			this.tblFilter.ColumnCount = 2;
			this.tblFilter.ColumnStyles.Add(new ColumnStyle());
			this.tblFilter.ColumnStyles.Add(new ColumnStyle());
			this.tblFilter.Controls.Add(this.chk2, 1, 0);
			this.tblFilter.Controls.Add(this.chk1, 0, 0);
			this.tblFilter.Location = new Point(0, 148);
			this.tblFilter.Name = StringTable.Get(1380);
			this.tblFilter.RowCount = 1;
			this.tblFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tblFilter.Size = new Size(524, 30);
			this.tblFilter.TabIndex = 100;
			this.chk2.Anchor = AnchorStyles.Left;
			this.chk2.AutoSize = true;
			this.chk2.BackColor = Color.Transparent;
			this.chk2.ForeColor = Color.Black;
			this.chk2.Location = new Point(250, 5);
			this.chk2.Name = StringTable.Get(1400);
			this.chk2.Padding = new Padding(0, 0, 10, 0);
			this.chk2.Size = new Size(142, 19);
			this.chk2.TabIndex = 6;
			this.chk2.Text = StringTable.Get(1824);
			this.chk2.UseVisualStyleBackColor = false;
			this.chk1.Anchor = AnchorStyles.Left;
			this.chk1.AutoSize = true;
			this.chk1.BackColor = Color.Transparent;
			this.chk1.ForeColor = Color.Black;
			this.chk1.Location = new Point(3, 5);
			this.chk1.Name = StringTable.Get(1392);
			this.chk1.Padding = new Padding(10, 0, 10, 0);
			this.chk1.Size = new Size(241, 19);
			this.chk1.TabIndex = 7;
			this.chk1.Text = StringTable.Get(1828);
			this.chk1.UseVisualStyleBackColor = false;
			this.ImageList1.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.Get(676));
			this.ImageList1.TransparentColor = Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, StringTable.Get(680));
			this.ImageList1.Images.SetKeyName(1, StringTable.Get(684));
			this.ImageList1.Images.SetKeyName(2, StringTable.Get(688));
			this.ImageList1.Images.SetKeyName(3, StringTable.Get(692));
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(530, 270);
			this.Controls.Add(this.Panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.Get(1832);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = StringTable.Get(1832);
			this.Controls.SetChildIndex(this.Panel1, 0);
			this.Panel1.ResumeLayout(false);
			((ISupportInitialize)this.pic1).EndInit();
			this.border2.ResumeLayout(false);
			this.border2.PerformLayout();
			this.tblFilter.ResumeLayout(false);
			this.tblFilter.PerformLayout();
			this.ResumeLayout(false);
		}

		internal virtual Panel Panel1 {
			get {
				return this._Panel1;
			}
			// The synchronized setters lock the form instance. Plain properties like this one only
			// store the control.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._Panel1 = value;
			}
		}

		internal virtual Label lblWarning {
			get {
				return this._lblWarning;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._lblWarning = value;
			}
		}

		internal virtual TableLayoutPanel tblFilter {
			get {
				return this._tblFilter;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._tblFilter = value;
			}
		}

		internal virtual CheckBox chk2 {
			get {
				return this._chk2;
			}
			// The setter moves the CheckedChanged handler from the old control to the new one, so
			// the box never has two subscriptions.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(this.chk2_CheckedChanged);
				if (this._chk2 != null) {
					this._chk2.CheckedChanged -= handler;
				}
				this._chk2 = value;
				if (this._chk2 != null) {
					this._chk2.CheckedChanged += handler;
				}
			}
		}

		internal virtual CheckBox chk1 {
			get {
				return this._chk1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(this.chk1_CheckedChanged);
				if (this._chk1 != null) {
					this._chk1.CheckedChanged -= handler;
				}
				this._chk1 = value;
				if (this._chk1 != null) {
					this._chk1.CheckedChanged += handler;
				}
			}
		}

		internal virtual Label lblPercent {
			get {
				return this._lblPercent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._lblPercent = value;
			}
		}

		internal virtual Panel border2 {
			get {
				return this._border2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._border2 = value;
			}
		}

		internal virtual Button btn1 {
			get {
				return this._btn1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Same pattern for Click. Replacing btn1 keeps exactly one btn1_Click
				// subscription.
				EventHandler handler = new EventHandler(this.btn1_Click);
				if (this._btn1 != null) {
					this._btn1.Click -= handler;
				}
				this._btn1 = value;
				if (this._btn1 != null) {
					this._btn1.Click += handler;
				}
			}
		}

		internal virtual Button btnCancel {
			get {
				return this._btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(this.btnCancel_Click);
				if (this._btnCancel != null) {
					this._btnCancel.Click -= handler;
				}
				this._btnCancel = value;
				if (this._btnCancel != null) {
					this._btnCancel.Click += handler;
				}
			}
		}

		internal virtual Label lblMsg {
			get {
				return this._lblMsg;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._lblMsg = value;
			}
		}

		internal virtual PictureBox pic1 {
			get {
				return this._pic1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._pic1 = value;
			}
		}

		internal virtual ImageList ImageList1 {
			get {
				return this._ImageList1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ImageList1 = value;
			}
		}

		private Timer xTimer {
			get {
				return this._xTimer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Same pattern for Tick, which is the only link between worker progress and the
				// label.
				EventHandler handler = new EventHandler(this.xTimer_Tick);
				if (this._xTimer != null) {
					this._xTimer.Tick -= handler;
				}
				this._xTimer = value;
				if (this._xTimer != null) {
					this._xTimer.Tick += handler;
				}
			}
		}

		private BackgroundWorker bwWorker {
			get {
				return this._bwWorker;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Both handlers move together, so DoWork never runs without its completion handler
				// closing the form.
				DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.bwWorker_DoWork);
				RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.bwWorker_RunWorkerCompleted);
				if (this._bwWorker != null) {
					this._bwWorker.DoWork -= doWorkHandler;
					this._bwWorker.RunWorkerCompleted -= completedHandler;
				}
				this._bwWorker = value;
				if (this._bwWorker != null) {
					this._bwWorker.DoWork += doWorkHandler;
					this._bwWorker.RunWorkerCompleted += completedHandler;
				}
			}
		}

		private BackgroundWorker bwWorker2 {
			get {
				return this._bwWorker2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(this.bwWorker2_DoWork);
				RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(this.bwWorker2_RunWorkerCompleted);
				if (this._bwWorker2 != null) {
					this._bwWorker2.DoWork -= doWorkHandler;
					this._bwWorker2.RunWorkerCompleted -= completedHandler;
				}
				this._bwWorker2 = value;
				if (this._bwWorker2 != null) {
					this._bwWorker2.DoWork += doWorkHandler;
					this._bwWorker2.RunWorkerCompleted += completedHandler;
				}
			}
		}

		private void FileOperationDialog_Load(object sender, EventArgs e)
		{
			// Takes marked rows in state 0 or 4. For example, five marked rows in states 0, 0, 0,
			// 4 and 2 give totalCount 4.
			object obj = this.selectedRows = (from x in AppState.DupesList
			where x.Mark && (x.RowState == 0 | x.RowState == 4)
			select x).ToList<FileEntry>();
			// selectedRows is typed object, so Count is read by late binding on the List<FileEntry>.
			this.totalCount = Conversions.ToInteger(NewLateBinding.LateGet(obj, null, "Count", new object[0], null, null, null));
			// With nothing marked, a message is shown and the form closes during Load.
			if (this.totalCount == 0) {
				Interaction.MsgBox(AppState.Lang.GetValue(Conversions.ToString(186), ""), MsgBoxStyle.Exclamation, "OFDb.txr");
				base.Close();
			} else {
				base.Text = this.operationMode;
				this.lblWarning.Text = AppState.Lang.GetValue(Conversions.ToString(124), "");
				this.btn1.Text = AppState.Lang.GetValue(Conversions.ToString(133), "");
				this.btnCancel.Text = AppState.Lang.GetValue(Conversions.ToString(134), "");
				if (Operators.CompareString(this.operationMode, "[DELETE]", false) == 0) {
					// Setting chk1 fires chk1_CheckedChanged, which forces chk2 to the opposite
					// value, so the two boxes start as an opposed pair: recycle bin versus
					// permanent delete.
					this.chk1.Checked = true;
					this.chk2.Checked = false;
					this.chk1.Text = AppState.Lang.GetValue(Conversions.ToString(129), "");
					this.chk2.Text = AppState.Lang.GetValue(Conversions.ToString(130), "");
					this.pic1.Image = this.ImageList1.Images[0];
					this.lblMsg.Text = string.Format(AppState.Lang.GetValue(Conversions.ToString(125), ""), this.totalCount);
				} else {
					// In move and backup modes both boxes start checked and their handlers do
					// nothing. chk1 chooses mirrored subfolders in TransferFile, and chk2 opens
					// the target after completion.
					if (Operators.CompareString(this.operationMode, "[MOVE]", false) == 0 || Operators.CompareString(this.operationMode, "[B/KUP]", false) == 0) {
						this.chk1.Text = AppState.Lang.GetValue(Conversions.ToString(131), "");
						this.chk2.Text = AppState.Lang.GetValue(Conversions.ToString(132), "");
						this.chk1.Checked = (this.chk2.Checked = true);
						if (Operators.CompareString(this.operationMode, "[MOVE]", false) == 0) {
							this.pic1.Image = this.ImageList1.Images[2];
							this.lblMsg.Text = string.Format(AppState.Lang.GetValue(Conversions.ToString(127), ""), this.totalCount, this.targetFolder);
						} else {
							this.pic1.Image = this.ImageList1.Images[3];
							this.lblMsg.Text = string.Format(AppState.Lang.GetValue(Conversions.ToString(128), ""), this.totalCount, this.targetFolder);
						}
					}
				}
			}
		}

		private void chk1_CheckedChanged(object sender, EventArgs e)
		{
			// Only delete mode couples the boxes. Changing chk1 flips chk2, and chk2's handler
			// then sets chk1 to the value it already has, so no further event fires.
			if (Operators.CompareString(this.operationMode, "[DELETE]", false) == 0) {
				this.chk2.Checked = !this.chk1.Checked;
			}
		}

		private void chk2_CheckedChanged(object sender, EventArgs e)
		{
			if (Operators.CompareString(this.operationMode, "[DELETE]", false) == 0) {
				// Icon 0 and message 125 go with chk1, the recycle-bin choice in bwWorker_DoWork.
				// Icon 1 and message 126 go with permanent deletion.
				this.chk1.Checked = !this.chk2.Checked;
				if (this.chk1.Checked) {
					this.pic1.Image = this.ImageList1.Images[0];
					this.lblMsg.Text = string.Format(AppState.Lang.GetValue(Conversions.ToString(125), ""), this.totalCount);
				} else {
					this.lblMsg.Text = string.Format(AppState.Lang.GetValue(Conversions.ToString(126), ""), this.totalCount);
					this.pic1.Image = this.ImageList1.Images[1];
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Only raises the flag. The running worker sees it before its next row and then
			// completes normally, and its completion handler closes the form.
			this.cancelRequested = true;
		}

		private void xTimer_Tick(object sender, EventArgs e)
		{
			// Runs on the UI thread, so lblPercent shows the latest row at each tick rather than
			// at every step.
			this.lblPercent.Text = this.progressText;
		}

		private void btn1_Click(object sender, EventArgs e)
		{
			// Passes the three stored settings to the licence object before the key is rebuilt
			// from its fields.
			AppState.License.h5cVdfFZPI(AppState.xSettings.GetValue(StringTable.Get(1852), ""));
			AppState.License.Vu7VJ7ilZb(AppState.xSettings.GetValue(StringTable.Get(1856), ""));
			AppState.License.TTfVZWnxXH(AppState.xSettings.GetValue(StringTable.Get(1860), ""));
			// The key is recomputed from four licence fields joined
			// with StringTable 156. It must equal the stored licence key exactly (case-sensitive).
			string lhs = AppState.License.MOfVpg0dtn(AppState.License.ovXVkZnGiX() + StringTable.Get(156) + AppState.License.DhfVKmCBy8() + StringTable.Get(156) + AppState.License.nuQVecSTCG() + StringTable.Get(156) + AppState.License.PeJVnNtaFb());
			bool flag = Operators.CompareString(AppState.License.k9IVoMNTJc(), lhs, false) != 0;
			// If the keys differ the click does nothing: the button stays visible and no worker
			// starts.
			if (!flag) {
				bool flag2 = Operators.CompareString(AppState.xSettings.GetValue(StringTable.Get(1856), ""), "", false) != 0;
				if (flag2) {
					// Locks the dialog for the run. The start button is hidden, the check boxes
					// and message are disabled, and the cancel text changes to language string 5.
					this.xTimer.Enabled = true;
					this.lblPercent.Visible = true;
					this.cancelRequested = false;
					this.btn1.Visible = false;
					this.tblFilter.Enabled = false;
					this.lblMsg.Enabled = false;
					this.btnCancel.Text = AppState.Lang.GetValue(Conversions.ToString(5), "");
					// These two source types go through bwWorker2 and AppState.GScan by
					// FileID. All others use the local file system by path.
					bool flag3 = Operators.CompareString(AppState.SearchFor, StringTable.Get(732), false) == 0 | Operators.CompareString(AppState.SearchFor, StringTable.Get(736), false) == 0;
					if (flag3) {
						this.bwWorker2.RunWorkerAsync();
					} else {
						this.bwWorker.RunWorkerAsync();
					}
				}
			}
		}

		private void bwWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// All three values are decrypted from settings. The first must equal the MD5 hex of
			// licence fields and the other two values joined with StringTable 156.
			string text = this.DecryptSetting(AppState.xSettings.GetValue(StringTable.Get(1852), ""));
			string x = this.DecryptSetting(AppState.xSettings.GetValue(StringTable.Get(1856), ""));
			string y = this.DecryptSetting(AppState.xSettings.GetValue(StringTable.Get(1860), ""));
			string text2 = this.ComputeMd5(this.EmptyIfNull(AppState.License.ovXVkZnGiX() + StringTable.Get(156) + x + StringTable.Get(156) + AppState.License.vWfVi5H5bI() + StringTable.Get(156) + y));
			int rowNumber = 0;
			// The query is lazy and runs over AppState.DupesList as the loop advances. Only
			// state-0 rows are taken, and the list must not gain or lose items while it runs, or
			// the enumerator throws.
			IEnumerable<FileEntry> enumerable = from r in AppState.DupesList
			where r.Mark && r.RowState == 0
			select r;
			bool flag2 = Operators.CompareString(text, text2, false) != 0;
			if (flag2) {
				enumerable = null;
			}
			foreach (FileEntry row in enumerable) {
				if (this.cancelRequested) {
					break;
				}
				// rowNumber is 1-based, so the first row shows 1. For example, row 3 of 12 gives
				// "[DELETE] (3/12 , 25%)", where 25 is Int(3/12*100).
				rowNumber = checked(rowNumber + 1);
				this.progressText = string.Format("{0} ({1}/{2} , {3}%)", new object[] {
					this.operationMode, rowNumber,
					this.totalCount, Conversion.Int((double)rowNumber / (double)this.totalCount * 100.0)
				});
				try {
					// Paths are built as row.Path + row.FileName, so Path must end with a
					// separator. OnlyErrorDialogs shows errors only, and UICancelOption.DoNothing
					// means cancelling such a dialog does not throw.
					if (Operators.CompareString(this.operationMode, "[DELETE]", false) == 0) {
						if (this.chk1.Checked) {
							if (Operators.CompareString(AppState.SearchFor, "[Dropbox]", false) == 0) {
								// For this SearchFor value each entry is a folder, so
								// DeleteDirectory is used in place of DeleteFile.
								Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(row.Path + row.FileName, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin, UICancelOption.DoNothing);
							} else {
								Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(row.Path + row.FileName, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin, UICancelOption.DoNothing);
							}
						} else {
							if (Operators.CompareString(AppState.SearchFor, "[Dropbox]", false) == 0) {
								Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(row.Path + row.FileName, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently, UICancelOption.DoNothing);
							} else {
								Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(row.Path + row.FileName, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently, UICancelOption.DoNothing);
							}
						}
					} else {
						// Move and backup both go through TransferFile, which chooses between move
						// and copy.
						this.TransferFile(row.Path, row.FileName);
					}
					// After delete or move, a row is marked done (state 2, unmarked) only if its
					// source is gone. A backup leaves every row marked.
					if (Operators.CompareString(this.operationMode, "[DELETE]", false) == 0 | Operators.CompareString(this.operationMode, "[MOVE]", false) == 0) {
						if (Operators.CompareString(AppState.SearchFor, "[Dropbox]", false) == 0) {
							if (!Directory.Exists(row.Path + row.FileName)) {
								row.RowState = 2;
								row.Mark = false;
							}
						} else {
							if (!File.Exists(row.Path + row.FileName)) {
								row.RowState = 2;
								row.Mark = false;
							}
						}
					}
				} catch (Exception ex) {
					// Each row's exception is swallowed, so one failed file does not stop the
					// rest.
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
		}

		private void bwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The progress timer stops with the run, so it does not tick on after the close.
			this.xTimer.Enabled = false;
			// For move or backup with chk2 checked, the program named by StringTable 1864 is
			// started through the shell with targetFolder as its argument.
			if (Operators.CompareString(this.operationMode, "[DELETE]", false) != 0 && this.chk2.Checked) {
				Process process = new Process();
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.Arguments = this.targetFolder;
				process.StartInfo.FileName = StringTable.Get(1864);
				process.Start();
			}
			base.Close();
		}

		/// <summary>
		/// path is the source folder and fileName the file name. With chk1 the target mirrors the source
		/// folder under targetFolder. Otherwise the name is appended straight to targetFolder.
		/// </summary>
		private void TransferFile(string path, string fileName)
		{
			string newPath;
			if (this.chk1.Checked) {
				newPath = this.BuildTargetFolder(this.targetFolder, path);
				// An empty result means the folder could not be made, so the file stays where it is.
				if (Operators.CompareString(newPath, "", false) == 0) {
					return;
				}
			} else {
				newPath = this.targetFolder;
			}
			// From here on, path is the full source path and newFileName the proposed destination.
			path += fileName;
			string newFileName = newPath + fileName;
			int count = 0;
			// An existing target name is never overwritten. A counter from 1 upward is formatted
			// with the folder and name through StringTable 1868 until the name is free. Only files
			// are tested, not folders.
			while (File.Exists(newFileName)) {
				count = checked(count + 1);
				newFileName = string.Format(
					StringTable.Get(1868),
					newPath,
					count, fileName
				);
			}
			try {
				// Move mode moves the entry. Any other mode that reaches here copies it, so the
				// source stays in place.
				if (Operators.CompareString(this.operationMode, "[MOVE]", false) == 0) {
					if (Operators.CompareString(AppState.SearchFor, "[Dropbox]", false) == 0) {
						Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(path, newFileName, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
					} else {
						Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(path, newFileName, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
					}
				} else {
					if (Operators.CompareString(AppState.SearchFor, "[Dropbox]", false) == 0) {
						Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(path, newFileName, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
					} else {
						Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(path, newFileName, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
					}
				}
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Joins rootPath (root, given a trailing StringTable 1872 if it lacks one) with sourcePath minus every
		/// StringTable 1876. It returns the folder part of that path, with 1872 appended, and
		/// creates the folder if missing.
		/// </summary>
		private string BuildTargetFolder(string rootPath, string sourcePath)
		{
			string result;
			try {
				string folderPath = "";
				// Adds StringTable 1872 only when rootPath lacks it, so roots written with or
				// without it give the same path.
				if (!rootPath.EndsWith(StringTable.Get(1872))) {
					rootPath += StringTable.Get(1872);
				}
				sourcePath = sourcePath.Replace(StringTable.Get(1876), "");
				// FileInfo keeps only the folder part, so any text in sourcePath after its last separator
				// is dropped.
				FileInfo fileInfo = new FileInfo(rootPath + sourcePath);
				// Both branches yield the full folder name, and only a missing folder is created.
				// CreateDirectory also creates any missing parents.
				if (!fileInfo.Directory.Exists) {
					folderPath = fileInfo.Directory.FullName;
					Directory.CreateDirectory(folderPath);
				} else {
					folderPath = fileInfo.Directory.FullName;
				}
				result = folderPath + StringTable.Get(1872);
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				// On any failure the result is empty, and the caller then leaves the file alone.
				result = "";
				ProjectData.ClearProjectError();
			}
			return result;
		}

		private void bwWorker2_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. The form closes when it returns.
			this.ProcessPendingRows();
		}

		private void bwWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Unlike bwWorker's handler, this one never starts the target-folder process.
			this.xTimer.Enabled = false;
			base.Close();
		}

		/// <summary>
		/// Runs on bwWorker2. Only delete mode does work here, and other modes just advance the
		/// progress text. Rows are set to state 2 right after the GScan call, without
		/// checking the result.
		/// </summary>
		public void ProcessPendingRows()
		{
			// Same state-0 filter as bwWorker_DoWork, but with no licence re-check before the
			// loop.
			IEnumerable<FileEntry> rows = from r in AppState.DupesList
			where r.Mark && r.RowState == 0
			select r;
			int rowNumber = 0;
			foreach (FileEntry row in rows) {
				if (this.cancelRequested) {
					break;
				}
				rowNumber = checked(rowNumber + 1);
				this.progressText = string.Format("{0} ({1}/{2} , {3}%)", new object[] {
					this.operationMode, rowNumber, this.totalCount,
					Conversion.Int((double)rowNumber / (double)this.totalCount * 100.0)
				});
				try {
					if (Operators.CompareString(this.operationMode, "[DELETE]", false) == 0) {
						// With chk1 checked, GScan.UpdateFile is called, and otherwise
						// GScan.DeleteFile, mirroring the recycle versus permanent choice of the
						// local path.
						if (this.chk1.Checked) {
							AppState.GScan.UpdateFile(row.FileID, row.FileName);
						} else {
							AppState.GScan.DeleteFile(row.FileID, row.FileName);
						}
						// The local copy is also removed from AppState.CloudFileList, so later
						// searches of that list no longer see the deleted FileID.
						row.RowState = 2;
						row.Mark = false;
						// Captures this row in a local for the predicate. Every cached row with
						// the same FileID is then removed.
						FileEntry current = row;
						AppState.CloudFileList.RemoveAll(delegate(FileEntry x)
						{
							return Operators.CompareString(x.FileID, current.FileID, false) == 0;
						});
					}
				} catch (Exception ex) {
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
		}

		private string DecryptSetting(string e)
		{
			// Null or empty input gives an empty string without touching the cipher.
			bool isNullOrEmpty = string.IsNullOrEmpty(e);
			string result;
			if (isNullOrEmpty) {
				result = string.Empty;
			} else {
				bool flag = Strings.Len(e) == 0;
				if (flag) {
					result = "";
				} else {
					string text = e;
					RijndaelManaged rijndaelManaged = new RijndaelManaged();
					// Rijndael with a 256-bit block and zero padding. Key and IV are the ASCII
					// bytes of StringTable 244 and 248, so their lengths must match 32 bytes.
					rijndaelManaged.Padding = PaddingMode.Zeros;
					rijndaelManaged.Mode = CipherMode.CBC;
					rijndaelManaged.KeySize = 256;
					rijndaelManaged.BlockSize = 256;
					byte[] bytes = Encoding.ASCII.GetBytes(StringTable.Get(244));
					byte[] bytes2 = Encoding.ASCII.GetBytes(StringTable.Get(248));
					ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor(bytes, bytes2);
					// Input that is not valid Base64 throws FormatException out of this method.
					byte[] array = Convert.FromBase64String(text);
					// Plaintext is never longer than the ciphertext. The extra byte and any unread
					// tail stay zero, and a single Read fills what it can. StringTable 260 is
					// stripped from the text afterwards.
					byte[] array2 = new byte[checked(array.Length + 1)];
					MemoryStream memoryStream = new MemoryStream(array);
					CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read);
					cryptoStream.Read(array2, 0, array2.Length);
					// ASCII decoding maps any byte above 127 to '?'. Trailing zero bytes become
					// '\0' characters unless StringTable 260 removes them.
					result = Encoding.ASCII.GetString(array2).Replace(StringTable.Get(260), "");
				}
			}
			return result;
		}

		private string ComputeMd5(string e)
		{
			// Returns the 16-byte MD5 of the UTF-8 text. Each byte is formatted with StringTable
			// 256 and lower-cased.
			MD5CryptoServiceProvider md5CryptoServiceProvider = new MD5CryptoServiceProvider();
			byte[] bytes = Encoding.UTF8.GetBytes(e);
			// Converting with UTF-8 means non-ASCII licence text hashes differently than it would
			// under ASCII.
			bytes = md5CryptoServiceProvider.ComputeHash(bytes);
			StringBuilder result = new StringBuilder();
			foreach (byte b in bytes) {
				result.Append(b.ToString(StringTable.Get(256)).ToLower());
			}
			return result.ToString();
		}

		private string EmptyIfNull(string e)
		{
			// Returns string.Empty for both null and empty input, so ComputeMd5 never receives
			// null from here.
			bool isNullOrEmpty = string.IsNullOrEmpty(e);
			string result;
			if (isNullOrEmpty) {
				result = string.Empty;
			} else {
				result = e;
			}
			return result;
		}
	}
}
