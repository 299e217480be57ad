/*
 * Tests the database installer in two cases. A full install creates the demo database with its
 * sample items. A wrong password is refused at connect, and the install button stays hidden.
 */
extern alias installer;
using System.Windows.Forms;
using Xunit;
using Installer = installer::InstalSQLScript;
using clsConnect = installer::LatheCncScaner.clsConnect;

namespace Tests
{
    public class InstalSQLScriptTests
    {
        [Fact]
        public void InstalCreatesTheDemoDatabase()
        {
            // The install reports exactly one success message.
            Assert.Equal(new[] { "Instalacja zakończona sukcesem" }, Demo.InstallDataBase());
            // The installer's own clsConnect is used, and ExecuteScalar runs without opening it
            // here, so the test depends on the connection the install left open.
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
            using (var form = Demo.OpenInstaller("wrong"))
            {
                var messages = Ui.Run(() => Ui.Click(form, "btnConnect_Click"));
                Assert.Single(messages);
                // The server's login error for sa is the one message shown.
                Assert.StartsWith("Login failed for user 'sa'.", messages[0]);
                // With the connection refused, the install step is not offered.
                Assert.False(Ui.Get<Button>(form, "btnInstal").Visible);
            }
        }
    }
}
