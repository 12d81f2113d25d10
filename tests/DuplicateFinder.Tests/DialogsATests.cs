/*
 * Drives InfoDialog's rename and GroupReviewDialog's buttons against AppState.DupesList, the list
 * both read. Renames work on real files in a temporary folder: Rename fills txtName with a
 * pattern, clicks OK and disposes the dialog, and the tests then check both the FileEntry names
 * and the disk. AppState.Searched is set before each rename, empty for the file case and
 * CXtvlDkCPA(1704) for the folder case. The last test calls MainForm's private ReviewGroups by
 * reflection while a timer answers each review dialog that appears.
 */
using System.Collections.Generic;
using System.IO;
using DupeModels;
using FileScanner;
using Xunit;
using static AppSupport.StringTable;

namespace DuplicateFinder.Tests
{
    public class DialogsATests
    {
        /// <summary>
        /// The returned path ends with the separator, so the tests build file paths by plain
        /// concatenation such as dir + "a.txt".
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        private static void Rename(string pattern)
        {
            using (var dlg = new InfoDialog())
            {
                dlg.Show();
                dlg.txtName.Text = pattern;
                dlg.btnOK.PerformClick();
            }
        }

        [Fact]
        public void InfoDialogRenamesTheMarkedFilesOnly()
        {
            string dir = TempDir();
            // old_b.txt exists beforehand so that renaming b.txt with "old_*" would land on a name
            // already taken.
            foreach (string name in new[] { "a.txt", "b.txt", "old_b.txt", "c.txt", "d.txt" })
                File.WriteAllText(dir + name, name);
            var a = new FileEntry { FileName = "a.txt", Path = dir, Mark = true };
            var b = new FileEntry { FileName = "b.txt", Path = dir, Mark = true };
            var c = new FileEntry { FileName = "c.txt", Path = dir };
            var d = new FileEntry { FileName = "d.txt", Path = dir, Mark = true, RowState = 2 };
            AppState.Searched = "";
            AppState.DupesList = new List<FileEntry> { a, b, c, d };

            Rename("old_*");

            // b's new name is taken, so b stays; c is unmarked and d is a removed row.
            Assert.Equal(new[] { "old_a.txt", "b.txt", "c.txt", "d.txt" }, new[] { a.FileName, b.FileName, c.FileName, d.FileName });
            // The contents show the files were moved, not rewritten: old_a.txt holds a's old text
            // and b.txt still holds its own.
            Assert.Equal("a.txt", File.ReadAllText(dir + "old_a.txt"));
            Assert.Equal("b.txt", File.ReadAllText(dir + "b.txt"));
            Assert.True(File.Exists(dir + "c.txt") && File.Exists(dir + "d.txt") && !File.Exists(dir + "a.txt"));

            // A pattern of one space renames nothing: a keeps the name the first rename gave it.
            Rename(" ");
            Assert.Equal("old_a.txt", a.FileName);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void InfoDialogRenamesWholeFolderNamesForTheFolderSearch()
        {
            string dir = TempDir();
            Directory.CreateDirectory(dir + "my.set");
            var f = new FileEntry { FileName = "my.set", Path = dir, Mark = true };
            AppState.Searched = CXtvlDkCPA(1704);
            AppState.DupesList = new List<FileEntry> { f };

            // Under the folder search "*" takes the whole folder name, the part after the dot
            // included, so my.set becomes my.set_copy both in the entry and on disk.
            Rename("*_copy");

            Assert.Equal("my.set_copy", f.FileName);
            Assert.True(Directory.Exists(dir + "my.set_copy"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GroupReviewDialogButtonsGiveTheRepliesReviewGroupsReads()
        {
            // Each click gets a fresh dialog, so no reply carries into the next one, and returnVal
            // is read before the dialog is disposed.
            string Click(System.Func<GroupReviewDialog, System.Windows.Forms.Button> button)
            {
                using (var dlg = new GroupReviewDialog())
                {
                    dlg.Show();
                    button(dlg).PerformClick();
                    return dlg.returnVal;
                }
            }

            Assert.Equal(GetString(1036), Click(d => d.btnCancel));
            Assert.Equal(GetString(1500), Click(d => d.btnSkipAll));
            Assert.Null(Click(d => d.btnNext));
        }

        [Fact]
        public void ReviewGroupsShowsOnlyTheGroupsWhoseEveryCopyIsMarked()
        {
            AppState.xSettings.SetValue(GetString(1116), "English");
            AppState.Searched = "";
            // Group 1 has one of its two copies marked and group 2 has both marked, so only group
            // 2 is expected to reach a review dialog.
            AppState.DupesList = new List<FileEntry>
            {
                new FileEntry { FileName = "a.txt", Path = "/d1/", Grp = 1, Mark = true },
                new FileEntry { FileName = "a.txt", Path = "/d2/", Grp = 1 },
                new FileEntry { FileName = "b.txt", Path = "/d1/", Grp = 2, Mark = true },
                new FileEntry { FileName = "b.txt", Path = "/d2/", Grp = 2, Mark = true },
            };
            var shown = new List<int>();
            using (var main = new MainForm())
            using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                // Ticks keep firing while a review dialog is up; each finds the visible one,
                // records how many rows its grid shows, clicks Next and returns, so one tick
                // answers one dialog.
                timer.Tick += (sender, e) =>
                {
                    foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                        if (form is GroupReviewDialog review && review.Visible)
                        {
                            shown.Add(review.Grid1.dgv.RowCount);
                            review.btnNext.PerformClick();
                            return;
                        }
                };
                timer.Start();
                main.Show();
                // ReviewGroups is private, so reflection calls it; the test expects true when
                // every dialog shown is answered with Next.
                object result = typeof(MainForm).GetMethod("ReviewGroups", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, null);
                Assert.Equal(true, result);
            }
            // Exactly one dialog with two rows, which are group 2's two copies.
            Assert.Equal(new[] { 2 }, shown);
        }
    }
}
