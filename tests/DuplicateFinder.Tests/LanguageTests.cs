/*
 * Exercises Language both as a settings store and as a language table. Open and Save persist
 * key-value pairs to a path. LoadLanguageFile reads tab-separated key and text lines, and GetValue
 * returns its second argument for missing keys. The last test drives the shared main window's
 * language menu from start to finish and restores English afterwards, so other tests see the usual
 * texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Returns a path inside a fresh GUID-named folder that is not created here. Each test gets
        /// its own file, and File.Exists can show whether anything was written.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings");

        [Fact]
        public void SettingsAreSavedAndReadBackByANewStore()
        {
            string path = TempFile();
            var settings = new Language();
            settings.Open(path, false);
            settings.SetValue("Beep", "True");
            // The key holds a slash, an equals sign and a space, and the value holds ]_[ runs;
            // both must survive the file format unchanged. The next key does the same for a
            // newline.
            settings.SetValue("/data/a=b c.txt", "hash]_[1]_[2");
            settings.SetValue("Message", "two\nlines");
            settings.Save();

            var again = new Language();
            again.Open(path, false);
            Assert.True(again.ReadBool("Beep", false));
            Assert.Equal("hash]_[1]_[2", again.GetValue("/data/a=b c.txt", ""));
            Assert.Equal("two\nlines", again.GetValue("Message", ""));
            Assert.Equal("fallback", again.GetValue("Missing", "fallback"));
        }

        [Fact]
        public void ReadOnlyAndUnopenedStoresWriteNothing()
        {
            string path = TempFile();
            var readOnly = new Language();
            readOnly.Open(path, true);
            readOnly.SetValue("k", "v");
            readOnly.Save();
            // Save on a Language that was never opened also writes nothing.
            new Language().Save();
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ALanguageFileReplacesTheEntriesLoadedBefore()
        {
            string folder = Path.GetDirectoryName(TempFile());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "First"), "0\tFile\n1\tAction\n");
            File.WriteAllText(Path.Combine(folder, "Second"), "0\tDatei\n");
            var lang = new Language();
            lang.LoadLanguageFile(Path.Combine(folder, "First"));
            Assert.Equal("Action", lang.GetValue("1", ""));
            lang.LoadLanguageFile(Path.Combine(folder, "Second"));
            Assert.Equal("Datei", lang.GetValue("0", ""));
            // Key 1 exists only in First, so an empty result proves that loading Second cleared
            // the old entries rather than merging with them.
            Assert.Equal("", lang.GetValue("1", ""));
        }

        [Fact]
        public void TheLanguageMenuAppliesTheChosenLanguageToTheOpenWindow()
        {
            string name = "Menu" + Guid.NewGuid().ToString("N");
            // The file goes to the base directory with the same suffix the picker tests use, which
            // is where the picker lists languages from.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + AppSupport.StringTable.CXtvlDkCPA(520));
            File.WriteAllText(path, "0\tDatei\n");
            // Picks the new language in the picker the menu opens, as the user would.
            var pick = new Timer { Interval = 50 };
            // The picker runs modally, so this tick runs in its message loop. It waits until the
            // picker exists, stops itself so it acts once, then selects the new language and
            // clicks OK.
            pick.Tick += (s, e) =>
            {
                Dialogs.OptionsForm picker = Application.OpenForms.OfType<Dialogs.OptionsForm>().FirstOrDefault();
                if (picker == null) return;
                pick.Stop();
                picker.lstLang.SelectedItem = name;
                picker.btnOK.PerformClick();
            };
            // Starting from English means the text Datei on mFile can only come from the menu's
            // choice.
            AppState.xSettings.SetValue(AppSupport.StringTable.GetString(1116), "English");
            var main = AppForms.frmMain;
            try
            {
                main.Show();
                pick.Start();
                main.mLanguage.PerformClick();
                Assert.Equal("Datei", main.mFile.Text);
            }
            finally
            {
                pick.Dispose();
                File.Delete(path);
                // The setting and the window's language are reset because frmMain and xSettings
                // are shared with other tests.
                AppState.xSettings.SetValue(AppSupport.StringTable.GetString(1116), "English");
                main.ApplyLanguage("English");
                main.Close();
                main.Dispose();
            }
        }
    }
}
