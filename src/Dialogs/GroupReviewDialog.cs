using System;
using System.Drawing;
using System.Windows.Forms;
using AppSupport;
using FileScanner;

namespace DuplicateFinder
{
    /// <summary>
    /// Shows one group whose files are all marked, so the user can unmark the ones to keep.
    /// returnVal tells MainForm.ReviewGroups how to go on: StringTable 1036 stops the action,
    /// 1500 ends the review and goes on, anything else (Next, or closing) moves to the next group.
    /// </summary>
    public class GroupReviewDialog : Forms.FormBase
    {
        internal GridControls.ResultsGridControl Grid1 = new GridControls.ResultsGridControl { Size = new Size(600, 200) };
        internal Label lblMsg = new Label();
        internal Button btnNext = new Button { DialogResult = DialogResult.OK }, btnSkipAll = new Button(), btnCancel = new Button();
        public string returnVal;

        public GroupReviewDialog()
        {
            lblMsg.Text = AppState.Lang.GetValue("650", "");
            btnNext.Text = AppState.Lang.GetValue("651", "");
            btnSkipAll.Text = AppState.Lang.GetValue("652", "");
            btnCancel.Text = AppState.Lang.GetValue("641", "");
            btnSkipAll.Click += (sender, e) => Reply(StringTable.GetString(1500));
            btnCancel.Click += (sender, e) => Reply(StringTable.GetString(1036));
            CancelButton = btnCancel;
            DialogLayout.Lay(this, AppState.Lang.GetValue("649", ""), new Size(640, 300), new Control[] { lblMsg, Grid1 }, btnNext, btnSkipAll, btnCancel);
        }

        private void Reply(string value)
        {
            returnVal = value;
            DialogResult = DialogResult.OK;
        }
    }
}
