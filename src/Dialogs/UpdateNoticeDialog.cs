using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using FileScanner;

namespace DuplicateFinder
{
    /// <summary>
    /// Says a newer version exists. MainForm sets lblMsg, UpdateDate and, in Tag, the address
    /// that btnGet opens.
    /// </summary>
    public class UpdateNoticeDialog : Forms.FormBase
    {
        internal Label lblMsg = new Label(), lblDate = new Label();
        internal Button btnGet = new Button(), btnClose = new Button { DialogResult = DialogResult.Cancel };
        public string UpdateDate;

        public UpdateNoticeDialog()
        {
            btnGet.Text = AppState.Lang.GetValue("655", "");
            btnClose.Text = AppState.Lang.GetValue("642", "");
            btnGet.Click += btnGet_Click;
            CancelButton = btnClose;
            Load += (sender, e) => lblDate.Text = string.Format(AppState.Lang.GetValue("654", ""), UpdateDate);
            DialogLayout.Lay(this, AppState.Lang.GetValue("653", ""), new Size(420, 170), new Control[] { lblMsg, lblDate }, btnGet, btnClose);
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            Process.Start(Conversions.ToString(Tag));
            Close();
        }
    }
}
