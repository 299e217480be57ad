/*
 * Installs the demo client, shows the main form and checks that the title ends with the
 * expired-demo text and that each listed menu is disabled while the info menu stays enabled.
 */
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    public class MainStartTests
    {
        [Fact]
        public void ExpiredLicenceBlocksTheMenus()
        {
            Demo.InstallClient();
            using (var form = new frmMain())
            {
                // Show runs inside Ui.Run so any message box it raises is closed instead of
                // blocking the test.
                Ui.Run(() => form.Show());

                Assert.EndsWith(": Wygasła licencja wersji demonstracyjnej", form.Text);
                foreach (string strMenu in new[] { "mnuProgCncWrite", "mnuGenerator", "mnuParam", "mnuLogUser", "mnuMainWindow", "mnuProgCncRead", "mnuProgCncItem" })
                    Assert.False(Ui.Get<ToolStripMenuItem>(form, strMenu).Enabled, strMenu);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnuInfo").Enabled);
            }
        }
    }
}
