using System.Drawing;
using System.Windows.Forms;
using DuplicateFinder;
using FileScanner;

namespace Dialogs.About
{
    /// <summary>
    /// The about box: shows the program's version.
    /// </summary>
    public class SettingsDialog : Form
    {
        internal Label lblVersion = new Label();
        internal Button btnOK = new Button { DialogResult = DialogResult.OK };

        public SettingsDialog()
        {
            lblVersion.Text = string.Format(AppState.Lang.GetValue("304", ""), AppState.AppVersion);
            btnOK.Text = AppState.Lang.GetValue("640", "");
            CancelButton = btnOK;
            DialogLayout.Lay(this, AppState.Lang.GetValue("303", ""), new Size(284, 100), new Control[] { lblVersion }, btnOK);
        }
    }
}
