/*
 * Checks FileListControl's search-kind buttons, its drag and drop of paths, and its remove and
 * clear-all buttons. Choosing a kind writes it to AppState.SearchFor and to AppState.xSettings and
 * raises FileListChanged. The handler here only counts calls and returns a completed task.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppSupport;
using FileScanner;
using ListControls;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class FileListControlTests
    {
        [Fact]
        public void ASearchKindButtonSetsSearchForStoresItAndRaisesFileListChanged()
        {
            using (var list = new FileListControl())
            {
                int raised = 0;
                list.FileListChanged += () => { raised++; return Task.CompletedTask; };
                // SearchFor starts at another kind so that checking sMusic is a real change.
                AppState.SearchFor = StringTable.GetString(1692);
                list.sMusic.Checked = true;
                Assert.Equal(StringTable.GetString(1712), AppState.SearchFor);
                Assert.Equal(StringTable.GetString(1712), AppState.xSettings.GetValue(StringTable.GetString(1916), ""));
                Assert.Equal(1, raised);

                // ApplyLanguage clears the buttons and checks the kind already chosen: nothing is
                // raised again.
                list.sMusic.Checked = false;
                list.sMusic.Checked = true;
                Assert.Equal(1, raised);

                // opt3 serves files alone: another kind hides it and moves its check to opt1.
                list.sFiles.Checked = true;
                list.opt3.Checked = true;
                list.sGoogle.Checked = true;
                Assert.True(list.opt1.Checked);
                // Two more raises happened over these three checks, so the count went from 1 to 3.
                Assert.Equal(3, raised);
            }
        }

        [Fact]
        public void DroppedFoldersAreAddedCheckedWithTheValuesTheScanReads()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "a.txt");
            File.WriteAllText(file, "a");
            using (var list = new FileListControl())
            {
                // The drop carries both a folder and a file under the FileDrop format.
                var data = new DataObject(DataFormats.FileDrop, new[] { folder, file });
                // lstPaths_DragDrop is called directly, with an event that offers and allows Copy.
                list.lstPaths_DragDrop(list.lstPaths, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                // Exactly one checked item results, the folder. Its sub-items are its path
                // followed by four default column values from the string table.
                ListViewItem item = Assert.Single(list.lstPaths.CheckedItems.Cast<ListViewItem>());
                Assert.Equal(new[] { folder, StringTable.GetString(1992), StringTable.GetString(900), StringTable.GetString(1948), StringTable.GetString(1952) },
                    item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
        }

        [Fact]
        public void RemoveTakesTheSelectedLocationsAndClearAllTheRest()
        {
            using (var form = new Form())
            using (var list = new FileListControl())
            {
                form.Controls.Add(list);
                // The form is shown because Button.PerformClick does nothing unless the button can
                // be selected, which needs it to be visible.
                form.Show();
                list.AddPath("/a", null);
                list.AddPath("/b", null);
                list.AddPath("/c", null);
                // Selecting the middle item makes /b the only entry btn_lRemove takes away.
                list.lstPaths.Items[1].Selected = true;
                list.btn_lRemove.PerformClick();
                Assert.Equal(new[] { "/a", "/c" }, list.lstPaths.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.btn_ClearAll.PerformClick();
                Assert.Empty(list.lstPaths.Items);
            }
        }
    }
}
