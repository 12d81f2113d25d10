/*
 * A drop-down list combo box that paints its own items: an item equal to a fixed marker string is
 * drawn as a thin horizontal line with no text, and choosing that marker moves the selection back
 * to the first item.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComboControls
{
    public class FilterComboBox : ComboBox
    {
        public FilterComboBox()
        {
            base.TextChanged += this.FilterComboBox_TextChanged;
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            // Owner drawing makes the control call OnDrawItem for each list item and for the
            // closed box, and DropDownList means Text can only come from an item.
            base.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (this.Items.Count == 0)
            {
                return;
            }
            int index;
            // Index is -1 when the closed box has no selection, and item 0 is drawn in that case.
            if (e.Index >= 0)
            {
                index = e.Index;
            }
            else
            {
                index = 0;
            }
            string itemText = Conversions.ToString(this.Items[index]);
            checked
            {
                if ((e.State & DrawItemState.Selected) != DrawItemState.None)
                {
                    if (Operators.CompareString(itemText, "ㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡ", false) != 0)
                    {
                        e.Graphics.FillRectangle(Brushes.Lavender, e.Bounds);
                    }
                }
                else if (Operators.CompareString(itemText, "ㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡ", false) == 0)
                {
                    // Math.Round rounds halves to even, so a height of 15 gives 8 and a height of
                    // 13 gives 6, and the 2-pixel line starts at that offset.
                    int lineOffset = (int)Math.Round(e.Bounds.Height / 2.0);
                    e.Graphics.FillRectangle(SystemBrushes.HotTrack, e.Bounds.X, e.Bounds.Y + lineOffset, e.Bounds.Width, 2);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                }
                if (Operators.CompareString(itemText, "ㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡ", false) != 0)
                {
                    e.Graphics.DrawString(Conversions.ToString(this.Items[index]), this.Font, Brushes.Black, e.Bounds.X + 2, e.Bounds.Y);
                }
            }
        }

        private void FilterComboBox_TextChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(this.Text, "ㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡㅡ", false) == 0)
            {
                // Selecting the marker sets the selection to item 0, which raises TextChanged
                // again with that item's text.
                this.SelectedIndex = 0;
            }
        }
    }
}
