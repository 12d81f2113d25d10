using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// The base of the program's forms. lblTitle is a title line at the top of the form, shown
    /// once a text is set on it.
    /// </summary>
    public class FormBase : Form
    {
        internal Label lblTitle = new Label { Dock = DockStyle.Top, AutoSize = true, Visible = false };

        public FormBase()
        {
            lblTitle.TextChanged += (sender, e) => lblTitle.Visible = lblTitle.Text.Length > 0;
            Controls.Add(lblTitle);
        }
    }
}
