extern alias installer;
using System.Windows.Forms;
using Xunit;
using Installer = installer::InstalSQLScript;
using clsConnect = installer::LatheCncScaner.clsConnect;

namespace Tests
{
    public class InstalSQLScriptTests
    {
        static Installer.frmMain OpenInstaller(string password)
        {
            var form = new Installer.frmMain();
            form.Show();
            Installer.clsPublicVariable.gstrApplicationPatch = Paths.Part("004_InstalSQLScript");
            Ui.Get<TextBox>(form, "txtLogin").Text = "sa";
            Ui.Get<TextBox>(form, "txtPassword").Text = password;
            return form;
        }

        [Fact]
        public void InstalCreatesTheDemoDatabase()
        {
            using (var form = OpenInstaller("Demo123!"))
            {
                Assert.Empty(Ui.Run(() => Ui.Click(form, "btnConnect_Click")));
                Assert.True(Ui.Get<Button>(form, "btnInstal").Visible);

                Assert.Equal(new[] { "Instalacja zakończona sukcesem" }, Ui.Run(() => Ui.Click(form, "btnInstal_Click")));
            }
            var connection = new clsConnect().Connection;
            Assert.Equal(Paths.DemoDataBase, connection.Database);
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "select ItemName from OITM where ItemCode = 'WA010030120000010001'";
                Assert.Equal("Wałek napędowy 30x120", command.ExecuteScalar());
            }
        }

        [Fact]
        public void BadLoginIsRefused()
        {
            using (var form = OpenInstaller("wrong"))
            {
                var messages = Ui.Run(() => Ui.Click(form, "btnConnect_Click"));
                Assert.Single(messages);
                Assert.Contains("sa", messages[0]);
                Assert.False(Ui.Get<Button>(form, "btnInstal").Visible);
            }
        }
    }
}
