using System.Drawing;
using System.Windows.Forms;
using FileScanner;
using DuplicateFinder;

namespace Dialogs
{
    /// <summary>
    /// Says the licence's update period ended at ExpDate, which the activation sets before
    /// showing it.
    /// </summary>
    public class ExpiryDialog : Forms.FormBase
    {
        internal Label lblMsg = new Label();
        internal Button btnClose = new Button { DialogResult = DialogResult.Cancel };
        public string ExpDate;

        public ExpiryDialog()
        {
            btnClose.Text = AppState.Lang.GetValue("642", "");
            CancelButton = btnClose;
            Load += (sender, e) => lblMsg.Text = string.Format(AppState.Lang.GetValue("657", ""), ExpDate);
            DialogLayout.Lay(this, AppState.Lang.GetValue("656", ""), new Size(420, 140), new Control[] { lblMsg }, btnClose);
        }
    }
}
