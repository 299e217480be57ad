/*
 * Tests item search, the CNC program card index and the parameters screen. Each test connects to
 * the demo database, logs in as user 1 and restores every setting and row it changes in a finally
 * block. Forms get a frmMain: item search gets a plain one. The card index and parameters get one
 * from MainForm, whose helper objects are injected by reflection instead of running its load.
 * Tool, User and PickItem press toolbar buttons by calling the handlers directly, and Ui.Run takes
 * up the messages and dialogs each step raises. The parameter tests check messages, saved globals
 * and values reread by a new form. Error-log checks cover only the lines a test adds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    /// <summary>Item search, program card index, parameters screen and its sounds (issue 10).</summary>
    public class ItemsParamsTests
    {
        /// <summary>
        /// A demo item that has no program yet, and a description that marks the test's own program
        /// rows for deletion.
        /// </summary>
        const string NewItem = "KL030110012000020003", NewDesc = "Issue 10 test";
        /// <summary>
        /// CRLF line endings; the test types the program with LF only and compares against this.
        /// </summary>
        const string Program = "%\r\nO3001 (KOLNIERZ)\r\nG00 X120. Z2.\r\nM30\r\n%";

        [Fact]
        public void ItemSearchFiltersKeepsItsChoicesAndReturnsTheCode()
        {
            Demo.Connect();
            Demo.Login(1, "Manager");
            var appIni = new clsAppIni();
            string[] keys = { "ItemSerch-SerchAll", "ItemSerch-ProgItem", "ItemSerch-ColSerch" };
            // The three search settings are kept, so the finally block can put them back.
            string[] saved = keys.Select(appIni.GetRejestrValue).ToArray();
            try
            {
                // Start state: both boxes off, search column 1.
                appIni.SaveRejestrValue(keys[0], "N");
                appIni.SaveRejestrValue(keys[1], "N");
                appIni.SaveRejestrValue(keys[2], "1");
                var box = new TextBox { Text = "before" };
                using (var main = new frmMain())
                {
                    frmItemSerch form = OpenItemSearch(main, box);
                    var list = Ui.Get<ListView>(form, "lstItemCodeSerch");
                    // With both boxes off and no key, the list holds four demo items.
                    Assert.Equal(4, list.Items.Count);
                    // Clicking column 2 sorts by name, so the first row is the name that sorts
                    // first.
                    Ui.Call(form, "lstItemCodeSerch_ColumnClick", list, new ColumnClickEventArgs(2));
                    Assert.Equal("Kołnierz KL 110x12", list.Items[0].SubItems[2].Text);
                    Ui.Get<TextBox>(form, "txtKeySerch").Text = "a";
                    // With these settings, the key "a" matches no row.
                    Assert.Empty(list.Items);
                    Ui.Get<CheckBox>(form, "chkSerchAll").Checked = true;
                    Assert.Equal(3, list.Items.Count);
                    Ui.Get<CheckBox>(form, "chkProgItem").Checked = true;
                    Assert.Equal(2, list.Items.Count);
                    Ui.Get<ComboBox>(form, "dtcGroup").SelectedValue = 101;
                    Ui.Click(form, "btnFiltr_Click");
                    Assert.Equal("Wałek napędowy 30x120", list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
                    // The ticks were saved as Y. After the column-2 click, the stored search
                    // column reads 2.
                    Assert.Equal(new[] { "Y", "Y", "2" }, keys.Select(appIni.GetRejestrValue));

                    list.Items[0].Selected = true;
                    Ui.Click(form, "btnAkcept_Click");
                    // Accept closes the form and writes the chosen code into the box passed to
                    // SetObjectItemsForm.
                    Assert.True(form.IsDisposed);
                    Assert.Equal("WA010030120000010001", box.Text);

                    form = OpenItemSearch(main, box);
                    list = Ui.Get<ListView>(form, "lstItemCodeSerch");
                    Assert.True(Ui.Get<CheckBox>(form, "chkSerchAll").Checked);
                    Assert.True(Ui.Get<CheckBox>(form, "chkProgItem").Checked);
                    // The reopened form marks column 2 with the first image and keeps both ticks.
                    Assert.Equal(0, list.Columns[2].ImageIndex);
                    Assert.Equal(2, list.Items.Count);
                    Ui.Click(form, "btnCancel_Click");
                    Assert.True(form.IsDisposed);
                    // Cancel closes the form and leaves the box as it was.
                    Assert.Equal("WA010030120000010001", box.Text);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so other tests see the saved settings again.
                for (int i = 0; i < keys.Length; i++) appIni.SaveRejestrValue(keys[i], saved[i]);
            }
        }

        [Fact]
        public void ProgramCardIndexMovesAddsEditsAndOpensPrograms()
        {
            Demo.Connect();
            Demo.Login(1, "Manager");
            var appIni = new clsAppIni();
            string savedProgItem = appIni.GetRejestrValue("ItemSerch-ProgItem"), savedFont = appIni.GetRejestrValue("ProgCNCFontSize");
            // Turned off for the test, so the item search lists items without programs too, such
            // as NewItem.
            appIni.SaveRejestrValue("ItemSerch-ProgItem", "N");
            try
            {
                using (var main = MainForm())
                using (var form = new frmProgCncItem())
                {
                    form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
                    Ui.Run(() => form.Show());
                    var list = Ui.Get<ListView>(form, "lstProgCnc");
                    Label message = Ui.Get<Label>(form, "lblMessage"), code = Ui.Get<Label>(form, "lblItemCodeDat");
                    // Edit with no program chosen is refused with a label message.
                    Tool(form, "TolBtnEdit");
                    Assert.Equal("Brak wybranego programu do edycji", message.Text);

                    // The search opens the item dialog, where PickItem chooses an item with two
                    // programs.
                    Ui.Run(() => Tool(form, "TolBtnSerch"), dialog => PickItem(dialog, "FP020068030030051904"));
                    Assert.Equal("Tuleja FP 68x30x30", Ui.Get<Label>(form, "lblItemNameDat").Text);
                    Assert.Equal(2, list.Items.Count);
                    list.Items[1].Selected = true;
                    // Moving to another index clears the program selection, so the edit that
                    // follows is refused again.
                    Tool(form, "TolBtnFirst");
                    Assert.Equal("FP020045025020041102", code.Text);
                    Tool(form, "TolBtnEdit");
                    Assert.Equal("Brak wybranego programu do edycji", message.Text);
                    // Back on the first index keeps the code and reports that this is the first
                    // index.
                    Tool(form, "TolBtnBack");
                    Assert.Equal("To jest pierwszy indeks kartoteki", message.Text);
                    Assert.Equal("FP020045025020041102", code.Text);
                    Tool(form, "TolBtnNext");
                    Assert.Equal("FP020068030030051904", code.Text);
                    Tool(form, "TolBtnLast");
                    // Next on the last index keeps the code and reports the end; the last index is
                    // the demo shaft item.
                    Tool(form, "TolBtnNext");
                    Assert.Equal("To jest ostatni indeks kartoteki", message.Text);
                    Assert.Equal("WA010030120000010001", code.Text);

                    // The add is followed by the search. The handler runs once per dialog: first
                    // the item search, then the program editor.
                    Tool(form, "TolBtnAdd");
                    Ui.Run(() => Tool(form, "TolBtnSerch"), dialog =>
                    {
                        if (dialog is frmItemSerch) { PickItem(dialog, NewItem); return; }
                        Ui.Get<TextBox>(dialog, "txtProgCnc").Text = Program.Replace("\r\n", "\n");
                        Ui.Get<TextBox>(dialog, "txtDesc").Text = NewDesc;
                        Ui.Get<CheckBox>(dialog, "chkActive").Checked = true;
                        Ui.Click(dialog, "mnuSaveProg_Click");
                    });
                    Assert.Equal("Program został zapisany", message.Text);
                    // The new item's list has exactly one program, shown with a light green
                    // background.
                    Assert.Equal(Color.LightGreen, list.Items.Cast<ListViewItem>().Single().BackColor);

                    list.Items[0].Selected = true;
                    string text = null;
                    Ui.Run(() => Tool(form, "TolBtnEdit"), dialog =>
                    {
                        text = Ui.Get<TextBox>(dialog, "txtProgCnc").Text;
                        Ui.Get<TextBox>(dialog, "txtNote").Text = "Edited";
                        Ui.Click(dialog, "mnuSaveProg_Click");
                    });
                    // The editor gives the program back with CRLF endings and one extra CRLF at
                    // the end.
                    Assert.Equal(Program + "\r\n", text);
                    Assert.Equal("Edited", list.Items[0].SubItems[2].Text);

                    list.Items[0].Selected = true;
                    bool blnSave = true;
                    float fltFont = 0;
                    // A left click on the row opens the program for viewing only; the handler
                    // reads it and sets the font.
                    Ui.Run(() => Ui.Call(form, "lstProgCnc_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0)), dialog =>
                    {
                        text = Ui.Get<TextBox>(dialog, "txtProgCnc").Text;
                        blnSave = Ui.Get<ToolStripMenuItem>(dialog, "mnuSaveProg").Visible;
                        Ui.Get<ComboBox>(dialog, "dtcFont").SelectedValue = 12;
                        fltFont = Ui.Get<TextBox>(dialog, "txtProgCnc").Font.Size;
                        Ui.Click(dialog, "mnuExit_Click");
                    });
                    // After the edit's save, the text carries a second trailing CRLF.
                    Assert.Equal(Program + "\r\n\r\n", text);
                    Assert.False(blnSave);
                    // Choosing 12 resizes the text and is stored as the ProgCNCFontSize setting.
                    Assert.Equal(12, (int)fltFont);
                    Assert.Equal("12", appIni.GetRejestrValue("ProgCNCFontSize"));
                }
            }
            finally
            {
                appIni.SaveRejestrValue("ItemSerch-ProgItem", savedProgItem);
                appIni.SaveRejestrValue("ProgCNCFontSize", savedFont);
                // History rows are deleted first, because the subquery finds their ProgNum through
                // the program rows the next statement removes.
                Demo.Sql("delete from jop_adn_item_cnc_prog_change where ItemCode = @ItemCode and ProgNum in (select ProgNum from jop_adn_item_cnc_prog where ItemCode = @ItemCode and ProgDesc = @ProgDesc)", new SqlParameter("@ItemCode", NewItem), new SqlParameter("@ProgDesc", NewDesc));
                Demo.Sql("delete from jop_adn_item_cnc_prog where ItemCode = @ItemCode and ProgDesc = @ProgDesc", new SqlParameter("@ItemCode", NewItem), new SqlParameter("@ProgDesc", NewDesc));
            }
        }

        [Fact]
        public void ParametersSaveSettingsPortUsersAndSounds()
        {
            Demo.Connect();
            Demo.Login(1, "Manager");
            string errLog = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ErrLog.ini");
            // The log's current length is kept, so only text this test appends is checked at the
            // end.
            long errLogLength = File.Exists(errLog) ? new FileInfo(errLog).Length : 0;
            // The badge an edit draws is BarCodeTests' part: with no local folder no badge file is made.
            string savedLocal = clsPublicVariables.gstrAppPatchFileLocal;
            clsPublicVariables.gstrAppPatchFileLocal = Path.Combine(Path.GetTempPath(), "no-local-folder");
            using (var main = MainForm())
            {
                frmParamApp form = OpenParams(main);
                try
                {
                    Ui.Get<CheckBox>(form, "chkLogoutTimeNotUseDef").Checked = true;
                    Ui.Get<ComboBox>(form, "cmbLogoutTimeNotUseDef").Text = "5";
                    Ui.Get<CheckBox>(form, "chkTimeWaitNextCharScanMilSec").Checked = true;
                    Ui.Get<ComboBox>(form, "cmbTimeWaitNextCharScanMilSec").Text = "60";
                    // The save shows a single message; the values it sets in the globals are
                    // checked next.
                    Assert.Equal(new[] { "Parametry zostały zappisane poprawnie" }, Ui.Run(() => Ui.Click(form, "btnSaveParamCpl_Click")));
                    // 5 in the box becomes 300 in the global (5 × 60); the 60 for the scan wait is
                    // kept as is.
                    Assert.Equal(300, clsPublicVariables.gintLogoutTimeNotUseDef);
                    Assert.Equal(60, clsPublicVariables.gintTimeWaitNextCharScanMilSec);
                    Assert.Equal("N", clsPublicVariables.gstrLogScan);
                    Ui.Get<TextBox>(form, "txtBaudRate").Text = "4800";
                    Assert.StartsWith("Zapis parametrów portu RS232 został wykonany prawidłowo", Ui.Run(() => Ui.Click(form, "btnSaveParamPort_Click")).Single());
                    ComboBox sound = Ui.Get<ComboBox>(form, "cmbSound_1");
                    Assert.Equal("Ok.wav", sound.Text);
                    // "brak" sorts first because OrderBy puts false before true; the sound files
                    // follow by name.
                    Assert.Equal(new[] { "brak", "Error.wav", "Ok.wav", "Warning.wav" }, sound.Items.Cast<string>().OrderBy(s => s != "brak").ThenBy(s => s));
                    sound.Text = "Warning.wav";
                    Assert.Equal(new[] { "Przypisania efektów dzwiękowaych zostały wykonane prawidłowo" }, Ui.Run(() => Ui.Click(form, "btnSaveParamSound_Click")));
                    // Playing the three assigned sounds shows no message.
                    Assert.Empty(Ui.Run(() => { Ui.Click(form, "btnSound_1_Click_1"); Ui.Click(form, "btnSound_2_Click_1"); Ui.Click(form, "btnSound_3_Click_1"); }));
                    form.Close();
                    // A new form reads the saved values back.
                    form = OpenParams(main);
                    Assert.Equal("5", Ui.Get<ComboBox>(form, "cmbLogoutTimeNotUseDef").Text);
                    Assert.Equal("60", Ui.Get<ComboBox>(form, "cmbTimeWaitNextCharScanMilSec").Text);
                    Assert.Equal("4800", Ui.Get<TextBox>(form, "txtBaudRate").Text);
                    Assert.Equal("COM1", Ui.Get<ComboBox>(form, "cmbCom").Text);
                    Assert.Equal("Warning.wav", Ui.Get<ComboBox>(form, "cmbSound_1").Text);
                }
                finally
                {
                    // Puts back the defaults and saves them again, so later runs start from 9600
                    // baud, Ok.wav and both options off.
                    Ui.Get<CheckBox>(form, "chkLogoutTimeNotUseDef").Checked = false;
                    Ui.Get<CheckBox>(form, "chkTimeWaitNextCharScanMilSec").Checked = false;
                    Ui.Get<TextBox>(form, "txtBaudRate").Text = "9600";
                    Ui.Get<ComboBox>(form, "cmbSound_1").Text = "Ok.wav";
                    Ui.Run(() => { Ui.Click(form, "btnSaveParamCpl_Click"); Ui.Click(form, "btnSaveParamPort_Click"); Ui.Click(form, "btnSaveParamSound_Click"); });
                }

                Ui.Get<TabControl>(form, "tabParamApp").SelectedTab = Ui.Get<TabPage>(form, "tabParamUser");
                var users = Ui.Get<ListView>(form, "lstUser");
                // The first press starts a new user. The two presses that follow try to add it,
                // first with only a login and then with a name too.
                User(form, "tbtnNewUser");
                Ui.Get<TextBox>(form, "txtLogin").Text = "test10";
                Assert.Equal(new[] { "Brak parametrów koniecznych do dodania użytkownika" }, Ui.Run(() => User(form, "tbtnNewUser")));
                Ui.Get<TextBox>(form, "txtUserName").Text = "Test Dziesięć";
                Assert.Equal(new[] { "Nowy użytkownik został dodany" }, Ui.Run(() => User(form, "tbtnNewUser")));
                try
                {
                    // Rows are found by the login in column 5; Single fails if the login is
                    // missing or appears twice.
                    users.Items.Cast<ListViewItem>().Single(i => i.SubItems[5].Text == "test10").Selected = true;
                    Assert.Empty(Ui.Run(() => User(form, "tbtnEditUser")));
                    Ui.Get<TextBox>(form, "txtUserName").Text = "";
                    Assert.Equal(new[] { "Brak parametrów koniecznych do zapisania zmian na użytkowniku" }, Ui.Run(() => User(form, "tbtnEditUser")));
                    Ui.Get<TextBox>(form, "txtUserName").Text = "Test Zmieniony";
                    Assert.Equal(new[] { "Zmiany na użytkowniku zostały zapisane" }, Ui.Run(() => User(form, "tbtnEditUser")));
                    Assert.Equal("Test Zmieniony", users.Items.Cast<ListViewItem>().Single(i => i.SubItems[5].Text == "test10").SubItems[3].Text);
                }
                finally
                {
                    users.Items.Cast<ListViewItem>().Single(i => i.SubItems[5].Text == "test10").Selected = true;
                    // Deletion asks for confirmation and is answered Yes; the last message
                    // confirms the removal.
                    Assert.Equal("Użytkownik został usunięty", Ui.Run(() => User(form, "tbtnDelUser"), answer: DialogResult.Yes).Last());
                    form.Close();
                }
                // Checked on the list after the form is closed, where the deleted login must be
                // gone.
                Assert.DoesNotContain(users.Items.Cast<ListViewItem>(), i => i.SubItems[5].Text == "test10");
            }
            clsPublicVariables.gstrAppPatchFileLocal = savedLocal;
            System.Threading.Thread.Sleep(500);
            // Only the bytes appended since the start are decoded. No entry there may name the
            // sound class or the sound-playing code.
            string logged = File.Exists(errLog) ? System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(errLog).Skip((int)errLogLength).ToArray()) : "";
            Assert.DoesNotContain("Sound", logged);
            Assert.DoesNotContain("PalyWave", logged);
        }

        [Fact]
        public void ParametersRefuseWhatIsMissingAndTheFixedUsers()
        {
            Demo.Connect();
            Demo.Login(1, "Manager");
            using (var main = MainForm())
            using (frmParamApp form = OpenParams(main))
            {
                Ui.Get<ComboBox>(form, "cmbCom").SelectedIndex = 0;
                // Index 0 of the port list gives the no-port message, and nothing is saved.
                Assert.Equal(new[] { "Nie wybrano portu COM : Błąd zapisu " }, Ui.Run(() => Ui.Click(form, "btnSaveParamPort_Click")));
                Ui.Get<ComboBox>(form, "cmbSound_3").Text = "brak";
                // Playing an unassigned sound and saving with one sound missing each give their
                // own message.
                Assert.Equal(new[] { "Brak przypisanego efektu dzwiękowego", "Brak przypisania wszytkich parametrów do efektów dzwiękowych" },
                    Ui.Run(() => { Ui.Click(form, "btnSound_3_Click_1"); Ui.Click(form, "btnSaveParamSound_Click"); }));

                Ui.Get<TabControl>(form, "tabParamApp").SelectedTab = Ui.Get<TabPage>(form, "tabParamUser");
                Assert.Equal(new[] { "Brak wybranego użytkownika do edycji", "Brak wybranego użytkownika do usunięcia" },
                    Ui.Run(() => { User(form, "tbtnEditUser"); User(form, "tbtnDelUser"); }));
                Ui.Get<ListView>(form, "lstUser").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "1").Selected = true;
                // The user whose column 2 reads 1 is one of the two fixed users and cannot be
                // deleted even after the Yes.
                Assert.Equal("Nie można usunąć użytkownika Manager ani Pracownik", Ui.Run(() => User(form, "tbtnDelUser"), answer: DialogResult.Yes).Last());
            }
        }

        /// <summary>frmMain with what its start leaves for the forms: its helpers and the sound files found.</summary>
        private static frmMain MainForm()
        {
            // The form is built but not shown; each helper object is set into the first non-public
            // instance field of exactly its type.
            var main = new frmMain();
            foreach (object part in new object[] { new clsMain(), new clsPublicSQL(), new clsFile(), new clsPalyWave() })
                typeof(frmMain).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).First(f => f.FieldType == part.GetType()).SetValue(main, part);
            // The sound files must be found before the parameters screen lists them.
            Assert.True((bool)Ui.Call(main, "TestExistsSoundFile"));
            return main;
        }

        private static frmParamApp OpenParams(frmMain main)
        {
            var form = new frmParamApp();
            form.SetObjectMainForm(main);
            // The parameters screen must open without any message.
            Assert.Empty(Ui.Run(() => form.Show()));
            return form;
        }

        private static frmItemSerch OpenItemSearch(frmMain main, TextBox box)
        {
            var form = new frmItemSerch();
            // The box receives the chosen code when the search is accepted.
            form.SetObjectItemsForm(box);
            form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
            Ui.Run(() => form.Show());
            return form;
        }

        /// <summary>In the item search dialog: types the code, picks the row and accepts.</summary>
        private static void PickItem(Form dialog, string strItemCode)
        {
            Ui.Get<TextBox>(dialog, "txtKeySerch").Text = strItemCode;
            // The first row after filtering is taken; the code typed is expected to match it.
            Ui.Get<ListView>(dialog, "lstItemCodeSerch").Items[0].Selected = true;
            Ui.Click(dialog, "btnAkcept_Click");
        }

        private static void Tool(frmProgCncItem form, string strButton)
        {
            // Sends the click straight to the toolbar handler, with the named button as the
            // clicked item.
            Ui.Call(form, "toolStripMenu_ItemClicked", Ui.Get<ToolStrip>(form, "toolStripMenu"), new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>(form, strButton)));
        }

        private static void User(frmParamApp form, string strButton)
        {
            Ui.Call(form, "toolUser_ItemClicked", Ui.Get<ToolStrip>(form, "toolUser"), new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>(form, strButton)));
        }
    }
}
