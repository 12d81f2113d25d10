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
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings");

        [Fact]
        public void SettingsAreSavedAndReadBackByANewStore()
        {
            string path = TempFile();
            var settings = new Language();
            settings.cL5VNRTpwn(path, false);
            settings.SetValue("Beep", "True");
            settings.VthV8QQnEB("/data/a=b c.txt", "hash]_[1]_[2");
            settings.VthV8QQnEB("Message", "two\nlines");
            settings.Save();

            var again = new Language();
            again.SetOption(path, false);
            Assert.True(again.ReadBool("Beep", false));
            Assert.Equal("hash]_[1]_[2", again.GetOption("/data/a=b c.txt"));
            Assert.Equal("two\nlines", again.GetValue("Message", ""));
            Assert.Equal("fallback", again.GetSetting("Missing", "fallback"));
        }

        [Fact]
        public void ReadOnlyAndUnopenedStoresWriteNothing()
        {
            string path = TempFile();
            var readOnly = new Language();
            readOnly.cL5VNRTpwn(path, true);
            readOnly.SetValue("k", "v");
            readOnly.D7hVUwnXye();
            new Language().SaveOptions();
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
            lang.VCSVG3T7ac(Path.Combine(folder, "First"));
            Assert.Equal("Action", lang.QIdVyK1vtm("1", ""));
            lang.VCSVG3T7ac(Path.Combine(folder, "Second"));
            Assert.Equal("Datei", lang.GetText("0", ""));
            Assert.Equal("", lang.Translate("1", ""));
        }

        [Fact]
        public void TheLanguageMenuAppliesTheChosenLanguageToTheOpenWindow()
        {
            string name = "Menu" + Guid.NewGuid().ToString("N");
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + AppSupport.StringTable.CXtvlDkCPA(520));
            File.WriteAllText(path, "0\tDatei\n");
            // Picks the new language in the picker the menu opens, as the user would.
            var pick = new Timer { Interval = 50 };
            pick.Tick += (s, e) =>
            {
                Dialogs.OptionsForm picker = Application.OpenForms.OfType<Dialogs.OptionsForm>().FirstOrDefault();
                if (picker == null) return;
                pick.Stop();
                picker.lstLang.SelectedItem = name;
                picker.btnOK.PerformClick();
            };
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
                AppState.xSettings.SetValue(AppSupport.StringTable.GetString(1116), "English");
                main.ApplyLanguage("English");
                main.Close();
                main.Dispose();
            }
        }
    }
}
