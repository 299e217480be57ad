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
                Assert.Equal(new[] { "Instalacja zakończona sukcesem" }, Ui.Run(() => Ui.Click(form, "BtnInstalClick")));
                Assert.False(Ui.Get<System.Windows.Forms.Button>(form, "btnInstal").Visible);
            }
            Assert.True(Directory.Exists("C:/Program Files/Ralnomex/BarCodeGen"));
            Assert.True(Directory.Exists("C:/Program Files/Ralnomex/LatheCncScaner/BarCodeGen"));
            var appIni = new clsAppIni();
            Assert.Equal("C:\\Program Files\\Ralnomex\\LatheCncScaner", appIni.GetRejestrValue("ConnectionPath"));
            Assert.Equal("21172263;458", appIni.GetRejestrValue("MP"));
            Assert.Equal("32222394;;;2Ghpr", appIni.GetRejestrValue("WWR"));
            Demo.PointMailAtStandIn();
        }
    }
}
