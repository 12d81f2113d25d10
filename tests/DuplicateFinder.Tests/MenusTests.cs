/*
 * Drives the shared main window's menus: the setting toggles, invert and mark-all on a results
 * list, the auto-mark menu as it adapts to AppState.Searched, and the binder used when a results
 * file is read back. ShowMain sets the language setting to English before showing
 * AppForms.frmMain, and Close closes and disposes it. Each test pairs the two in try and finally,
 * and the tests that change AppState.Searched set it back to null so later tests start from the
 * same state.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Binding;
using DupeModels;
using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class MenusTests
    {
        private static MainForm ShowMain()
        {
            AppState.xSettings.SetValue(AppSupport.StringTable.GetString(1116), "English");
            var main = AppForms.frmMain;
            main.Show();
            return main;
        }

        private static void Close(MainForm main)
        {
            main.Close();
            main.Dispose();
        }

        [Fact]
        public void TheSettingsTogglesTickTheirItemsAndPreviewAndAlwaysOnTopActOnTheWindow()
        {
            var main = ShowMain();
            try
            {
                foreach (var item in new[] { main.mBeep, main.mScanHidden, main.mScanSysFiles })
                {
                    // Each toggle is checked only for flipping, whatever its starting state, so
                    // the test does not depend on saved settings.
                    bool before = item.Checked;
                    item.PerformClick();
                    Assert.NotEqual(before, item.Checked);
                }
                // Preview starts checked; turning it off collapses SplitContainer1.Panel2.
                Assert.True(main.mPreview.Checked);
                main.mPreview.PerformClick();
                Assert.False(main.mPreview.Checked);
                Assert.True(main.SplitContainer1.Panel2Collapsed);
                // Unchecking first means the click must turn always-on-top on, which TopMost then
                // shows.
                main.mAlwaysTop.Checked = false;
                main.mAlwaysTop.PerformClick();
                Assert.True(main.TopMost);
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void InvertFlipsOnlyFreeEntriesAndMarkAllMarksEveryFolderOfAFolderSearch()
        {
            var main = ShowMain();
            try
            {
                // Three copies in one group: a free unmarked entry, a protected entry (RowState 1)
                // and a free marked entry.
                AppState.DupesList = new List<FileEntry>
                {
                    new FileEntry { FileName = "a.txt", Path = "/d1/", FileSize = 10, Grp = 1 },
                    new FileEntry { FileName = "a.txt", Path = "/d2/", FileSize = 10, Grp = 1, RowState = 1 },
                    new FileEntry { FileName = "a.txt", Path = "/d3/", FileSize = 10, Grp = 1, Mark = true },
                };
                // Binding the list to the grid gives the menu commands rows to act on.
                main.Grid1.dgv.DataSource = new BindableCollection<FileEntry>(AppState.DupesList);

                main.mInvert.PerformClick();
                // Invert turns the first entry from false to true and the third from true to
                // false. It leaves the protected second entry unmarked.
                Assert.Equal(new[] { true, false, false }, AppState.DupesList.ConvertAll(f => f.Mark));
                // The selection label is text 165 filled with a count of 1 and the formatted size
                // of the single marked 10-byte entry.
                Assert.Equal(string.Format(AppState.Lang.GetValue("165", ""), 1, AppState.FormatFileSize(10)), main.lblSel.Text);

                AppState.Searched = AppSupport.StringTable.GetString(2096);
                // With Searched set to string 2096, mark-all marks every entry, including the
                // protected one.
                main.mMarkAllDupes.PerformClick();
                Assert.All(AppState.DupesList, f => Assert.True(f.Mark));
            }
            finally
            {
                AppState.Searched = null;
                Close(main);
            }
        }

        [Fact]
        public void TheAutoMarkMenuFitsTheKindOfTheLastSearch()
        {
            var main = ShowMain();
            // UpdateMarkMenu is private, so it is called by reflection with mAutoMark as sender.
            var update = typeof(MainForm).GetMethod("UpdateMarkMenu", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                // Search kind 1712 offers both the music and the date marking items.
                AppState.Searched = AppSupport.StringTable.GetString(1712);
                update.Invoke(main, new object[] { main.mAutoMark, System.EventArgs.Empty });
                Assert.True(main.mSelByMusic.Available);
                Assert.True(main.mSelByDate.Available);

                // Kind 1692 hides the music item and labels mark-all with text 84.
                AppState.Searched = AppSupport.StringTable.GetString(1692);
                update.Invoke(main, new object[] { main.mAutoMark, System.EventArgs.Empty });
                Assert.False(main.mSelByMusic.Available);
                Assert.Equal(AppState.Lang.GetValue("84", ""), main.mMarkAllDupes.Text);

                // Kind 2096 hides the date and location items and labels mark-all with text 185.
                AppState.Searched = AppSupport.StringTable.GetString(2096);
                update.Invoke(main, new object[] { main.mAutoMark, System.EventArgs.Empty });
                Assert.False(main.mSelByDate.Available);
                Assert.False(main.mSelByLocation.Available);
                Assert.Equal(AppState.Lang.GetValue("185", ""), main.mMarkAllDupes.Text);
            }
            finally
            {
                AppState.Searched = null;
                Close(main);
            }
        }

        [Fact]
        public void AResultsFileLoadsTheResultsListAndRefusesOtherTypes()
        {
            // ResultsFileBinder is a private nested type with a non-public constructor, so
            // Activator creates it with nonPublic set to true.
            var binder = (SerializationBinder)System.Activator.CreateInstance(
                typeof(MainForm).GetNestedType("ResultsFileBinder", BindingFlags.NonPublic), true);
            var saved = new List<FileEntry> { new FileEntry { FileName = "a.txt", Path = "/d1/", FileSize = 7, Grp = 3, Mark = true } };
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, saved);
            stream.Position = 0;
            // A List<FileEntry> passes the binder and keeps its group and mark.
            var loaded = (List<FileEntry>)new BinaryFormatter { Binder = binder }.Deserialize(stream);
            Assert.Equal(3, loaded[0].Grp);
            Assert.True(loaded[0].Mark);

            stream = new MemoryStream();
            // The same entry inside an ArrayList is a type the binder refuses, so deserializing it
            // throws SerializationException.
            new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { saved[0] });
            stream.Position = 0;
            Assert.Throws<SerializationException>(() => new BinaryFormatter { Binder = binder }.Deserialize(stream));
        }
    }
}
