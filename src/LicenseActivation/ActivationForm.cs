using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LicenseActivation
{
    /// <summary>
    /// Three-page activation dialog. A tabless tab control switches between the reference-ID page,
    /// the registration page and the offline email page. ActionButton.Tag tracks which page the
    /// shared button acts for.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ActivationForm : Forms.FormBase
    {
        private System.Windows.Forms.Panel _Panel1;
        private TabControls.TablessTabControl _TablessControl1;
        private System.Windows.Forms.TabPage _TabPage1;
        private System.Windows.Forms.TabPage _TabPage2;
        private System.Windows.Forms.Panel _border2;
        private System.Windows.Forms.Button _ActionButton;
        private System.Windows.Forms.Label _lblMsg1;
        private System.Windows.Forms.Label _lblRegister;
        private System.Windows.Forms.Label _lblRefID;
        private System.Windows.Forms.TextBox _txtRefID;
        private System.Windows.Forms.Label _lblDontHave;
        private System.Windows.Forms.LinkLabel _lnkRegister;
        private System.Windows.Forms.Label _lblEmail;
        private System.Windows.Forms.Label _lblName;
        private System.Windows.Forms.TextBox _txtEmail;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label _lblRespect;
        private System.Windows.Forms.LinkLabel _lnkPrivacy;
        private System.Windows.Forms.LinkLabel _lnkBack;
        private System.Windows.Forms.TabPage _TabPage3;
        private System.Windows.Forms.Label _lblSendMsg;
        private System.Windows.Forms.TextBox _txtOffline;
        private System.Windows.Forms.LinkLabel _lnkEmail;
        private System.Windows.Forms.LinkLabel _lnkSave;
        private System.Windows.Forms.LinkLabel _lnkCopy;
        private System.Windows.Forms.Label _lblConn;

        public ActivationForm()
        {
            AsyncInitializer.Initialize();
            // Load is wired before InitializeComponent. The handler only runs when the form is
            // shown, after all controls exist.
            Load += ActivationForm_Load;

            //This call is required by the designer.
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally so the form is torn down even if disposing the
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        
        private void InitializeComponent()
        {
            if (AppSupport.StringTable.q6hvuxGDv1(360))
            {
                Panel1 = new System.Windows.Forms.Panel();
                lblRegister = new System.Windows.Forms.Label();
                border2 = new System.Windows.Forms.Panel();
                lblConn = new System.Windows.Forms.Label();
                lnkPrivacy = new System.Windows.Forms.LinkLabel();
                lnkBack = new System.Windows.Forms.LinkLabel();
                ActionButton = new System.Windows.Forms.Button();
                TablessControl1 = new TabControls.TablessTabControl();
                TabPage1 = new System.Windows.Forms.TabPage();
                lnkEmail = new System.Windows.Forms.LinkLabel();
                lnkRegister = new System.Windows.Forms.LinkLabel();
                lblDontHave = new System.Windows.Forms.Label();
                lblRefID = new System.Windows.Forms.Label();
                txtRefID = new System.Windows.Forms.TextBox();
                lblMsg1 = new System.Windows.Forms.Label();
                TabPage2 = new System.Windows.Forms.TabPage();
                lblRespect = new System.Windows.Forms.Label();
                lblEmail = new System.Windows.Forms.Label();
                lblName = new System.Windows.Forms.Label();
                txtEmail = new System.Windows.Forms.TextBox();
                txtName = new System.Windows.Forms.TextBox();
                TabPage3 = new System.Windows.Forms.TabPage();
                lnkSave = new System.Windows.Forms.LinkLabel();
                lnkCopy = new System.Windows.Forms.LinkLabel();
                lblSendMsg = new System.Windows.Forms.Label();
                txtOffline = new System.Windows.Forms.TextBox();
                Panel1.SuspendLayout();
                border2.SuspendLayout();
                TablessControl1.SuspendLayout();
                TabPage1.SuspendLayout();
                TabPage2.SuspendLayout();
                TabPage3.SuspendLayout();
                SuspendLayout();
                // 
                // Panel1
                // 
                Panel1.BackColor = System.Drawing.Color.Lavender;
                Panel1.Controls.Add(lblRegister);
                Panel1.Dock = System.Windows.Forms.DockStyle.Top;
                Panel1.Location = new System.Drawing.Point(3, 30);
                Panel1.Name = AppSupport.StringTable.CXtvlDkCPA(280);
                Panel1.Size = new System.Drawing.Size(494, 50);
                Panel1.TabIndex = 0;
                // 
                // lblRegister
                // 
                lblRegister.AutoSize = true;
                lblRegister.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(76), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblRegister.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                lblRegister.Location = new System.Drawing.Point(10, 11);
                lblRegister.Name = AppSupport.StringTable.CXtvlDkCPA(2272);
                lblRegister.Size = new System.Drawing.Size(204, 26);
                lblRegister.TabIndex = 0;
                lblRegister.Text = AppSupport.StringTable.CXtvlDkCPA(2276);
                // 
                // border2
                // 
                border2.BackColor = System.Drawing.Color.WhiteSmoke;
                border2.Controls.Add(lblConn);
                border2.Controls.Add(lnkPrivacy);
                border2.Controls.Add(lnkBack);
                border2.Controls.Add(ActionButton);
                border2.Dock = System.Windows.Forms.DockStyle.Bottom;
                border2.Location = new System.Drawing.Point(3, 287);
                border2.Name = AppSupport.StringTable.CXtvlDkCPA(1012);
                border2.Size = new System.Drawing.Size(494, 50);
                border2.TabIndex = 205;
                // 
                // lblConn
                // 
                lblConn.AutoSize = true;
                lblConn.Location = new System.Drawing.Point(12, 18);
                lblConn.Name = AppSupport.StringTable.CXtvlDkCPA(2280);
                lblConn.Size = new System.Drawing.Size(0, 15);
                lblConn.TabIndex = 99;
                // 
                // lnkPrivacy
                // 
                lnkPrivacy.AutoSize = true;
                lnkPrivacy.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lnkPrivacy.Location = new System.Drawing.Point(79, 16);
                lnkPrivacy.Name = AppSupport.StringTable.CXtvlDkCPA(2284);
                lnkPrivacy.Size = new System.Drawing.Size(80, 15);
                lnkPrivacy.TabIndex = 98;
                lnkPrivacy.TabStop = true;
                lnkPrivacy.Text = AppSupport.StringTable.CXtvlDkCPA(2288);
                lnkPrivacy.Visible = false;
                // 
                // lnkBack
                // 
                lnkBack.AutoSize = true;
                lnkBack.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lnkBack.Location = new System.Drawing.Point(12, 16);
                lnkBack.Name = AppSupport.StringTable.CXtvlDkCPA(2292);
                lnkBack.Size = new System.Drawing.Size(61, 15);
                lnkBack.TabIndex = 97;
                lnkBack.TabStop = true;
                lnkBack.Text = AppSupport.StringTable.CXtvlDkCPA(2296);
                lnkBack.Visible = false;
                // 
                // ActionButton
                // 
                ActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                ActionButton.AutoSize = true;
                ActionButton.BackColor = System.Drawing.Color.SteelBlue;
                ActionButton.FlatAppearance.BorderSize = 0;
                ActionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                ActionButton.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ActionButton.ForeColor = System.Drawing.Color.White;
                ActionButton.Location = new System.Drawing.Point(353, 10);
                ActionButton.Name = AppSupport.StringTable.CXtvlDkCPA(1024);
                ActionButton.Size = new System.Drawing.Size(120, 30);
                ActionButton.TabIndex = 96;
                ActionButton.Tag = AppSupport.StringTable.CXtvlDkCPA(1740);
                ActionButton.Text = AppSupport.StringTable.CXtvlDkCPA(2300);
                ActionButton.UseVisualStyleBackColor = false;
                // 
                // TablessControl1
                // 
                TablessControl1.Controls.Add(TabPage1);
                TablessControl1.Controls.Add(TabPage2);
                TablessControl1.Controls.Add(TabPage3);
                TablessControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                TablessControl1.Location = new System.Drawing.Point(3, 80);
                TablessControl1.Multiline = true;
                TablessControl1.Name = AppSupport.StringTable.CXtvlDkCPA(2304);
                TablessControl1.Padding = new System.Drawing.Point(1, 1);
                TablessControl1.SelectedIndex = 0;
                TablessControl1.Size = new System.Drawing.Size(494, 207);
                TablessControl1.TabIndex = 1;
                // 
                // TabPage1
                // 
                TabPage1.Controls.Add(lnkEmail);
                TabPage1.Controls.Add(lnkRegister);
                TabPage1.Controls.Add(lblDontHave);
                TabPage1.Controls.Add(lblRefID);
                TabPage1.Controls.Add(txtRefID);
                TabPage1.Controls.Add(lblMsg1);
                TabPage1.Location = new System.Drawing.Point(4, 22);
                TabPage1.Name = AppSupport.StringTable.CXtvlDkCPA(648);
                TabPage1.Padding = new System.Windows.Forms.Padding(3);
                TabPage1.Size = new System.Drawing.Size(486, 181);
                TabPage1.TabIndex = 0;
                TabPage1.UseVisualStyleBackColor = true;
                // 
                // lnkEmail
                // 
                lnkEmail.AutoSize = true;
                lnkEmail.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lnkEmail.Location = new System.Drawing.Point(346, 95);
                lnkEmail.Name = AppSupport.StringTable.CXtvlDkCPA(2308);
                lnkEmail.Size = new System.Drawing.Size(98, 15);
                lnkEmail.TabIndex = 99;
                lnkEmail.TabStop = true;
                lnkEmail.Text = AppSupport.StringTable.CXtvlDkCPA(2312);
                lnkEmail.Visible = false;
                // 
                // lnkRegister
                // 
                lnkRegister.AutoSize = true;
                lnkRegister.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lnkRegister.LinkArea = new System.Windows.Forms.LinkArea(0, 26);
                lnkRegister.Location = new System.Drawing.Point(22, 155);
                lnkRegister.Name = AppSupport.StringTable.CXtvlDkCPA(2316);
                lnkRegister.Size = new System.Drawing.Size(434, 21);
                lnkRegister.TabIndex = 4;
                lnkRegister.TabStop = true;
                lnkRegister.Text = AppSupport.StringTable.CXtvlDkCPA(2320);
                lnkRegister.UseCompatibleTextRendering = true;
                // 
                // lblDontHave
                // 
                lblDontHave.AutoSize = true;
                lblDontHave.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblDontHave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                lblDontHave.Location = new System.Drawing.Point(21, 135);
                lblDontHave.Name = AppSupport.StringTable.CXtvlDkCPA(2324);
                lblDontHave.Size = new System.Drawing.Size(169, 17);
                lblDontHave.TabIndex = 3;
                lblDontHave.Text = AppSupport.StringTable.CXtvlDkCPA(2328);
                // 
                // lblRefID
                // 
                lblRefID.AutoSize = true;
                lblRefID.Location = new System.Drawing.Point(20, 70);
                lblRefID.Name = AppSupport.StringTable.CXtvlDkCPA(2332);
                lblRefID.Size = new System.Drawing.Size(75, 15);
                lblRefID.TabIndex = 2;
                lblRefID.Text = AppSupport.StringTable.CXtvlDkCPA(2336);
                // 
                // txtRefID
                // 
                txtRefID.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                txtRefID.Location = new System.Drawing.Point(23, 90);
                txtRefID.Name = AppSupport.StringTable.CXtvlDkCPA(2340);
                txtRefID.Size = new System.Drawing.Size(317, 25);
                txtRefID.TabIndex = 1;
                // 
                // lblMsg1
                // 
                lblMsg1.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblMsg1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                lblMsg1.Location = new System.Drawing.Point(20, 12);
                lblMsg1.Name = AppSupport.StringTable.CXtvlDkCPA(776);
                lblMsg1.Size = new System.Drawing.Size(436, 43);
                lblMsg1.TabIndex = 0;
                lblMsg1.Text = AppSupport.StringTable.CXtvlDkCPA(2344);
                // 
                // TabPage2
                // 
                TabPage2.Controls.Add(lblRespect);
                TabPage2.Controls.Add(lblEmail);
                TabPage2.Controls.Add(lblName);
                TabPage2.Controls.Add(txtEmail);
                TabPage2.Controls.Add(txtName);
                TabPage2.Location = new System.Drawing.Point(4, 22);
                TabPage2.Name = AppSupport.StringTable.CXtvlDkCPA(676);
                TabPage2.Padding = new System.Windows.Forms.Padding(3);
                TabPage2.Size = new System.Drawing.Size(486, 181);
                TabPage2.TabIndex = 1;
                TabPage2.UseVisualStyleBackColor = true;
                // 
                // lblRespect
                // 
                lblRespect.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblRespect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                lblRespect.Location = new System.Drawing.Point(39, 125);
                lblRespect.Name = AppSupport.StringTable.CXtvlDkCPA(2348);
                lblRespect.Size = new System.Drawing.Size(414, 56);
                lblRespect.TabIndex = 5;
                lblRespect.Text = AppSupport.StringTable.CXtvlDkCPA(2352);
                // 
                // lblEmail
                // 
                lblEmail.AutoSize = true;
                lblEmail.Location = new System.Drawing.Point(38, 68);
                lblEmail.Name = AppSupport.StringTable.CXtvlDkCPA(2356);
                lblEmail.Size = new System.Drawing.Size(81, 15);
                lblEmail.TabIndex = 4;
                lblEmail.Text = AppSupport.StringTable.CXtvlDkCPA(2360);
                // 
                // lblName
                // 
                lblName.AutoSize = true;
                lblName.Location = new System.Drawing.Point(39, 14);
                lblName.Name = AppSupport.StringTable.CXtvlDkCPA(2364);
                lblName.Size = new System.Drawing.Size(39, 15);
                lblName.TabIndex = 3;
                lblName.Text = AppSupport.StringTable.CXtvlDkCPA(192);
                // 
                // txtEmail
                // 
                txtEmail.Location = new System.Drawing.Point(41, 87);
                txtEmail.Name = AppSupport.StringTable.CXtvlDkCPA(2368);
                txtEmail.Size = new System.Drawing.Size(250, 23);
                txtEmail.TabIndex = 2;
                // 
                // txtName
                // 
                txtName.Location = new System.Drawing.Point(41, 34);
                txtName.Name = AppSupport.StringTable.CXtvlDkCPA(2372);
                txtName.Size = new System.Drawing.Size(250, 23);
                txtName.TabIndex = 1;
                // 
                // TabPage3
                // 
                TabPage3.Controls.Add(lnkSave);
                TabPage3.Controls.Add(lnkCopy);
                TabPage3.Controls.Add(lblSendMsg);
                TabPage3.Controls.Add(txtOffline);
                TabPage3.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                TabPage3.Location = new System.Drawing.Point(4, 22);
                TabPage3.Name = AppSupport.StringTable.CXtvlDkCPA(2376);
                TabPage3.Padding = new System.Windows.Forms.Padding(3);
                TabPage3.Size = new System.Drawing.Size(486, 181);
                TabPage3.TabIndex = 2;
                TabPage3.UseVisualStyleBackColor = true;
                // 
                // lnkSave
                // 
                lnkSave.AutoSize = true;
                lnkSave.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lnkSave.Location = new System.Drawing.Point(131, 153);
                lnkSave.Name = AppSupport.StringTable.CXtvlDkCPA(2380);
                lnkSave.Size = new System.Drawing.Size(92, 15);
                lnkSave.TabIndex = 101;
                lnkSave.TabStop = true;
                lnkSave.Text = AppSupport.StringTable.CXtvlDkCPA(2384);
                // 
                // lnkCopy
                // 
                lnkCopy.AutoSize = true;
                lnkCopy.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lnkCopy.Location = new System.Drawing.Point(21, 153);
                lnkCopy.Name = AppSupport.StringTable.CXtvlDkCPA(2388);
                lnkCopy.Size = new System.Drawing.Size(104, 15);
                lnkCopy.TabIndex = 100;
                lnkCopy.TabStop = true;
                lnkCopy.Text = AppSupport.StringTable.CXtvlDkCPA(2392);
                // 
                // lblSendMsg
                // 
                lblSendMsg.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(88), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblSendMsg.Location = new System.Drawing.Point(18, 17);
                lblSendMsg.Name = AppSupport.StringTable.CXtvlDkCPA(2396);
                lblSendMsg.Size = new System.Drawing.Size(435, 46);
                lblSendMsg.TabIndex = 51;
                lblSendMsg.Text = AppSupport.StringTable.CXtvlDkCPA(2400);
                // 
                // txtOffline
                // 
                txtOffline.BackColor = System.Drawing.Color.AliceBlue;
                txtOffline.BorderStyle = System.Windows.Forms.BorderStyle.None;
                txtOffline.Font = new System.Drawing.Font(AppSupport.StringTable.CXtvlDkCPA(316), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                txtOffline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                txtOffline.Location = new System.Drawing.Point(21, 67);
                txtOffline.Multiline = true;
                txtOffline.Name = AppSupport.StringTable.CXtvlDkCPA(2404);
                txtOffline.ReadOnly = true;
                txtOffline.Size = new System.Drawing.Size(432, 80);
                txtOffline.TabIndex = 50;
                txtOffline.Text = AppSupport.StringTable.CXtvlDkCPA(2408);
                // 
                // ActivationForm
                // 
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                BackColor = System.Drawing.Color.SteelBlue;
                ClientSize = new System.Drawing.Size(500, 340);
                Controls.Add(TablessControl1);
                Controls.Add(border2);
                Controls.Add(Panel1);
                MaximizeBox = false;
                MinimizeBox = false;
                Name = AppSupport.StringTable.CXtvlDkCPA(116);
                ShowIcon = false;
                ShowInTaskbar = false;
                Text = AppSupport.StringTable.CXtvlDkCPA(2412);
                Controls.SetChildIndex(Panel1, 0);
                Controls.SetChildIndex(border2, 0);
                Controls.SetChildIndex(TablessControl1, 0);
                Panel1.ResumeLayout(false);
                Panel1.PerformLayout();
                border2.ResumeLayout(false);
                border2.PerformLayout();
                TablessControl1.ResumeLayout(false);
                TabPage1.ResumeLayout(false);
                TabPage1.PerformLayout();
                TabPage2.ResumeLayout(false);
                TabPage2.PerformLayout();
                TabPage3.ResumeLayout(false);
                TabPage3.PerformLayout();
                ResumeLayout(false);
            }
        }

        internal virtual System.Windows.Forms.Panel Panel1
        {
            get
            {
                System.Windows.Forms.Panel control = _Panel1;
                return control;
            }

            // Synchronized locks on this form instance for the duration of the set.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual TabControls.TablessTabControl TablessControl1
        {
            get
            {
                TabControls.TablessTabControl control = _TablessControl1;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TablessControl1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage1
        {
            get
            {
                System.Windows.Forms.TabPage control = _TabPage1;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage2
        {
            get
            {
                System.Windows.Forms.TabPage control = _TabPage2;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage2 = value;
            }
        }

        internal virtual System.Windows.Forms.Panel border2
        {
            get
            {
                System.Windows.Forms.Panel control = _border2;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _border2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button ActionButton
        {
            get
            {
                System.Windows.Forms.Button control = _ActionButton;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate over the same method and target compares equal to the one added
                // earlier, so -= detaches the handler from the outgoing control. Reassigning the
                // property never leaves two subscriptions or a handler on a discarded button.
                EventHandler handler = new EventHandler(ActionButton_Click);
                if (_ActionButton != null)
                {
                    _ActionButton.Click -= handler;
                }

                _ActionButton = value;
                if (_ActionButton != null)
                {
                    _ActionButton.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblMsg1
        {
            get
            {
                System.Windows.Forms.Label control = _lblMsg1;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblMsg1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblRegister
        {
            get
            {
                System.Windows.Forms.Label control = _lblRegister;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRegister = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblRefID
        {
            get
            {
                System.Windows.Forms.Label control = _lblRefID;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRefID = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtRefID
        {
            get
            {
                System.Windows.Forms.TextBox control = _txtRefID;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtRefID = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblDontHave
        {
            get
            {
                System.Windows.Forms.Label control = _lblDontHave;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDontHave = value;
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lnkRegister
        {
            get
            {
                System.Windows.Forms.LinkLabel control = _lnkRegister;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(RegisterLink_LinkClicked);
                if (_lnkRegister != null)
                {
                    _lnkRegister.LinkClicked -= handler;
                }

                _lnkRegister = value;
                if (_lnkRegister != null)
                {
                    _lnkRegister.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblEmail
        {
            get
            {
                System.Windows.Forms.Label control = _lblEmail;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblEmail = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblName
        {
            get
            {
                System.Windows.Forms.Label control = _lblName;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblName = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtEmail
        {
            get
            {
                System.Windows.Forms.TextBox control = _txtEmail;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtEmail = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtName
        {
            get
            {
                System.Windows.Forms.TextBox control = _txtName;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtName = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblRespect
        {
            get
            {
                System.Windows.Forms.Label control = _lblRespect;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRespect = value;
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lnkPrivacy
        {
            get
            {
                System.Windows.Forms.LinkLabel control = _lnkPrivacy;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(PrivacyLink_LinkClicked);
                if (_lnkPrivacy != null)
                {
                    _lnkPrivacy.LinkClicked -= handler;
                }

                _lnkPrivacy = value;
                if (_lnkPrivacy != null)
                {
                    _lnkPrivacy.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lnkBack
        {
            get
            {
                System.Windows.Forms.LinkLabel control = _lnkBack;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(BackLink_LinkClicked);
                if (_lnkBack != null)
                {
                    _lnkBack.LinkClicked -= handler;
                }

                _lnkBack = value;
                if (_lnkBack != null)
                {
                    _lnkBack.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage3
        {
            get
            {
                System.Windows.Forms.TabPage control = _TabPage3;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblSendMsg
        {
            get
            {
                System.Windows.Forms.Label control = _lblSendMsg;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSendMsg = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox txtOffline
        {
            get
            {
                System.Windows.Forms.TextBox control = _txtOffline;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtOffline = value;
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lnkEmail
        {
            get
            {
                System.Windows.Forms.LinkLabel control = _lnkEmail;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(EmailLink_LinkClicked);
                if (_lnkEmail != null)
                {
                    _lnkEmail.LinkClicked -= handler;
                }

                _lnkEmail = value;
                if (_lnkEmail != null)
                {
                    _lnkEmail.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lnkSave
        {
            get
            {
                System.Windows.Forms.LinkLabel control = _lnkSave;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(SaveLink_LinkClicked);
                if (_lnkSave != null)
                {
                    _lnkSave.LinkClicked -= handler;
                }

                _lnkSave = value;
                if (_lnkSave != null)
                {
                    _lnkSave.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lnkCopy
        {
            get
            {
                System.Windows.Forms.LinkLabel control = _lnkCopy;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(CopyLink_LinkClicked);
                if (_lnkCopy != null)
                {
                    _lnkCopy.LinkClicked -= handler;
                }

                _lnkCopy = value;
                if (_lnkCopy != null)
                {
                    _lnkCopy.LinkClicked += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblConn
        {
            get
            {
                System.Windows.Forms.Label control = _lblConn;
                return control;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblConn = value;
            }
        }
        /// <summary>
        /// Resets the form to page 0 and loads every caption from the language table, overriding
        /// the designer text.
        /// </summary>
        private void ActivationForm_Load(object sender, System.EventArgs e)
        {
            if (AppSupport.StringTable.q6hvuxGDv1(364))
            {
                // Sets the outer height after the designer's ClientSize of 500x340. AutoScaleMode
                // is None, so no DPI scaling adjusts it afterwards.
                Height = 330;
                // Replaces the Tag value assigned in InitializeComponent with the integer 0, so
                // the first click takes the online activation branch.
                ActionButton.Tag = 0;

                // Strings are keyed by numeric ids converted to text. Ids 149 and 140 are reused
                // by BackLink_LinkClicked to restore the start page, so keep the two places in
                // step.
                lblRegister.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(149), "");
                lblMsg1.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(135), "");
                lnkEmail.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(137), "");
                lblDontHave.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(138), "");
                lnkRegister.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(139), "");
                lnkBack.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(141), "");
                lnkPrivacy.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(142), "");
                ActionButton.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(140), "");
                lblName.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(143), "");
                lblEmail.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(144), "");
                lblRespect.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(145), "");
                lblSendMsg.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(146), "");
                lnkCopy.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(147), "");
                lnkSave.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(148), "");
            }
        }

        /// <summary>
        /// Switches to page 1 and sets Tag to 1 so the shared button submits the registration.
        /// </summary>
        private void RegisterLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            lblRegister.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(150), "");
            ActionButton.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(151), "");
            ActionButton.Tag = 1;
            TablessControl1.SelectTab(1);
            lnkBack.Visible = true;
            lnkPrivacy.Visible = true;
            // Hides the connection status while registering. BackLink_LinkClicked does not show it
            // again; only ActivateOnline does.
            lblConn.Visible = false;
        }

        /// <summary>
        /// Restores page 0 and Tag 0, using the same caption ids as the Load handler.
        /// </summary>
        private void BackLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            lblRegister.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(149), "");
            ActionButton.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(140), "");
            ActionButton.Tag = 0;
            lnkBack.Visible = false;
            lnkPrivacy.Visible = false;
            TablessControl1.SelectTab(0);
        }

        /// <summary>
        /// Switches to page 2 with Tag 2 and fills the offline text, but only when the ID passes
        /// the length check.
        /// </summary>
        private void EmailLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (AppSupport.StringTable.q6hvuxGDv1(368))
            {
                // Same 10-character minimum as ActivateOnline, but the ID is used here as typed,
                // without stripping or regrouping.
                if (txtRefID.TextLength < 10)
                {
                    Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2416), MsgBoxStyle.OkOnly, AppSupport.StringTable.CXtvlDkCPA(712));
                    txtRefID.Focus();
                }
                else
                {
                    lblRegister.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(137), "");
                    ActionButton.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(153), "");
                    ActionButton.Tag = 2;
                    lnkBack.Visible = true;
                    lnkPrivacy.Visible = false;
                    string str = "";
                    // Builds the offline request text. Tag 2 mails this same text, and the copy
                    // and save links use it too, so changes here reach all three.
                    str = str + AppSupport.StringTable.CXtvlDkCPA(2420) + FileScanner.AppState.License.jBvVhJ8H56() + AppSupport.StringTable.CXtvlDkCPA(2424) + FileScanner.AppState.AppVersion + AppSupport.StringTable.CXtvlDkCPA(136);
                    str = str + AppSupport.StringTable.CXtvlDkCPA(380) + txtRefID.Text + AppSupport.StringTable.CXtvlDkCPA(136);
                    str = str + AppSupport.StringTable.CXtvlDkCPA(376) + FileScanner.AppState.License.Uj1VvoDFN3() + AppSupport.StringTable.CXtvlDkCPA(136);
                    str = str + AppSupport.StringTable.CXtvlDkCPA(384) + FileScanner.AppState.License.nuQVecSTCG();
                    txtOffline.Text = str;
                    TablessControl1.SelectTab(2);
                }
            }
        }

        /// <summary>
        /// Dispatches on ActionButton.Tag, which records the current page: 0 is online activation,
        /// 1 is the registration page and 2 is the offline email page. Tag is an object, so VB
        /// object comparison is used instead of ==. Unlike the other guards in this form, a true
        /// result from this check ends the handler before any mode is handled.
        /// </summary>
        private void ActionButton_Click(object sender, System.EventArgs e)
        {
            if (AppSupport.StringTable.q6hvuxGDv1(372))
            {
                return;
            }
            if (Operators.ConditionalCompareObjectEqual(ActionButton.Tag, 0, false))
            {
                // The email link is made visible before the attempt, so it stays available
                // whatever the activation outcome.
                lnkEmail.Visible = true;
                ActivateOnline();
            }
            else if (Operators.ConditionalCompareObjectEqual(ActionButton.Tag, 1, false))
            {
                if (IsValidEmail(txtEmail.Text))
                {
                    // Name and email are escaped so spaces, ampersands and similar characters
                    // cannot split or alter the formatted launch string.
                    Process.Start(string.Format(AppSupport.StringTable.CXtvlDkCPA(2428), Uri.EscapeDataString(txtName.Text), Uri.EscapeDataString(txtEmail.Text)));
                    // Called directly with null arguments; BackLink_LinkClicked never reads sender
                    // or e. It returns the form to page 0 and Tag 0.
                    BackLink_LinkClicked(null, null);
                }
                else
                {
                    Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2432), MsgBoxStyle.Information, AppSupport.StringTable.CXtvlDkCPA(712));
                    txtEmail.Focus();
                }
            }
            else if (Operators.ConditionalCompareObjectEqual(ActionButton.Tag, 2, false))
            {
                string recipient = AppSupport.StringTable.CXtvlDkCPA(2436);
                string subject = AppSupport.StringTable.CXtvlDkCPA(2440) + FileScanner.AppState.AppVersion;
                string body = txtOffline.Text;
                // The text box holds line breaks as Environment.NewLine. They are replaced before
                // the body is formatted into the single string passed to Process.Start.
                body = body.Replace(Environment.NewLine, AppSupport.StringTable.CXtvlDkCPA(2444));
                Process.Start(string.Format(AppSupport.StringTable.CXtvlDkCPA(2448), recipient, subject, body));
            }
        }

        /// <summary>
        /// Validates and regroups the reference ID, sends it, and acts on the first field of the
        /// split response. Only the last branch marks the license active and closes the form.
        /// </summary>
        private void ActivateOnline()
        {
            if (AppSupport.StringTable.q6hvuxGDv1(376))
            {
                // The 10-character minimum is counted on the text as typed, before the pattern
                // below removes any characters.
                if (txtRefID.TextLength < 10)
                {
                    Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2416), MsgBoxStyle.Information, AppSupport.StringTable.CXtvlDkCPA(712));
                }
                else
                {
                    Regex regex = new Regex(AppSupport.StringTable.CXtvlDkCPA(2452));
                    txtRefID.Text = regex.Replace(txtRefID.Text, "");
                    // Regroups the stripped ID as 9, 4 and 5 characters. For example, 18
                    // characters "ABCDEFGHIJKLMNOPQR" become the groups "ABCDEFGHI", "JKLM" and
                    // "NOPQR". Mid returns an empty string once the start is past the end, so
                    // shorter IDs give empty trailing groups, and anything past the 18th character
                    // is dropped.
                    txtRefID.Text = string.Format(AppSupport.StringTable.CXtvlDkCPA(2456), Strings.Mid(txtRefID.Text, 1, 9), Strings.Mid(txtRefID.Text, 10, 4), Strings.Mid(txtRefID.Text, 14, 5));
                    lblConn.Text = AppSupport.StringTable.CXtvlDkCPA(2460);
                    lblConn.Visible = true;
                    // Disabled while the request runs. Every branch that falls through re-enables
                    // it at the end, and the two expiry branches re-enable it before their early
                    // return.
                    ActionButton.Enabled = false;
                    string[] response = Strings.Split(FileScanner.AppState.License.KWXVaH9JvG(txtRefID.Text), AppSupport.StringTable.CXtvlDkCPA(156));
                    if (Operators.CompareString(response[0], AppSupport.StringTable.CXtvlDkCPA(2464), false) == 0)
                    {
                        Interaction.MsgBox(response[1], MsgBoxStyle.Information, AppSupport.StringTable.CXtvlDkCPA(712));
                    }
                    else if (Operators.CompareString(response[0], AppSupport.StringTable.CXtvlDkCPA(168), false) == 0)
                    {
                        Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2468), MsgBoxStyle.Information, AppSupport.StringTable.CXtvlDkCPA(712));
                        lblConn.Text = AppSupport.StringTable.CXtvlDkCPA(2472);
                    }
                    else if (Operators.CompareString(response[0], AppSupport.StringTable.CXtvlDkCPA(2476), false) == 0)
                    {
                        // Val reads only the leading number of each string, and a non-numeric
                        // value counts as 0. The expiry dialog is shown only when the table value
                        // is strictly greater than the second response field.
                        if (Conversion.Val(AppSupport.StringTable.CXtvlDkCPA(372)) > Conversion.Val(response[1]))
                        {
                            using (Dialogs.ExpiryDialog expiryDialog = new Dialogs.ExpiryDialog())
                            {
                                expiryDialog.ExpDate = response[1];
                                expiryDialog.ShowDialog();
                            }
                            lblConn.Text = AppSupport.StringTable.CXtvlDkCPA(2480);
                            ActionButton.Enabled = true;
                            return;
                        }
                        Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2484), MsgBoxStyle.Information, AppSupport.StringTable.CXtvlDkCPA(712));
                        lblConn.Text = AppSupport.StringTable.CXtvlDkCPA(2488);
                    }
                    else if (Operators.CompareString(response[0], AppSupport.StringTable.CXtvlDkCPA(2492), false) == 0)
                    {
                        if (Conversion.Val(AppSupport.StringTable.CXtvlDkCPA(372)) > Conversion.Val(response[1]))
                        {
                            using (Dialogs.ExpiryDialog expiryDialog2 = new Dialogs.ExpiryDialog())
                            {
                                expiryDialog2.ExpDate = response[1];
                                expiryDialog2.ShowDialog();
                            }
                            ActionButton.Enabled = true;
                            return;
                        }
                        // The main form is updated first, then the settings are written and saved.
                        // ChkLicense is set only after the save, and the form closes last.
                        ApplyActivatedState();
                        FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.CXtvlDkCPA(2244), FileScanner.AppState.License.Q78V5OnXXB());
                        FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.CXtvlDkCPA(2248), FileScanner.AppState.License.pGyVXlKoQE());
                        FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.CXtvlDkCPA(2252), FileScanner.AppState.License.ExYVQLOoqG());
                        FileScanner.AppState.xSettings.Save();
                        FileScanner.AppState.ChkLicense = true;
                        Close();
                    }
                    // Also runs after Close() in the success branch. It only touches this form's
                    // own button.
                    ActionButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Hides the activation entry points on the main form so they cannot be reached again after
        /// a successful activation.
        /// </summary>
        private void ApplyActivatedState()
        {
            AppForms.frmMain.lblTitle.Text = AppSupport.StringTable.CXtvlDkCPA(2496);
            AppForms.frmMain.mActivate.Visible = false;
            AppForms.frmMain.mLicenseFile.Visible = false;
            AppForms.frmMain.btnRegister.Visible = false;
            AppForms.frmMain.mSepActivate.Visible = false;
            Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2500), MsgBoxStyle.Information, "");
        }

        /// <summary>
        /// Relies on the pattern stored in the string table. A TextBox never returns null for Text,
        /// so callers here always pass a string.
        /// </summary>
        public bool IsValidEmail(string email)
        {
            bool result = Regex.IsMatch(email, AppSupport.StringTable.CXtvlDkCPA(2504));
            return result;
        }

        /// <summary>
        /// Declared with EventArgs but attached through a LinkLabelLinkClickedEventHandler.
        /// Delegate parameter contravariance allows this, since LinkLabelLinkClickedEventArgs
        /// derives from EventArgs.
        /// </summary>
        private void CopyLink_LinkClicked(object sender, System.EventArgs e)
        {
            Clipboard.SetText(txtOffline.Text);
            Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2508), MsgBoxStyle.OkOnly, AppSupport.StringTable.CXtvlDkCPA(2512));
        }

        private void SaveLink_LinkClicked(object sender, System.EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = AppSupport.StringTable.CXtvlDkCPA(2516);
                // Writes unless the dialog was cancelled. The false argument overwrites an
                // existing file rather than appending.
                if (!(saveFileDialog.ShowDialog() == DialogResult.Cancel))
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.WriteAllText(saveFileDialog.FileName, txtOffline.Text, false);
                }
            }
        }

        private void PrivacyLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(AppSupport.StringTable.CXtvlDkCPA(2520));
        }
    }
}
