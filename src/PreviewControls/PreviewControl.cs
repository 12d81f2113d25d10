/*
 * A composite control built entirely in InitializeComponent. A header panel docked to the top
 * holds a caption label and a 16-pixel image button, and beneath it a zoomed picture box and a
 * notice label both dock to fill the same area. Each child is held through a property whose setter
 * locks the instance. The button's setter also moves the Click hookup, so a click raises
 * PreviewChanged with the button as sender. Subscriptions to PreviewChanged are changed without
 * locks.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace PreviewControls
{
    /// <summary>
    /// Preview panel: a header strip whose button raises PreviewChanged, above an image area that
    /// the secured-file notice can cover.
    /// </summary>
    [DesignerGenerated]
    public class PreviewControl : UserControl
    {
        private IContainer components;

        [DebuggerNonUserCode]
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
                // This call runs in finally so that base disposal still happens if disposing the
                // components container throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The order of the Add calls decides docking. The header panel, added last, docks first
        /// and takes the top, and then the picture box and the notice label fill the rest. The
        /// notice, added first, is frontmost and covers the picture box while it is visible. Layout
        /// stays suspended until every property is set, so docking is computed once.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreviewControl));
            this.imgPreview = new PictureBox();
            this.pnlPreview = new Panel();
            this.btnPreview = new Button();
            this.lblPreview = new Label();
            this.lblNoPreview = new Label();
            ((ISupportInitialize)this.imgPreview).BeginInit();
            this.pnlPreview.SuspendLayout();
            base.SuspendLayout();
            this.imgPreview.BackColor = Color.White;
            this.imgPreview.Dock = DockStyle.Fill;
            this.imgPreview.Location = new Point(1, 27);
            this.imgPreview.Name = "imgPreview";
            this.imgPreview.Size = new Size(245, 363);
            this.imgPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgPreview.TabIndex = 9;
            this.imgPreview.TabStop = false;
            this.pnlPreview.BackColor = Color.GhostWhite;
            this.pnlPreview.Controls.Add(this.btnPreview);
            this.pnlPreview.Controls.Add(this.lblPreview);
            this.pnlPreview.Dock = DockStyle.Top;
            this.pnlPreview.Location = new Point(1, 1);
            this.pnlPreview.Margin = new Padding(0);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new Size(245, 26);
            this.pnlPreview.TabIndex = 8;
            this.btnPreview.Anchor = AnchorStyles.Right;
            this.btnPreview.BackgroundImage = (Image)resources.GetObject("btnPreview.BackgroundImage");
            this.btnPreview.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnPreview.FlatAppearance.BorderSize = 0;
            this.btnPreview.FlatAppearance.MouseDownBackColor = Color.SlateGray;
            this.btnPreview.FlatAppearance.MouseOverBackColor = Color.LightSteelBlue;
            this.btnPreview.FlatStyle = FlatStyle.Flat;
            this.btnPreview.Location = new Point(221, 5);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(16, 16);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.lblPreview.AutoSize = true;
            this.lblPreview.Font = new Font("굴림", 9f);
            this.lblPreview.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblPreview.Location = new Point(5, 5);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new Size(80, 15);
            this.lblPreview.TabIndex = 0;
            this.lblPreview.Text = "미리보기";
            this.lblNoPreview.BackColor = Color.White;
            this.lblNoPreview.Dock = DockStyle.Fill;
            this.lblNoPreview.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNoPreview.Location = new Point(1, 27);
            this.lblNoPreview.Name = "lblNoPreview";
            this.lblNoPreview.Padding = new Padding(0, 0, 0, 40);
            this.lblNoPreview.Size = new Size(245, 363);
            this.lblNoPreview.TabIndex = 10;
            this.lblNoPreview.Text = "보안파일\n\n미리보기 지원 안함";
            this.lblNoPreview.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            base.Controls.Add(this.lblNoPreview);
            base.Controls.Add(this.imgPreview);
            base.Controls.Add(this.pnlPreview);
            base.Name = "ctrlPreview";
            base.Padding = new Padding(1);
            base.Size = new Size(247, 391);
            ((ISupportInitialize)this.imgPreview).EndInit();
            this.pnlPreview.ResumeLayout(false);
            this.pnlPreview.PerformLayout();
            base.ResumeLayout(false);
        }

        internal virtual PictureBox imgPreview
        {
            get
            {
                return this._imgPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._imgPreview = value;
            }
        }

        internal virtual Panel pnlPreview
        {
            get
            {
                return this._pnlPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pnlPreview = value;
            }
        }

        internal virtual Button btnPreview
        {
            get
            {
                return this._btnPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate built here can still unhook the old subscription, because
                // delegate equality compares the target and the method.
                EventHandler handler = new EventHandler(this.btnPreview_Click);
                Button btnPreview = this._btnPreview;
                if (btnPreview != null)
                {
                    // Unhooking the old button first stops a replaced button from still raising
                    // PreviewChanged.
                    btnPreview.Click -= handler;
                }
                this._btnPreview = value;
                btnPreview = this._btnPreview;
                if (btnPreview != null)
                {
                    btnPreview.Click += handler;
                }
            }
        }

        internal virtual Label lblPreview
        {
            get
            {
                return this._lblPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPreview = value;
            }
        }

        internal virtual Label lblNoPreview
        {
            get
            {
                return this._lblNoPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblNoPreview = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("imgPreview")]
        private PictureBox _imgPreview;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pnlPreview")]
        private Panel _pnlPreview;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("btnPreview")]
        private Button _btnPreview;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblPreview")]
        private Label _lblPreview;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblNoPreview")]
        private Label _lblNoPreview;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PreviewControl.PreviewChangedHandler PreviewChangedEvent;

        public PreviewControl()
        {
            // The child properties are assigned during this call, and assigning the button wires
            // its Click to btnPreview_Click.
            this.InitializeComponent();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Copying the field to a local stops a concurrent removal from nulling it between the
            // null check and the call.
            PreviewControl.PreviewChangedHandler handlers = this.PreviewChangedEvent;
            if (handlers != null)
            {
                handlers(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        public event PreviewControl.PreviewChangedHandler PreviewChanged
        {
            add
            {
                PreviewControl.PreviewChangedHandler handlers = this.PreviewChangedEvent;
                PreviewControl.PreviewChangedHandler previous;
                // Compare-and-swap loop: if another thread changed the handler list after it was
                // read, the swap fails and the combine is retried on the current list.
                do
                {
                    previous = handlers;
                    PreviewControl.PreviewChangedHandler updated = (PreviewControl.PreviewChangedHandler)Delegate.Combine(previous, value);
                    handlers = Interlocked.CompareExchange<PreviewControl.PreviewChangedHandler>(ref this.PreviewChangedEvent, updated, previous);
                }
                while (handlers != previous);
            }
            remove
            {
                PreviewControl.PreviewChangedHandler handlers = this.PreviewChangedEvent;
                PreviewControl.PreviewChangedHandler previous;
                do
                {
                    previous = handlers;
                    // Delegate.Remove takes out the last matching entry, and removing a handler
                    // that was never added leaves the list unchanged.
                    PreviewControl.PreviewChangedHandler updated = (PreviewControl.PreviewChangedHandler)Delegate.Remove(previous, value);
                    handlers = Interlocked.CompareExchange<PreviewControl.PreviewChangedHandler>(ref this.PreviewChangedEvent, updated, previous);
                }
                while (handlers != previous);
            }
        }

        public delegate void PreviewChangedHandler(object sender, EventArgs e);
    }
}
