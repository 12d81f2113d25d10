using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using AppSupport;
using DupeModels;
using FileScanner;

namespace DuplicateFinder
{
    /// <summary>
    /// Renames the marked rows of AppState.DupesList. In the name pattern "*" stands for the
    /// current name; a file keeps its extension. MainForm refreshes the grid afterwards.
    /// </summary>
    public class InfoDialog : Forms.FormBase
    {
        internal Label lblMsg = new Label();
        internal TextBox txtName = new TextBox { Width = 380, Text = "*" };
        internal Button btnOK = new Button(), btnCancel = new Button { DialogResult = DialogResult.Cancel };

        public InfoDialog()
        {
            lblMsg.Text = AppState.Lang.GetValue("648", "");
            btnOK.Text = AppState.Lang.GetValue("640", "");
            btnCancel.Text = AppState.Lang.GetValue("641", "");
            btnOK.Click += btnOK_Click;
            CancelButton = btnCancel;
            DialogLayout.Lay(this, AppState.Lang.GetValue("647", ""), new Size(420, 160), new Control[] { lblMsg, txtName }, btnOK, btnCancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank pattern renames nothing and leaves the dialog open.
            if (txtName.Text.Trim().Length == 0)
                return;
            // Rows and folders are chosen as the file actions choose them: marked rows in
            // RowState 0; for this search kind the rows are folders.
            bool folders = Operators.CompareString(AppState.Searched, StringTable.CXtvlDkCPA(1704), false) == 0;
            foreach (FileEntry c in AppState.DupesList.Where(x => x.Mark && x.RowState == 0))
            {
                string ext = folders ? "" : System.IO.Path.GetExtension(c.FileName);
                string newName = txtName.Text.Replace("*", c.FileName.Substring(0, c.FileName.Length - ext.Length)) + ext;
                try
                {
                    if (folders)
                        Microsoft.VisualBasic.FileIO.FileSystem.RenameDirectory(c.Path + c.FileName, newName);
                    else
                        Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(c.Path + c.FileName, newName);
                    c.FileName = newName;
                }
                catch (Exception)
                {
                    // A name that is taken or not allowed leaves the file and its row as they were.
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
