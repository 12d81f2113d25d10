/*
 * Shows a small dialog where the user enters a wildcard pattern, then sets or clears a late-bound
 * member on matching entries of AppState.DupesList and refreshes the main form's grid summary. The
 * constructor hooks Load before InitializeComponent builds the controls. Assigning btnMark and
 * btnUnmark through their properties attaches both to the one btnMark_Click handler. At Load,
 * button texts come from AppState.Lang, and Label1's text is picked from the form's Tag. On click,
 * Tag again decides whether file names or paths are matched, and NormalizeCase applies the
 * chkIgnoreCase choice to both sides of each Like test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using FileScanner;
using StringTable = AppSupport.StringTable;

namespace DuplicateFinder
{
    /// <summary>
    /// The form's Tag is never set in this class, yet it drives both the Label1 text at Load and
    /// the field chosen for matching on click, and the two comparisons use different string table
    /// entries.
    /// </summary>
    [DesignerGenerated]
    public class LocationDialog : Forms.FormBase
    {
        /// <summary>
        /// Load is hooked first and InitializeComponent runs last. Its assignments to btnMark and
        /// btnUnmark go through the property setters, which are the only place their Click handlers
        /// get attached.
        /// </summary>
        public LocationDialog()
        {
            AsyncInitializer.Initialize();
            Load += LocationDialog_Load;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base disposal still runs if disposing the components
            // throws.
            try
            {
                // components is created only inside the feature 540 branch, so it can be null
                // here. It holds just the ToolTip, while the child controls are disposed through
                // the form's Controls collection by base.Dispose.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer? components;
        /// <summary>
        /// Each backing field below is reached through a same-named property.
        /// AccessedThroughProperty records that link, and DebuggerBrowsable hides the raw field
        /// from debugger views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Panel1")]
        private Panel? _Panel1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("border2")]
        private Panel? _border2;
        [AccessedThroughProperty("btnOK")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Button? _btnOK;
        [AccessedThroughProperty("chkIgnoreCase")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CheckBox? _chkIgnoreCase;
        [AccessedThroughProperty("Label1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label? _Label1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("txtPattern")]
        private TextBox? _txtPattern;
        [AccessedThroughProperty("ToolTip1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolTip? _ToolTip1;
        [AccessedThroughProperty("btnMark")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Button? _btnMark;
        [AccessedThroughProperty("btnUnmark")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Button? _btnUnmark;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label2")]
        private Label? _Label2;

        /// <summary>
        /// Every control is built only when feature 540 is enabled. btnOK is also the CancelButton,
        /// so Esc closes the dialog with DialogResult.OK.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            if (StringTable.IsFeatureEnabled(540))
            {
                components = new Container();
                var resources = new ComponentResourceManager(typeof(LocationDialog));
                Panel1 = new Panel();
                Label2 = new Label();
                chkIgnoreCase = new CheckBox();
                Label1 = new Label();
                txtPattern = new TextBox();
                border2 = new Panel();
                btnMark = new Button();
                btnUnmark = new Button();
                btnOK = new Button();
                ToolTip1 = new ToolTip(components);
                Panel1.SuspendLayout();
                border2.SuspendLayout();
                SuspendLayout();
                // 
                // Panel1
                // 
                Panel1.BackColor = Color.White;
                Panel1.Controls.Add(Label2);
                Panel1.Controls.Add(chkIgnoreCase);
                Panel1.Controls.Add(Label1);
                Panel1.Controls.Add(txtPattern);
                Panel1.Controls.Add(border2);
                Panel1.Dock = DockStyle.Fill;
                Panel1.Location = new Point(3, 30);
                Panel1.Name = StringTable.GetString(280);
                Panel1.Size = new Size(494, 187);
                Panel1.TabIndex = 2;
                // 
                // Label2
                // 
                Label2.AutoSize = true;
                Label2.Location = new Point(17, 88);
                Label2.Name = StringTable.GetString(2708);
                Label2.Size = new Size(132, 15);
                Label2.TabIndex = 212;
                Label2.Text = StringTable.GetString(3964);
                // 
                // chkIgnoreCase
                // 
                chkIgnoreCase.AutoSize = true;
                chkIgnoreCase.ForeColor = Color.FromArgb(64, 64, 64);
                chkIgnoreCase.Location = new Point(389, 87);
                chkIgnoreCase.Name = StringTable.GetString(1796);
                chkIgnoreCase.Size = new Size(88, 19);
                chkIgnoreCase.TabIndex = 210;
                chkIgnoreCase.Text = StringTable.GetString(3968);
                chkIgnoreCase.UseVisualStyleBackColor = true;
                // 
                // Label1
                // 
                Label1.AutoSize = true;
                Label1.Font = new Font(StringTable.GetString(88), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                Label1.ForeColor = Color.FromArgb(64, 64, 64);
                Label1.Location = new Point(17, 32);
                Label1.Name = StringTable.GetString(332);
                Label1.Size = new Size(57, 17);
                Label1.TabIndex = 209;
                Label1.Text = StringTable.GetString(3708);
                // 
                // txtPattern
                // 
                txtPattern.BackColor = Color.AliceBlue;
                txtPattern.Font = new Font(StringTable.GetString(88), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                txtPattern.ForeColor = Color.Black;
                txtPattern.Location = new Point(20, 55);
                txtPattern.MinimumSize = new Size(10, 10);
                txtPattern.Name = StringTable.GetString(3972);
                txtPattern.Size = new Size(457, 25);
                txtPattern.TabIndex = 207;
                ToolTip1.SetToolTip(txtPattern, resources.GetString(StringTable.GetString(3976)));
                // 
                // border2
                // 
                border2.BackColor = Color.WhiteSmoke;
                border2.Controls.Add(btnMark);
                border2.Controls.Add(btnUnmark);
                border2.Controls.Add(btnOK);
                border2.Dock = DockStyle.Bottom;
                border2.Location = new Point(0, 137);
                border2.Name = StringTable.GetString(1012);
                border2.Size = new Size(494, 50);
                border2.TabIndex = 206;
                // 
                // btnMark
                // 
                btnMark.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnMark.BackColor = Color.SteelBlue;
                btnMark.FlatAppearance.BorderSize = 0;
                btnMark.FlatStyle = FlatStyle.Flat;
                btnMark.ForeColor = Color.White;
                btnMark.Location = new Point(20, 11);
                btnMark.Name = StringTable.GetString(3980);
                btnMark.Size = new Size(90, 28);
                btnMark.TabIndex = 27;
                btnMark.Text = StringTable.GetString(3984);
                btnMark.UseVisualStyleBackColor = false;
                // 
                // btnUnmark
                // 
                btnUnmark.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnUnmark.BackColor = Color.LightSlateGray;
                btnUnmark.FlatAppearance.BorderSize = 0;
                btnUnmark.FlatStyle = FlatStyle.Flat;
                btnUnmark.ForeColor = Color.White;
                btnUnmark.Location = new Point(116, 11);
                btnUnmark.Name = StringTable.GetString(1460);
                btnUnmark.Size = new Size(90, 28);
                btnUnmark.TabIndex = 26;
                btnUnmark.Text = StringTable.GetString(3988);
                btnUnmark.UseVisualStyleBackColor = false;
                // 
                // btnOK
                // 
                btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnOK.BackColor = Color.SteelBlue;
                btnOK.DialogResult = DialogResult.OK;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.FlatStyle = FlatStyle.Flat;
                btnOK.ForeColor = Color.White;
                btnOK.Location = new Point(387, 11);
                btnOK.Name = StringTable.GetString(752);
                btnOK.Size = new Size(90, 28);
                btnOK.TabIndex = 25;
                btnOK.Text = StringTable.GetString(756);
                btnOK.UseVisualStyleBackColor = false;
                // 
                // ToolTip1
                // 
                ToolTip1.AutoPopDelay = 10000;
                ToolTip1.BackColor = Color.White;
                ToolTip1.InitialDelay = 500;
                ToolTip1.IsBalloon = true;
                ToolTip1.ReshowDelay = 100;
                // 
                // LocationDialog
                // 
                AutoScaleMode = AutoScaleMode.None;
                BackColor = Color.FromArgb(22, 99, 169);
                CancelButton = btnOK;
                ClientSize = new Size(500, 220);
                Controls.Add(Panel1);
                MaximizeBox = false;
                MinimizeBox = false;
                Name = StringTable.GetString(3992);
                ShowIcon = false;
                ShowInTaskbar = false;
                Controls.SetChildIndex(Panel1, 0);
                Panel1.ResumeLayout(false);
                Panel1.PerformLayout();
                border2.ResumeLayout(false);
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Setters marked MethodImplOptions.Synchronized lock on the form instance while storing
        /// the field. This one and the other plain properties attach no event handlers.
        /// </summary>
        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual Panel border2
        {
            get
            {
                return _border2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _border2 = value;
            }
        }

        internal virtual Button? btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _btnOK = value;
            }
        }

        internal virtual CheckBox chkIgnoreCase
        {
            get
            {
                return _chkIgnoreCase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkIgnoreCase = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual TextBox txtPattern
        {
            get
            {
                return _txtPattern;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtPattern = value;
            }
        }

        internal virtual ToolTip ToolTip1
        {
            get
            {
                return _ToolTip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolTip1 = value;
            }
        }

        /// <summary>
        /// The setter moves the Click subscription along with the field, so code that swaps buttons
        /// must assign through this property and not through _btnMark, or the handler stays on the
        /// old control.
        /// </summary>
        internal virtual Button? btnMark
        {
            get
            {
                return _btnMark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The old button is unhooked before the swap. Replacing or clearing the control
                // then never leaves a stale or duplicate Click subscription.
                EventHandler handler = btnMark_Click;
                if (_btnMark != null)
                {
                    _btnMark.Click -= handler;
                }

                _btnMark = value;
                if (_btnMark != null)
                {
                    _btnMark.Click += handler;
                }
            }
        }

        internal virtual Button? btnUnmark
        {
            get
            {
                return _btnUnmark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // btnUnmark is deliberately wired to btnMark_Click, which tells the two buttons
                // apart by sender.
                EventHandler handler = btnMark_Click;
                if (_btnUnmark != null)
                {
                    _btnUnmark.Click -= handler;
                }

                _btnUnmark = value;
                if (_btnUnmark != null)
                {
                    _btnUnmark.Click += handler;
                }
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        /// <summary>
        /// Runs when the form first loads, after InitializeComponent, so it replaces the designer
        /// texts of the three buttons and Label1.
        /// </summary>
        private void LocationDialog_Load(object? sender, EventArgs e)
        {
            // When feature 544 is on, the designer texts stay as they are and no translation is
            // applied.
            if (StringTable.IsFeatureEnabled(544))
            {
                return;
            }

            // Lang keys are numbers turned into strings, so 187 is looked up as "187", with an
            // empty string passed as the fallback value.
            btnOK.Text = AppState.Lang.GetValue(Conversions.ToString(187), "");
            btnMark.Text = AppState.Lang.GetValue(Conversions.ToString(54), "");
            btnUnmark.Text = AppState.Lang.GetValue(Conversions.ToString(55), "");
            // Tag is compared with a case-sensitive compare. Any value other than entry 3708,
            // including null, gets the entry 2040 label.
            if (Operators.ConditionalCompareObjectEqual(Tag, StringTable.GetString(3708), TextCompare: false))
            {
                Label1.Text = StringTable.GetString(3708);
            }
            else
            {
                Label1.Text = StringTable.GetString(2040);
            }
        }

        /// <summary>
        /// With feature 548 off, both buttons do nothing when clicked: no entry is read or written
        /// and the grid is left alone.
        /// </summary>
        private void btnMark_Click(object? sender, EventArgs e)
        {
            if (StringTable.IsFeatureEnabled(548))
            {
                // A blank or whitespace-only pattern does nothing at all, and the grid is not
                // refreshed.
                if (Operators.CompareString(Strings.Trim(txtPattern.Text), "", TextCompare: false) != 0)
                {
                    // Both branches build the same query and differ only in whether FileName or
                    // Path is passed to Like.
                    IEnumerable<DupeModels.FileEntry>? matches;

                    // Tag picks the field that is matched. When it equals entry 664, the pattern
                    // is tested against the file name. Otherwise it is tested against the path.
                    if (Operators.ConditionalCompareObjectEqual(Tag, StringTable.GetString(664), TextCompare: false))
                    {
                        // Like follows Visual Basic wildcard rules: ? is one character, * is any
                        // run, # is one digit and [ ] holds a character list, so a literal # or [
                        // in a name must be written as [#] or [[]. For example, "*.tmp" matches
                        // the name "a.tmp" but not "a.TMP" unless chkIgnoreCase is checked.
                        matches = from item in AppState.DupesList
                                  where Conversions.ToBoolean(LikeOperator.LikeObject(NormalizeCase(item.FileName), NormalizeCase(txtPattern.Text), CompareMethod.Binary))
                                  select item;
                    }
                    else
                    {
                        // The pattern must cover the whole Path string, so "*\cache\*" matches any
                        // entry whose path contains a cache folder, while a bare "cache" matches
                        // only a path equal to it.
                        matches = from item in AppState.DupesList
                                  where Conversions.ToBoolean(LikeOperator.LikeObject(NormalizeCase(item.Path), NormalizeCase(txtPattern.Text), CompareMethod.Binary))
                                  select item;
                    }

                    // The queries are lazy. txtPattern.Text and chkIgnoreCase are read again for each item while
                    // this loop runs, not when the query is built.
                    foreach (var entry in matches)
                    {
                        // Only entries whose late-bound member (table entry 2036) equals 0 are
                        // changed. All other matches are left as they are, even though they fit
                        // the pattern.
                        if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(entry, null, StringTable.GetString(2036), Array.Empty<object>(), null, null, null), 0, TextCompare: false))
                        {
                            // Both buttons share this handler, so the sender decides the value
                            // written. It is true only when the sender's member named by entry
                            // 2036's neighbour, entry 1912, equals entry 3980, the same entry used
                            // as btnMark's Name. Any other sender, such as btnUnmark, writes
                            // false.
                            NewLateBinding.LateSet(entry, null, StringTable.GetString(656), new object[1] { Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, StringTable.GetString(1912), Array.Empty<object>(), null, null, null), StringTable.GetString(3980), TextCompare: false) }, null, null);
                        }
                    }

                    // The grid is refreshed once, after every change has been written, rather than
                    // once per item.
                    AppForms.frmMain.Grid1.RefreshSummary();
                }
            }
        }

        /// <summary>
        /// Returns object because LikeObject takes object operands. With chkIgnoreCase checked, both sides
        /// are lowercased before the Binary compare, which makes the match case-insensitive. For
        /// example, "*.JPG" matches "a.jpg" only when checked.
        /// </summary>
        private object NormalizeCase(string s)
        {
            object result;
            // The query calls this twice per item, once for the field and once for the pattern, so
            // the checkbox is read anew on each call rather than cached.
            if (chkIgnoreCase.Checked)
            {
                result = Strings.LCase(s);
            }
            else
            {
                result = s;
            }

            return result;
        }
    }
}
