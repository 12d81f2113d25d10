/*
 * Checks that licence checks refuse input not issued for them. ValidateLicense is tried with empty
 * and invented settings, and the AppState.License methods with invented inputs. The main window's
 * seven file-changing commands must each stop at LicenseDialog and leave the marked file on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DupeModels;
using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void TheLicenceIsRefusedWithoutAKeyMadeForIt()
        {
            // A new, unopened Language replaces the shared settings, so the first check runs with
            // no licence values at all.
            AppState.xSettings = new Language();
            Assert.False(AppState.ValidateLicense());

            AppState.xSettings.SetValue("License_Email", "someone@example.com");
            AppState.xSettings.SetValue("License_UserId", "12345");
            AppState.xSettings.SetValue("License_KeyCode", "ABCDEF-123456");
            // Values that look well formed but were not issued together are still refused.
            Assert.False(AppState.ValidateLicense());
        }

        [Fact]
        public void MadeUpLicenceFilesAndOnlineActivationAreRefused()
        {
            // The separator comes from the string table and joins four fields. The second field
            // comes from nuQVecSTCG. An empty result is what counts as refusal here, for the
            // joined input and for an empty one alike.
            string separator = AppSupport.StringTable.CXtvlDkCPA(156);
            Assert.Equal("", AppState.License.IgGV2UjMil("someone@example.com" + separator + AppState.License.nuQVecSTCG() + separator + "x" + separator + "99999999"));
            Assert.Equal("", AppState.License.IgGV2UjMil(""));
            Assert.Equal("", AppState.License.KWXVaH9JvG("123456789-1234-12345"));
        }

        [Fact]
        public void WithoutALicenceDeleteMoveCopyAndRenameEndAtTheLicenceDialog()
        {
            string file = Path.GetTempFileName();
            // One marked entry points at a real temp file, with Path ending in a slash as scanned
            // paths do. Any command that went ahead would change the file.
            AppState.DupesList = new List<FileEntry> { new FileEntry { FileName = Path.GetFileName(file), Path = Path.GetDirectoryName(file) + "/", Mark = true } };
            var shown = new List<string>();
            // Notes the dialog each click opens and closes it.
            var close = new Timer { Interval = 50 };
            // Each command opens a modal dialog. The timer records the dialog's type name and
            // closes it so the next click can run.
            close.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                shown.Add(dialog.GetType().Name);
                dialog.Close();
            };
            AppState.xSettings.SetValue(AppSupport.StringTable.GetString(1116), "English");
            var main = AppForms.frmMain;
            try
            {
                main.Show();
                close.Start();
                foreach (ToolStripItem item in new ToolStripItem[] { main.mDelete, main.mMove, main.mCopy, main.mDeleteFiles, main.mMoveFiles, main.mCopyFiles, main.mRename })
                    item.PerformClick();
                // Seven clicks produce seven LicenseDialog entries, and the file still exists.
                Assert.Equal(Enumerable.Repeat(nameof(LicenseDialog), 7), shown);
                Assert.True(File.Exists(file));
            }
            finally
            {
                close.Dispose();
                main.Close();
                main.Dispose();
                File.Delete(file);
            }
        }
    }
}
