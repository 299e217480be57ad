/*
 * Tests the registry installer. First a file placed where a folder must go makes the install fail
 * without writing ConnectionPath, leaving the button for a retry. The file is then removed, and
 * the retry creates both folders and writes the expected registry values. Last, the mail settings
 * are pointed back at the local server.
 */
using System.IO;
using InstalatorReg;
using Xunit;

namespace Tests
{
    public class InstalatorRegTests
    {
        [Fact]
        public void InstalWritesFoldersAndRegistryValues()
        {
            using (var form = new frmInstalReg())
            {
                form.Show();
                // A file standing where a folder must be created fails the install, which can be retried.
                const string strBlocked = "C:/Program Files/Ralnomex/BarCodeGen";
                // A folder left by an earlier run is removed, so the blocking file can be created
                // at that path.
                if (Directory.Exists(strBlocked)) Directory.Delete(strBlocked, true);
                Directory.CreateDirectory("C:/Program Files/Ralnomex");
                File.WriteAllText(strBlocked, "");
                // ConnectionPath is cleared, so the check after the failure shows the failed run
                // wrote nothing.
                new clsAppIni().SaveRejestrValue("ConnectionPath", "");
                try { Assert.Equal(new[] { "Błąd tworzenia folderów" }, Ui.Run(() => Ui.Click(form, "BtnInstalClick"))); }
                finally { File.Delete(strBlocked); }
                // After the failure, the install button stays visible for a retry.
                Assert.True(Ui.Get<System.Windows.Forms.Button>(form, "btnInstal").Visible);
                Assert.Equal("", new clsAppIni().GetRejestrValue("ConnectionPath"));
                Assert.Equal(new[] { "Instalacja zakończona sukcesem" }, Ui.Run(() => Ui.Click(form, "BtnInstalClick")));
                Assert.False(Ui.Get<System.Windows.Forms.Button>(form, "btnInstal").Visible);
            }
            Assert.True(Directory.Exists("C:/Program Files/Ralnomex/BarCodeGen"));
            Assert.True(Directory.Exists("C:/Program Files/Ralnomex/LatheCncScaner/BarCodeGen"));
            var appIni = new clsAppIni();
            Assert.Equal("C:\\Program Files\\Ralnomex\\LatheCncScaner", appIni.GetRejestrValue("ConnectionPath"));
            // The install's own stored values are compared as stored, without decoding.
            Assert.Equal("21172263;458", appIni.GetRejestrValue("MP"));
            Assert.Equal("32222394;;;2Ghpr", appIni.GetRejestrValue("WWR"));
            // The install overwrote the mail settings, so they are pointed at the local server
            // again.
            Demo.PointMailAtStandIn();
        }
    }
}
