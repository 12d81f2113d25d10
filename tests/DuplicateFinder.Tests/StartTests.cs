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
            shipped.VCSVG3T7ac("English" + AppSupport.StringTable.GetString(520));

            var main = AppForms.frmMain;
            try
            {
                main.Show();
                Assert.NotEqual("", shipped.QIdVyK1vtm("0", ""));
                Assert.Equal(shipped.QIdVyK1vtm("0", ""), main.mFile.Text);
                Assert.Equal(shipped.QIdVyK1vtm("116", ""), main.mAbout.Text);
            }
            finally
            {
                main.Close();
                main.Dispose();
            }
        }
    }
}
