using System.Drawing;
using System.Windows.Forms;

namespace DuplicateFinder
{
    /// <summary>
    /// Lays out the plain dialogs: the body controls stacked from the top, the buttons in a row
    /// at the bottom right. The first button is the AcceptButton.
    /// </summary>
    internal static class DialogLayout
    {
        internal static void Lay(Form form, string title, Size size, Control[] body, params Button[] buttons)
        {
            form.Text = title;
            form.ClientSize = size;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
            var top = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
            foreach (Control c in body)
            {
                if (c is Label label)
                {
                    label.AutoSize = true;
                    label.MaximumSize = new Size(size.Width - 30, 0);
                }
                c.Margin = new Padding(3, 3, 3, 8);
                top.Controls.Add(c);
            }
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 46, Padding = new Padding(8) };
            foreach (Button b in buttons)
            {
                b.AutoSize = true;
                b.MinimumSize = new Size(90, 28);
                bottom.Controls.Add(b);
            }
            form.Controls.Add(bottom);
            form.Controls.Add(top);
            // The body is docked last, so it takes the room the bottom row and the title leave.
            form.Controls.SetChildIndex(top, 0);
            form.AcceptButton = buttons[0];
        }
    }
}
