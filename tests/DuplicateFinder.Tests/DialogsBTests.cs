/*
 * Drives four dialogs directly through their handlers. The hash dialog reads a file and shows its
 * SHA-1 and keyed hash. The search options form closes on OK. The language picker stores the
 * chosen name in AppState.xSettings, and the language editor saves a file that a fresh Language
 * reads back. Language files are written to the application's base directory through LanguageFile,
 * under names made unique with a GUID, and each test deletes its file in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileScanner;
using Xunit;
using StringTable = AppSupport.StringTable;

namespace DuplicateFinder.Tests
{
    public class DialogsBTests
    {
        /// <summary>
        /// Writes text as a language file in the base directory, named name plus the suffix from
        /// StringTable.CXtvlDkCPA(520). The editor test passes the same suffix to LoadLanguageFile.
        /// The caller deletes the returned path.
        /// </summary>
        private static string LanguageFile(string name, string text)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + StringTable.CXtvlDkCPA(520));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void HashDialogShowsTheFilesSha1AndKeyedHash()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            using (var dialog = new OptionsDialog())
            {
                dialog.txtFile.Text = path;
                dialog.btnHash_Click(null, EventArgs.Empty);
                // The expected text is the SHA-1 digest of the three bytes written above, in
                // upper-case hex.
                Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", dialog.txtSha1.Text);
                Assert.Equal(AppState.ComputeFileHmacSha1(path), dialog.txtHmac.Text);
            }
        }

        [Fact]
        public void SearchOptionsCloseOnOkWithOnlyTheLowestSizeGiven()
        {
            // Closes any message box the dialog opens.
            var close = new Timer { Interval = 50 };
            // A WinForms timer ticks through whatever message loop is running, including a modal
            // one, so it can close a message box that would otherwise block btnOK_Click.
            close.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)?.Close();
            using (var dialog = new App.FileSearchDialogs.SearchOptionsForm())
            {
                try
                {
                    dialog.Show();
                    close.Start();
                    dialog.txtSize1.Text = "500";
                    // btnOK_Click is private, so it is reached by reflection; only txtSize1 has
                    // been filled in.
                    typeof(App.FileSearchDialogs.SearchOptionsForm).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    Assert.Equal("none", dialog.fSize);
                    // Close on a form shown with Show disposes it, so IsDisposed shows that the OK
                    // handler closed the dialog.
                    Assert.True(dialog.IsDisposed);
                }
                finally
                {
                    close.Dispose();
                }
            }
        }

        [Fact]
        public void LanguagePickerListsTheLanguageFilesAndStoresTheChoice()
        {
            string name = "Pick" + Guid.NewGuid().ToString("N");
            string path = LanguageFile(name, "0\tFile\n");
            try
            {
                using (var dialog = new Dialogs.OptionsForm())
                {
                    // With nothing selected in lstLang, OK leaves DialogResult at None, so the
                    // picker does not accept.
                    dialog.btnOK_Click(null, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    dialog.lstLang.SelectedItem = name;
                    dialog.btnOK_Click(null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    Assert.Equal(name, AppState.xSettings.GetValue(StringTable.GetString(1116), ""));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LanguageEditorSavesAnEditedEntryThatANewStoreReads()
        {
            string name = "Edit" + Guid.NewGuid().ToString("N");
            string path = LanguageFile(name, "0\tFile\n1\tAction\n");
            try
            {
                // Pointing the setting at the new file makes the editor load that file when it is
                // constructed.
                AppState.xSettings.SetValue(StringTable.GetString(1116), name);
                using (var editor = new Dialogs.LanguageEditor.AboutBox())
                {
                    DataGridViewRow row = editor.dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "1");
                    Assert.Equal("Action", row.Cells[1].Value);
                    row.Cells[1].Value = "Two\nlines";
                    editor.btnSave_Click(null, EventArgs.Empty);
                }
                // A new Language reads the saved file from disk. The asserts show that the
                // two-line value was written intact and that the untouched key 0 survived.
                var again = new Language();
                again.LoadLanguageFile(name + StringTable.CXtvlDkCPA(520));
                Assert.Equal("Two\nlines", again.GetValue("1", ""));
                Assert.Equal("File", again.GetValue("0", ""));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
