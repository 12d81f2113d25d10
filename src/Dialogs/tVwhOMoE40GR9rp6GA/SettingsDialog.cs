using System.Drawing;
using System.Windows.Forms;
using FileScanner;

namespace tVwhOMoE40GR9rp6GA
{
    /// <summary>
    /// The about box: shows the program's version.
    /// </summary>
    public class SettingsDialog : Form
    {
        internal Label lblVersion = new Label();
        internal Button btnOK = new Button();

        public SettingsDialog()
        {
            lblVersion.Location = new Point(12, 20);
            lblVersion.Size = new Size(260, 20);
            lblVersion.Text = string.Format(AppState.Lang.QIdVyK1vtm("304", ""), AppState.AppVersion);
            btnOK.Location = new Point(197, 56);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = AppState.Lang.QIdVyK1vtm("301", "");
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(284, 93);
            Controls.AddRange(new Control[] { lblVersion, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = AppState.Lang.QIdVyK1vtm("303", "");
        }
    }
}
