/*
 * Tests check that the shown main window takes its menu captions from the loaded language file,
 * and that a checked search option survives closing and reopening the form. The second test swaps
 * the shared static settings for a temp-file-backed instance and restores them afterwards.
 */
using System;
using System.IO;
using AppSupport;
using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheMainWindowShowsTheCaptionsOfTheChosenLanguage()
        {
            AppState.xSettings.SetValue(AppSupport.StringTable.GetString(1116), "English");
            var shipped = new Language();
            shipped.LoadLanguageFile("English" + AppSupport.StringTable.GetString(520));

            var main = AppForms.frmMain;
            try
            {
                main.Show();
                // Guards against an empty caption, which would let the next assertion pass
                // trivially.
                Assert.NotEqual("", shipped.GetValue("0", ""));
                Assert.Equal(shipped.GetValue("0", ""), main.mFile.Text);
                Assert.Equal(shipped.GetValue("116", ""), main.mAbout.Text);
            }
            finally
            {
                // Closing and disposing in finally keeps a failed assertion from leaving the
                // window open for later tests.
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void TheChosenSearchKindIsKeptForTheNextStart()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Language settings = AppState.xSettings;
            try
            {
                // Each Language opened on the same unique temp file stands in for one program
                // start.
                AppState.xSettings = new Language();
                AppState.xSettings.Open(file, false);
                AppState.xSettings.SetValue(StringTable.GetString(1116), "English");
                using (var main = new MainForm())
                {
                    main.Show();
                    main.CtlList1.sMusic.Checked = true;
                    main.Close();
                }

                AppState.xSettings = new Language();
                AppState.xSettings.Open(file, false);
                AppState.xSettings.SetValue(StringTable.GetString(1116), "English");
                // Clearing SearchFor proves the second form restores it from the settings, not
                // from leftover static state.
                AppState.SearchFor = null;
                using (var main = new MainForm())
                {
                    main.Show();
                    Assert.True(main.CtlList1.sMusic.Checked);
                    Assert.Equal(StringTable.GetString(1712), AppState.SearchFor);
                }
            }
            finally
            {
                // Puts back the shared settings so later tests see the original instance.
                AppState.xSettings = settings;
                File.Delete(file);
            }
        }
    }
}
