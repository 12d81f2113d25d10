/*
 * Paints a progress strip that is always 32 pixels high. A status image sits at the top-left
 * corner, and it is chosen by whether Value equals the minimum, lies strictly inside the range or
 * equals the maximum. A 3-pixel bar starting at x 31 follows the image, with its length scaled
 * from Value. Setting Value, the minimum or the maximum invalidates the control, so each change
 * causes a repaint. Every paint decodes a fresh image through ProgressImages and disposes it after
 * drawing. The hide-loading flag suppresses the track and the bar but not the image.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ProgressResources;

namespace ImageProgressControls
{
    public class ImageProgressBar : Control
    {
        private int _Val;

        private int _Min;

        private int _Max;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _HideLoading;

        [SpecialName]
        public bool IsLoadingHidden()
        {
            return this._HideLoading;
        }

        /// <summary>
        /// This setter does not invalidate the control, so the change only appears at the next
        /// repaint.
        /// </summary>
        [SpecialName]
        public void SetLoadingHidden(bool value)
        {
            this._HideLoading = value;
        }

        public int Value
        {
            get
            {
                return this._Val;
            }
            set
            {
                this._Val = value;
                Invalidate();
            }
        }

        /// <summary>
        /// No ordering between minimum, maximum and Value is enforced here, and an equal minimum
        /// and maximum give a zero-length bar.
        /// </summary>
        [SpecialName]
        public int GetMinimum()
        {
            return this._Min;
        }

        [SpecialName]
        public void SetMinimum(int value)
        {
            this._Min = value;
            Invalidate();
        }

        [SpecialName]
        public int GetMaximum()
        {
            return this._Max;
        }

        [SpecialName]
        public void SetMaximum(int value)
        {
            this._Max = value;
            Invalidate();
        }

        public ImageProgressBar()
        {
            this._Val = 0;
            this._Min = 0;
            this._Max = 100;
            this.SetLoadingHidden(false);
            // Double buffering avoids the flicker that clearing and redrawing the whole strip on
            // every paint would otherwise cause.
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            G.SmoothingMode = SmoothingMode.HighQuality;
            base.OnPaint(e);
            // Clearing to the parent's background color makes the strip blend into its container.
            G.Clear(Parent.BackColor);
            if (!IsLoadingHidden())
            {
                // The grey track is drawn first so that the colored bar is painted over it.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, 180, 180)))
                    G.FillRectangle(brush, new Rectangle(31, 13, checked(Width - 1), 3));
            }
            // Values outside Min..Max fall into the middle branch, so the last branch is reached
            // only when Value equals the maximum. Bar length is (Value − Minimum) / (Maximum −
            // Minimum) × (Width − 32): Value 50 of 0..100 and Width 232 give 100. An empty range
            // gives no bar.
            int barLength = GetMaximum() == GetMinimum() ? 0 : checked((int)Math.Round(((double)this.Value - GetMinimum()) / ((double)GetMaximum() - GetMinimum()) * (Width - 32)));
            // At the minimum, barLength is 0, so this grey fill adds nothing visible and only the
            // image differs from the other states.
            if (this.Value == GetMinimum())
            {
                using (Image image = ProgressImages.LoadImageFromBase64(ProgressImages.GetStatusText(ProgressImages.ProgressState.Min)))
                    G.DrawImage(image, new Point(0, 0));
                if (!IsLoadingHidden())
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, 180, 180)))
                        G.FillRectangle(brush, new Rectangle(31, 13, barLength, 3));
                }
            }
            else if (!(this.Value == GetMaximum() | this.Value == GetMinimum()))
            {
                using (Image image = ProgressImages.LoadImageFromBase64(ProgressImages.GetStatusText(ProgressImages.ProgressState.Progressing)))
                    G.DrawImage(image, new Point(0, 0));
                if (!IsLoadingHidden())
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, 198, 19)))
                        G.FillRectangle(brush, new Rectangle(31, 13, barLength, 3));
                }
            }
            else if (this.Value >= this.GetMaximum())
            {
                using (Image image = ProgressImages.LoadImageFromBase64(ProgressImages.GetStatusText(ProgressImages.ProgressState.Max)))
                    G.DrawImage(image, new Point(0, 0));
                if (!IsLoadingHidden())
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, 198, 19)))
                        G.FillRectangle(brush, new Rectangle(31, 13, barLength, 3));
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Height is pinned to 32. The Size assignment raises another resize, and that one
            // changes nothing because the height already matches.
            Size = (Size)new Point(Width, 32);
        }
    }
}
