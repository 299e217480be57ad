/*
 * Checks two round trips. The connection dialog's values go through the ini file to a fresh dialog
 * and to clsPulicParam, and a replaced CNC program version can be opened from the history list.
 * The first test works on one frmParam in order: a failed and a passed connection test, a good
 * save, a refused encoding, an unwritable file, then a save with a missing field. Afterwards the
 * ini is read and used to connect. The second test saves a program twice through clsProgCncRead
 * and expects the first text in the history. Both remove or restore what they change.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    public class ConnectionHistoryTests
    {
        [Fact]
        public void ConnectionDialogWritesTheIniTheNextStartReads()
        {
            string strFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // These setters are called on fresh instances; the test relies on the values being
            // seen by the instances created later, as the read at the end shows.
            new clsPublicVariables().SetParamPatchFileCoonect(strFolder);
            new clsPulicParam().FileParamName = "LatheCncScaner.ini";
            // Deleting the ini first means the values read back at the end can only come from this
            // run's saves.
            File.Delete(Path.Combine(strFolder, "LatheCncScaner.ini"));
            using (var form = new frmParam())
            {
                form.Show();
                Ui.Get<TextBox>(form, "txtServerName").Text = Demo.Server;
                Ui.Get<TextBox>(form, "txtDataBaseName").Text = Paths.DemoDataBase;
                Ui.Get<TextBox>(form, "txtUserName").Text = Demo.User;
                Ui.Get<TextBox>(form, "txtPassword").Text = "wrong";
                // The server's own login error is the one message shown for a wrong password.
                Assert.Contains("Login failed", Ui.Run(() => Ui.Click(form, "btnTestConn_Click")).Single());

                Ui.Get<TextBox>(form, "txtPassword").Text = Demo.Password;
                Assert.Equal(new[] { "Połączenie z bazą danych zostało nawiązane !!!" }, Ui.Run(() => Ui.Click(form, "btnTestConn_Click")));
                Ui.Get<TextBox>(form, "txtUserSAP").Text = "manager";
                Ui.Get<TextBox>(form, "txtPassSAP").Text = "Tokarka1";
                // A successful save shows exactly one message.
                Assert.Single(Ui.Run(() => Ui.Click(form, "btnSave_Click")));
                // Opens a new dialog each time, so the SAP fields shown come from the saved file,
                // not from the open form.
                string[] ShownSap()
                {
                    using (var shown = new frmParam())
                    {
                        shown.Show();
                        return new[] { Ui.Get<TextBox>(shown, "txtUserSAP").Text, Ui.Get<TextBox>(shown, "txtPassSAP").Text };
                    }
                }
                Assert.Equal(new[] { "manager", "Tokarka1" }, ShownSap());

                // A value the encoder never gives back is not saved, and the save returns.
                string errLog = Path.Combine(strFolder, "ErrLog.ini");
                // The log's current line count is kept, so only lines this save adds are checked.
                int errLogLines = File.Exists(errLog) ? File.ReadAllLines(errLog).Length : 0;
                Ui.Get<TextBox>(form, "txtPassSAP").Text = "Tokarka87";
                Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSave_Click")));
                Assert.Equal(new[] { "manager", "Tokarka1" }, ShownSap());
                // Exactly one new log line, naming the form and the handler that failed.
                Assert.EndsWith(":frmParam:btnSave_Click", File.ReadAllLines(errLog).Skip(errLogLines).Single());
                // The good value is put back so the later saves write it.
                Ui.Get<TextBox>(form, "txtPassSAP").Text = "Tokarka1";

                // A file that cannot be written is not reported as saved.
                Directory.CreateDirectory(Path.Combine(strFolder, "Locked.ini"));
                // A directory now stands where the ini file would be written.
                new clsPulicParam().FileParamName = "Locked.ini";
                try { Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSave_Click"))); }
                finally
                {
                    // Restored in finally, so a failed assertion does not leave later saves
                    // pointed at the directory.
                    new clsPulicParam().FileParamName = "LatheCncScaner.ini";
                    Directory.Delete(Path.Combine(strFolder, "Locked.ini"));
                }

                Ui.Get<TextBox>(form, "txtUserName").Text = "";
                // With the user name empty, the save is refused with a single missing-parameters
                // message.
                Assert.StartsWith("Brak parametrów", Ui.Run(() => Ui.Click(form, "btnSave_Click")).Single());
            }
            // Read after the form is disposed, from the file name set at the start.
            var param = new clsPulicParam();
            param.GetParamFromFile(strFolder, param.FileParamName);
            Assert.Equal(new[] { Demo.Server, Paths.DemoDataBase, Demo.User, Demo.Password },
                new[] { param.ServerName, param.DataBaseName, param.UserName, param.Password });
            // The values read back must also open a real connection.
            Assert.True(new clsConnect().ConnectToDataBase(param.ServerName, param.DataBaseName, param.UserName, param.Password));
        }

        [Fact]
        public void HistoryListsTheReplacedVersionAndOpensIt()
        {
            // The demo database must exist and be connected before saving programs.
            Demo.Connect();
            int intProgNum = -1;
            string strErr = "";
            var save = new clsProgCncRead(null);
            try
            {
                // The first save passes -1 and receives the new program number through intProgNum;
                // strErr becomes the failure message.
                Assert.True(save.SaveProgram("A", "FP020045025020041102", -1, 1, "O100\r\nG0 X1", "Historia", "", "N", "Y", "", 1, "T", 1, ref intProgNum, ref strErr), strErr);
                // The second save passes that number, which replaces the program and puts the
                // first text into the change history.
                Assert.True(save.SaveProgram("U", "FP020045025020041102", intProgNum, 1, "O100\r\nG0 X2", "Historia", "", "N", "Y", "", 1, "T", 1, ref intProgNum, ref strErr));

                using (var father = new frmProgCncItem())
                using (var form = new frmProgCncItemChange())
                {
                    // The history form is told which item and program to list before it is shown.
                    form.SetStartFormItem("FP020045025020041102", intProgNum);
                    form.SetObjectFatherForm(father);
                    form.Show();
                    var list = Ui.Get<ListView>(form, "lstProgChange");
                    Assert.Single(list.Items);
                    list.Items[0].Selected = true;
                    string strShown = null;
                    // The second action handles the window that the show-program click opens: it
                    // reads the text and closes it.
                    Ui.Run(() => Ui.Click(form, "mnuShowProg_Click"), shown =>
                    {
                        strShown = Ui.Get<TextBox>(shown, "txtProgCnc").Text;
                        shown.Close();
                    });
                    // The history shows the replaced text, not the current one.
                    Assert.Equal("O100\r\nG0 X1", strShown);
                }
            }
            finally
            {
                // Both the program rows and the history rows of the test item are removed, so
                // reruns start from none.
                Demo.Sql("delete from jop_adn_item_cnc_prog where ItemCode = @ItemCode; delete from jop_adn_item_cnc_prog_change where ItemCode = @ItemCode",
                    new System.Data.SqlClient.SqlParameter("@ItemCode", "FP020045025020041102"));
            }
        }
    }
}
