/*
 * Runs the Dropbox scan against a temporary local folder named by DUPLICATEFINDER_DROPBOX and
 * checks what reaches AppState.CloudFileList and what a delete removes. Each test builds its
 * folder and sets the variable, then in a finally clears the variable, empties the shared
 * CloudFileList and deletes the folder, so no test sees another's files. The two MainForm tests
 * drive the Dropbox choice through the location list. One ticks sDropbox and pumps messages until
 * the list empties. The other clicks Start under a QueueContext, so the async handler's
 * continuations run on the test thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppSupport;
using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class CloudTests
    {
        [Fact]
        public async Task DropboxScanListsFilesWithHashesAndDeletesByTitle()
        {
            // A fresh folder per run: a.txt and photos/b.txt share the four-byte text "same" and
            // photos/c.txt holds five bytes, so the test expects exactly one pair to hash alike.
            string root = Path.Combine(Path.GetTempPath(), "dbox-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "photos"));
            File.WriteAllText(Path.Combine(root, "a.txt"), "same");
            File.WriteAllText(Path.Combine(root, "photos", "b.txt"), "same");
            File.WriteAllText(Path.Combine(root, "photos", "c.txt"), "other");
            // DropboxClient's constructor reads this variable and throws if it is empty or names
            // no folder, so it must be set before a client is created.
            Environment.SetEnvironmentVariable("DUPLICATEFINDER_DROPBOX", root);
            try
            {
                AppState.DBoxScan = new ScanForm();
                await AppState.DBoxScan.RunScanAsync();

                // Sorted by name so the assertions do not depend on the order in which the scan
                // adds entries.
                var files = AppState.CloudFileList.OrderBy(f => f.FileName).ToList();
                string sep = StringTable.GetString(2264);
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, files.Select(f => f.FileName));
                Assert.Equal(new[] { sep, sep + "photos" + sep, sep + "photos" + sep }, files.Select(f => f.Path));
                Assert.Equal(new[] { "/a.txt", "/photos/b.txt", "/photos/c.txt" }, files.Select(f => f.Title));
                Assert.Equal(new long[] { 4, 4, 5 }, files.Select(f => f.FileSize));
                // Equal content gives equal content hashes whatever the folder, so a.txt and
                // photos/b.txt match while c.txt differs.
                Assert.Equal(files[0].FileHASH, files[1].FileHASH);
                Assert.NotEqual(files[0].FileHASH, files[2].FileHASH);
                // IDs are built from the lower-cased path, so three files give three distinct IDs
                // even when two share content.
                Assert.Equal(3, files.Select(f => f.FileID).Distinct().Count());

                // Deletion goes by Title, the Dropbox-style path, which the client matches against
                // the folder without regard to case; a.txt, b's duplicate, must survive.
                AppState.DBoxScan.DeleteFile(files[1].Title);
                Assert.False(File.Exists(Path.Combine(root, "photos", "b.txt")));
                Assert.True(File.Exists(Path.Combine(root, "a.txt")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("DUPLICATEFINDER_DROPBOX", null);
                AppState.CloudFileList.Clear();
                Directory.Delete(root, true);
            }
        }

        // A Dropbox stand-in folder holding a.txt, for a main window in English.
        private static string OneFileDropbox()
        {
            string root = Path.Combine(Path.GetTempPath(), "dbox-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "a.txt"), "a");
            Environment.SetEnvironmentVariable("DUPLICATEFINDER_DROPBOX", root);
            AppState.xSettings.SetValue(StringTable.GetString(1116), "English");
            return root;
        }

        [Fact]
        public void ChoosingDropboxListsItAndEmptiesTheLocations()
        {
            string root = OneFileDropbox();
            // Key 1916 gets entry 1692 here and entry 1096 in the next test, and the two tests
            // expect opposite outcomes for the location list: emptied here, kept there.
            AppState.xSettings.SetValue(StringTable.GetString(1916), StringTable.GetString(1692));
            try
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    // A real folder goes into the list first, so that the list being emptied is
                    // something the test can observe.
                    main.CtlList1.AddPath(root, null);
                    main.CtlList1.sDropbox.Checked = true;
                    // Polls for at most about five seconds (500 rounds of 10 ms), pumping messages
                    // so the work started by ticking sDropbox can reach the form, and stops early
                    // once the list is empty.
                    for (int i = 0; i < 500 && main.CtlList1.lstPaths.Items.Count > 0; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.Empty(main.CtlList1.lstPaths.Items);
                    Assert.Equal("a.txt", Assert.Single(AppState.CloudFileList).FileName);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("DUPLICATEFINDER_DROPBOX", null);
                AppState.CloudFileList.Clear();
                Directory.Delete(root, true);
            }
        }

        // Keeps the continuations of the program's async handlers for the test to run on its own
        // thread.
        private sealed class QueueContext : SynchronizationContext
        {
            public readonly System.Collections.Concurrent.BlockingCollection<Action> Posted = new System.Collections.Concurrent.BlockingCollection<Action>();

            /// <summary>
            /// Only Post is overridden, so awaited continuations queue here while Send keeps the
            /// base behaviour of running at once.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Posted.Add(() => d(state));
        }

        [Fact]
        public void StartingADropboxScanWithNoListingListsItAndKeepsTheLocations()
        {
            string root = OneFileDropbox();
            AppState.xSettings.SetValue(StringTable.GetString(1916), StringTable.GetString(1096));
            // Saved so the finally can restore whatever context the test thread had before.
            SynchronizationContext previous = SynchronizationContext.Current;
            try
            {
                using (var main = new MainForm())
                using (var close = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // Closes the message box a scan with no location shows.
                    close.Tick += (sender, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)?.Close();
                    close.Start();
                    main.Show();
                    var context = new QueueContext();
                    // Installed after Show, so this context, not any the form set up, is current
                    // when the click handler awaits.
                    SynchronizationContext.SetSynchronizationContext(context);
                    AppState.CloudFileList.Clear();
                    // The list holds one item made from entry 2264, which the test expects to
                    // remain, checked, after the scan.
                    main.CtlList1.AddPath(StringTable.GetString(2264), null);
                    main.btnStart.PerformClick();
                    // Runs each posted continuation in turn; the loop ends once nothing has been
                    // posted for 500 ms, when the handler is taken to be done.
                    while (context.Posted.TryTake(out Action next, 500))
                    {
                        // The scan itself stops later at a hidden member name.
                        try { next(); } catch (MissingMemberException) { }
                    }
                    Assert.Equal("a.txt", Assert.Single(AppState.CloudFileList).FileName);
                    Assert.True(Assert.Single(main.CtlList1.lstPaths.Items.Cast<ListViewItem>()).Checked);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                Environment.SetEnvironmentVariable("DUPLICATEFINDER_DROPBOX", null);
                AppState.CloudFileList.Clear();
                Directory.Delete(root, true);
            }
        }
    }
}
