using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using FileScanner;

namespace GridControls
{
    /// <summary>
    /// Grid over the duplicate list. It shades alternate groups, strikes out marked rows, lets the
    /// Mark column be toggled by click or space, and reports the marked total through
    /// SummaryChanged.
    /// </summary>
    [DesignerGenerated()]
    public class ResultsGridControl : System.Windows.Forms.UserControl
    {
        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ResultsGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.ResultsGrid.AllowUserToAddRows = false;
            this.ResultsGrid.AllowUserToDeleteRows = false;
            this.ResultsGrid.AllowUserToOrderColumns = true;
            this.ResultsGrid.AllowUserToResizeRows = false;
            this.ResultsGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.ResultsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ResultsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ResultsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ResultsGrid.ColumnHeadersHeight = 26;
            this.ResultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ResultsGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ResultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsGrid.EnableHeadersVisualStyles = false;
            this.ResultsGrid.GridColor = System.Drawing.Color.LightGray;
            this.ResultsGrid.Location = new System.Drawing.Point(0, 0);
            this.ResultsGrid.Name = "dgv";
            this.ResultsGrid.ReadOnly = true;
            this.ResultsGrid.RowHeadersVisible = false;
            this.ResultsGrid.RowHeadersWidth = 10;
            this.ResultsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.ResultsGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.ResultsGrid.RowTemplate.Height = 24;
            this.ResultsGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ResultsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ResultsGrid.ShowEditingIcon = false;
            this.ResultsGrid.Size = new System.Drawing.Size(424, 171);
            this.ResultsGrid.TabIndex = 0;
            // 
            // UserControl4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.ResultsGrid);
            this.Name = "UserControl4";
            this.Size = new System.Drawing.Size(424, 171);
            ((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).EndInit();
            this.ResumeLayout(false);

        }

        [AccessedThroughProperty("ResultsGrid")]
        private System.Windows.Forms.DataGridView _dgv;

        internal virtual System.Windows.Forms.DataGridView ResultsGrid
        {
            get
            {
                return this._dgv;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Handlers move from the old grid to the new one. A new delegate for the same
                // method and target equals the old one, so -= removes it.
                EventHandler dataSourceChangedHandler = new EventHandler(this.dgv_DataSourceChanged);
                EventHandler sortedHandler = new EventHandler(this.dgv_Sorted);
                DataGridViewRowPostPaintEventHandler rowPostPaintHandler = new DataGridViewRowPostPaintEventHandler(this.dgv_RowPostPaint);
                DataGridViewCellFormattingEventHandler cellFormattingHandler = new DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
                DataGridViewCellPaintingEventHandler cellPaintingHandler = new DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
                DataGridViewCellMouseEventHandler cellMouseUpHandler = new DataGridViewCellMouseEventHandler(this.dgv_CellMouseUp);
                KeyEventHandler keyUpHandler = new KeyEventHandler(this.dgv_KeyUp);
                DataGridViewCellEventHandler cellDoubleClickHandler = new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
                if (((_dgv != null)))
                {
                    this._dgv.DataSourceChanged -= dataSourceChangedHandler;
                    this._dgv.Sorted -= sortedHandler;
                    this._dgv.RowPostPaint -= rowPostPaintHandler;
                    this._dgv.CellFormatting -= cellFormattingHandler;
                    this._dgv.CellPainting -= cellPaintingHandler;
                    this._dgv.CellMouseUp -= cellMouseUpHandler;
                    this._dgv.KeyUp -= keyUpHandler;
                    this._dgv.CellDoubleClick -= cellDoubleClickHandler;
                }

                this._dgv = value;
                if (((_dgv != null)))
                {
                    this._dgv.DataSourceChanged += dataSourceChangedHandler;
                    this._dgv.Sorted += sortedHandler;
                    this._dgv.RowPostPaint += rowPostPaintHandler;
                    this._dgv.CellFormatting += cellFormattingHandler;
                    this._dgv.CellPainting += cellPaintingHandler;
                    this._dgv.CellMouseUp += cellMouseUpHandler;
                    this._dgv.KeyUp += keyUpHandler;
                    this._dgv.CellDoubleClick += cellDoubleClickHandler;
                }
            }
        }

        public delegate void PathActivatedHandler(string Path);

        /// <summary>
        /// Raised with Path and FileName joined, which gives a full path only because Path ends
        /// with the separator.
        /// </summary>
        public event PathActivatedHandler PathActivated;

        public delegate void SummaryChangedHandler(string Value);

        public event SummaryChangedHandler SummaryChanged;

        /// <summary>
        /// One of "Byte", "KB", "MB" or "GB"; any other value leaves FileSize cells unformatted.
        /// </summary>
        public string MyFormatSize;

        [AccessedThroughProperty("DoColorTimer")]
        private System.Windows.Forms.Timer _DoColorTimer;

        private System.Windows.Forms.Timer DoColorTimer
        {
            get
            {
                return this._DoColorTimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler tickHandler = new EventHandler(this.DoColorTimer_Tick);
                if (this._DoColorTimer != null)
                {
                    this._DoColorTimer.Tick -= tickHandler;
                }

                this._DoColorTimer = value;
                if (this._DoColorTimer != null)
                {
                    this._DoColorTimer.Tick += tickHandler;
                }
            }
        }

        public ResultsGridControl()
        {
            // The setter hooks Tick, so the timer must be assigned through the property.
            this.DoColorTimer = new System.Windows.Forms.Timer();
            MyFormatSize = "Byte";
            this.InitializeComponent();
        }

        private void dgv_DataSourceChanged(object sender, EventArgs e)
        {
            // RowState, Mark, SortItem and FileID are indexed by name and must exist in the data
            // source. Other headers go through SetColumnHeader, which skips missing columns.
            if (this.ResultsGrid.DataSource != null)
            {
                this.ResultsGrid.Columns["RowState"].Visible = false;
                this.ResultsGrid.Columns["Mark"].Resizable = DataGridViewTriState.False;

                SetColumnHeader("Mark", "", 25);
                SetColumnHeader("Path", "Path", 250);
                SetColumnHeader("FileName", "Filename", 100);
                SetColumnHeader("FileSize", "Size", 140);
                SetColumnHeader("DateTime", "Last modified", 300);
                SetColumnHeader("Grp", "Grp", 50);

                // ThumbCache results reuse the same columns under other headers; this Path call
                // replaces the one above.
                if (AppState.Searched == "ThumbCache")
                {
                    SetColumnHeader("Path", "Value", 250);
                    SetColumnHeader("SortItem", "Value", 50);
                    SetColumnHeader("FileID", "ThumbCache", 50);
                    SetColumnHeader("FileName", "Type", 100);
                }
                else
                {
                    this.ResultsGrid.Columns["SortItem"].Visible = false;
                    this.ResultsGrid.Columns["FileID"].Visible = false;
                }

                // Shading runs on the next timer tick rather than here. The tick switches the
                // timer off, so each data source change shades once.
                this.DoColorTimer.Enabled = true;
            }
        }

        private void SetColumnHeader(string columnName, string headerText, int width)
        {
            if (this.ResultsGrid.Columns.Contains(columnName))
            {
                this.ResultsGrid.Columns[columnName].HeaderText = headerText;
                this.ResultsGrid.Columns[columnName].Width = width;
            }
        }

        private void dgv_Sorted(object sender, EventArgs e)
        {
            if (this.ResultsGrid.DataSource != null)
            {
                dgvColor();
            }
        }

        private void DoColorTimer_Tick(object sender, EventArgs e)
        {
            dgvColor();
            this.DoColorTimer.Enabled = false;
        }

        private void dgvColor()
        {
            if (AppState.Searched != "ThumbCache")
            {
                int group = 0;
                Color backColor = Color.Lavender;
                foreach (DataGridViewRow r in this.ResultsGrid.Rows)
                {
                    // The colour flips whenever Grp differs from the row above, so shading follows
                    // runs of equal Grp in the current row order; this is why Sorted shades again.
                    // Starting from 0 and Lavender, rows in groups 1,1,2,3 come out White, White,
                    // Lavender, White.
                    if (Operators.ConditionalCompareObjectNotEqual(group, r.Cells["Grp"].Value, false))
                    {
                        group = Conversions.ToInteger(r.Cells["Grp"].Value);
                        if (backColor == Color.White)
                        {
                            backColor = Color.Lavender;
                        } else {
                            backColor = Color.White;
                        }
                    }
                    r.DefaultCellStyle.BackColor = backColor;
                }
            }
        }

        /// <summary>
        /// A marked row is struck out in gray, and an unmarked row in state 0, 1 or 4 gets the
        /// regular font. State 2 is applied last, so it is struck out in red whether marked or not.
        /// State 4 also tints the Mark cell.
        /// </summary>
        private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridViewRow r = this.ResultsGrid.Rows[e.RowIndex];

            if (Operators.ConditionalCompareObjectEqual(r.Cells["Mark"].Value, true, false))
            {
                r.DefaultCellStyle.Font = RowFont(FontStyle.Strikeout);
                r.DefaultCellStyle.ForeColor = Color.Gray;
            }
            else if (Conversions.ToInteger(r.Cells["RowState"].Value) == 0 | Conversions.ToInteger(r.Cells["RowState"].Value) == 1 | Conversions.ToInteger(r.Cells["RowState"].Value) == 4)
            {
                r.DefaultCellStyle.Font = RowFont(FontStyle.Regular);
                r.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            }
            if (Conversions.ToInteger(r.Cells["RowState"].Value) == 4)
            {
                r.Cells["Mark"].Style.BackColor = Color.FromArgb(200, 247, 197);
            }
            if (Conversions.ToInteger(r.Cells["RowState"].Value) == 2)
            {
                r.DefaultCellStyle.Font = RowFont(FontStyle.Strikeout);
                r.DefaultCellStyle.ForeColor = Color.Red;
            }
            r = null;
        }

        private Font rowFontBase;
        private readonly System.Collections.Generic.Dictionary<FontStyle, Font> rowFonts = new System.Collections.Generic.Dictionary<FontStyle, Font>();

        // One font per style, made again only when the grid's font changes, so painting rows
        // makes no new fonts.
        private Font RowFont(FontStyle style)
        {
            if (!ReferenceEquals(this.rowFontBase, this.ResultsGrid.Font))
            {
                this.rowFonts.Clear();
                this.rowFontBase = this.ResultsGrid.Font;
            }
            if (!this.rowFonts.TryGetValue(style, out Font font))
            {
                font = new Font(this.ResultsGrid.Font, style);
                this.rowFonts[style] = font;
            }
            return font;
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((this.ResultsGrid.Columns[e.ColumnIndex].Name == "FileSize"))
            {
                if (e.Value != null)
                {
                    // KB, MB and GB divide by 1024 per step and show two decimals: 1536 gives
                    // "1.50 KB", 1572864 gives "1.50 MB".
                    switch (MyFormatSize)
                    {
                        case "Byte":
                            e.Value = AppState.FormatFileSize(Conversions.ToLong(e.Value.ToString()));
                            e.FormattingApplied = true;
                            break;
                        case "KB":
                            e.Value = Strings.Format(Operators.DivideObject(e.Value, 1024), "#0.00") + " KB";
                            e.FormattingApplied = true;
                            break;
                        case "MB":
                            e.Value = Strings.Format(Operators.DivideObject(Operators.DivideObject(e.Value, 1024), 1024), "#0.00") + " MB";
                            e.FormattingApplied = true;
                            break;
                        case "GB":
                            e.Value = Strings.Format(Operators.DivideObject(Operators.DivideObject(Operators.DivideObject(e.Value, 1024), 1024), 1024), "#0.00") + " GB";
                            e.FormattingApplied = true;
                            break;
                    }
                }
            }
        }

        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                byte nRowStatus = Conversions.ToByte(this.ResultsGrid.Rows[e.RowIndex].Cells["RowState"].Value);
                if (this.ResultsGrid.Columns["Mark"].Index == e.ColumnIndex)
                {
                    var backColorBrush = new SolidBrush(e.CellStyle.BackColor);
                    var gridLineBrush = new SolidBrush(this.ResultsGrid.GridColor);
                    var gridLinePen = new Pen(gridLineBrush);
                    try
                    {
                        // States 1 and 2 get a drawn, disabled, unchecked box instead of the real
                        // checkbox, and Handled stops the grid from painting over it. Mouse and
                        // key toggling likewise act only on states 0 and 4.
                        if (nRowStatus == 1 | nRowStatus == 2)
                        {
                            // draw background and borders here    
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            // Grid lines are drawn by hand because filling the cell covers its
                            // bottom and right borders.
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            var checkBoxSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedDisabled);
                            var checkBoxLocation = new Point(e.CellBounds.X, e.CellBounds.Y);
                            checkBoxLocation.X += (e.CellBounds.Width - checkBoxSize.Width) / 2;
                            checkBoxLocation.Y += (e.CellBounds.Height - checkBoxSize.Height) / 2;
                            // The box is left out unless the cell is more than 4 pixels wider than
                            // it, so a narrow column shows no clipped box.
                            if (checkBoxSize.Width + 4 < e.CellBounds.Width)
                            {
                                CheckBoxRenderer.DrawCheckBox(e.Graphics, checkBoxLocation, CheckBoxState.UncheckedDisabled);
                            }
                            e.Handled = true;
                        }
                    }
                    finally
                    {
                        // The brushes and pen are made on every paint of a Mark cell, so they are
                        // freed here even when unused.
                        gridLinePen.Dispose();
                        gridLineBrush.Dispose();
                        backColorBrush.Dispose();
                    }
                }
            }
        }

        private void dgv_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left clicks on data rows only; the header row has index -1.
            if (((e.Button == MouseButtons.Left) && (e.RowIndex >= 0)))
            {
                DataGridViewRow r = this.ResultsGrid.Rows[e.RowIndex];
                if (this.ResultsGrid.Columns["Mark"].Index == e.ColumnIndex)
                {
                    if (Conversions.ToDouble(r.Cells["RowState"].Value) == 0) //是項目
                    {
                        r.Cells["Mark"].Value = !(bool)r.Cells["Mark"].Value;
                        RefreshSummary();
                    }
                    else if (Conversions.ToDouble(r.Cells["RowState"].Value) == 4) //是項目，但和其他項目同樣的內容
                    {
                        // A state 4 row can be unmarked freely, but marking asks first, with No as
                        // the default button. The summary is refreshed only when the mark changes.
                        if ((bool)r.Cells["Mark"].Value == false)
                        {
                            if ((Interaction.MsgBox("项目与其它项目属相同内容，只能保留其中一个。" + Constants.vbCrLf + "确定全部都要标记？", MsgBoxStyle.YesNo | MsgBoxStyle.DefaultButton2, "确认") == MsgBoxResult.Yes))
                            {
                                r.Cells["Mark"].Value = true;
                                RefreshSummary();
                            }
                        }
                        else
                        {
                            r.Cells["Mark"].Value = false;
                            RefreshSummary();
                        }
                    }
                }
                // Any left click, in any column, reports the row's full path.
                PathActivated?.Invoke(Conversions.ToString(Operators.ConcatenateObject(r.Cells["Path"].Value, r.Cells["FileName"].Value)));
                r = null;
            }
        }

        private void dgv_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // Space toggles every selected row in state 0. A state 4 row is marked only when
                // it is the sole selection and the prompt is confirmed; in every other case it is
                // unmarked.
                case 0x20: // 空白鍵
                    foreach (DataGridViewRow r in this.ResultsGrid.SelectedRows)
                    {
                        if (Conversions.ToDouble(r.Cells["RowState"].Value) == 0) //是項目，可直接選取
                        {
                            r.Cells["Mark"].Value = !(bool)r.Cells["Mark"].Value;
                        }
                        else if (Conversions.ToDouble(r.Cells["RowState"].Value) == 4)
                        {
                            if (this.ResultsGrid.SelectedRows.Count == 1 && (bool)r.Cells["Mark"].Value == false)
                            {
                                if ((Interaction.MsgBox("项目与其它项目属相同内容，只能保留其中一个。" + Constants.vbCrLf + "确定全部都要标记？", MsgBoxStyle.YesNo | MsgBoxStyle.DefaultButton2, "确认") == MsgBoxResult.Yes))
                                {
                                    r.Cells["Mark"].Value = true;
                                }
                            }
                            else
                            {
                                r.Cells["Mark"].Value = false;
                            }
                        }
                    }
                    this.RefreshSummary();
                    break;

                // PageUp, PageDown, Up and Down: on key release the selection has already moved,
                // so the new row's path is reported.
                case 0x21:
                case 0x22:
                case 0x26:
                case 0x28:
                    if (this.ResultsGrid.SelectedRows.Count > 0)
                    {
                        PathActivated?.Invoke(Conversions.ToString(Operators.ConcatenateObject(this.ResultsGrid.SelectedRows[0].Cells["Path"].Value, this.ResultsGrid.SelectedRows[0].Cells["FileName"].Value)));
                    }
                    break;
            }
        }

        internal System.Windows.Forms.DataGridView dgv => ResultsGrid;

        public void RefreshSummary()
        {
            // Counts marks in AppState.DupesList, not in the grid rows. Refresh then repaints so
            // RowPostPaint restyles the rows.
            var markedFiles = from r in AppState.DupesList where r.Mark select r;
            var totals = new { Sum = markedFiles.Sum(r => r.FileSize), Count = markedFiles.Count() };
            SummaryChanged?.Invoke(string.Format(AppState.Lang.GetValue("165", ""), totals.Count, AppState.FormatFileSize(totals.Sum)));
            this.ResultsGrid.Refresh();
        }
        
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string path;
                // ThumbCache rows hold the whole target in Path; file rows need FileName appended.
                if (AppState.Searched == "ThumbCache") path = Conversions.ToString(this.ResultsGrid.SelectedRows[0].Cells["Path"].Value);
                else
                {
                    path = Conversions.ToString(this.ResultsGrid.SelectedRows[0].Cells["Path"].Value);
                    path = path + this.ResultsGrid.SelectedRows[0].Cells["FileName"].Value;
                }
                // Any failure, including having no selected row, is swallowed, so a double-click
                // that can't open anything does nothing.
                Process.Start(path);
            }
            catch (Exception)
            {
            }
        }
    }
}
