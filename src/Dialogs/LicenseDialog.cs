using System;
using System.Drawing;
using System.Windows.Forms;
using FileScanner;

namespace DuplicateFinder
{
    /// <summary>
    /// Shown in place of a file action when there is no valid licence: says a licence is needed
    /// and offers the activation form.
    /// </summary>
    public class LicenseDialog : Forms.FormBase
    {
        internal Label lblMsg = new Label();
        internal Button btnActivate = new Button(), btnClose = new Button { DialogResult = DialogResult.Cancel };

        public LicenseDialog()
        {
            lblMsg.Text = AppState.Lang.GetValue("645", "");
            btnActivate.Text = AppState.Lang.GetValue("646", "");
            btnClose.Text = AppState.Lang.GetValue("642", "");
            btnActivate.Click += btnActivate_Click;
            CancelButton = btnClose;
            DialogLayout.Lay(this, AppState.Lang.GetValue("644", ""), new Size(420, 150), new Control[] { lblMsg }, btnActivate, btnClose);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            using (var f = new LicenseActivation.ActivationForm())
                f.ShowDialog(this);
            Close();
        }
    }
}
