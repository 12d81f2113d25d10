using System;
using System.Drawing;
using System.Windows.Forms;
using FileScanner;

namespace DuplicateFinder
{
    /// <summary>
    /// The summary shown when a scan ends. MainForm fills the labels and decides whether lblFree
    /// and btnBuyNow show.
    /// </summary>
    public class ResultsDialog : Forms.FormBase
    {
        internal Label lblCount = new Label(), lblResult = new Label(), lblTotals = new Label(), lblTip = new Label(), lblFree = new Label();
        internal Button btnBuyNow = new Button(), btnOK = new Button { DialogResult = DialogResult.OK };

        public ResultsDialog()
        {
            lblCount.Font = new Font(Font.FontFamily, 20f, FontStyle.Bold);
            btnOK.Text = AppState.Lang.GetValue("640", "");
            // The same text and path as the main window's register button.
            btnBuyNow.Text = AppState.Lang.GetValue("173", "");
            btnBuyNow.Click += btnBuyNow_Click;
            DialogLayout.Lay(this, AppState.Lang.GetValue("643", ""), new Size(460, 260), new Control[] { lblCount, lblResult, lblTotals, lblTip, lblFree }, btnOK, btnBuyNow);
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            using (var f = new LicenseActivation.ActivationForm())
                f.ShowDialog(this);
        }
    }
}
