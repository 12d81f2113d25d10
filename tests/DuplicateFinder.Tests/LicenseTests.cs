using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void TheLicenceIsRefusedWithoutAKeyMadeForIt()
        {
            AppState.xSettings = new Language();
            Assert.False(AppState.ValidateLicense());

            AppState.xSettings.SetValue("License_Email", "someone@example.com");
            AppState.xSettings.SetValue("License_UserId", "12345");
            AppState.xSettings.SetValue("License_KeyCode", "ABCDEF-123456");
            Assert.False(AppState.ValidateLicense());
        }

        [Fact]
        public void MadeUpLicenceFilesAndOnlineActivationAreRefused()
        {
            string separator = AppSupport.StringTable.CXtvlDkCPA(156);
            Assert.Equal("", AppState.License.IgGV2UjMil("someone@example.com" + separator + AppState.License.nuQVecSTCG() + separator + "x" + separator + "99999999"));
            Assert.Equal("", AppState.License.IgGV2UjMil(""));
            Assert.Equal("", AppState.License.KWXVaH9JvG("123456789-1234-12345"));
        }
    }
}
