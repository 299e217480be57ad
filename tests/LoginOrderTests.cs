/*
 * Exercises startup, login, order scanning and the quantity keypad through the application's own
 * forms and handlers. Start resets the login globals, runs the main window's startup steps in
 * order and leaves the login form open; OpenWrite then logs the manager in and opens the write
 * form. Scan and Type feed keys into the hidden scan box through its KeyDown handler, Scan with no
 * gap between keys and Type with 150 ms gaps, which is how the forms tell a scanner from hand
 * typing. Static globals in clsPublicVariables and frmProgCncWrite carry state across forms and
 * tests, so tests reset those they check, and Dispose closes all open forms after each test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    /// <summary>The start path behind the licence, logging in, scanning orders and the quantity keypad.
    /// Codes are typed into the form's hidden scan box key by key, as the scanner types them.</summary>
    public class LoginOrderTests : IDisposable
    {
        [Fact]
        public void StartPathLoadsSettingsAndOpensLogin()
        {
            frmMain main = Start();

            // These values come from the settings Start loaded: scan logging off and a 50 ms limit
            // between scanner keys.
            Assert.Equal("N", clsPublicVariables.gstrLogScan);
            Assert.Equal(50, clsPublicVariables.gintTimeWaitNextCharScanMilSec);
            Assert.Equal(8, clsPublicVariables.gintMinLenghtBarCode);
            // The first element of each service entry is its code, and the order matches what the
            // database returned.
            Assert.Equal(new[] { "20100012", "20200012", "10112310", "19945610" }, clsPublicVariables.glstServiceBarCode.Select(s => s[0]));
            // Ui.Get reads the private sound field of a fresh clsPalyWave.
            Assert.Equal("Warning.wav", Ui.Get<string>(new clsPalyWave(), "mstrSoundWarning"));
            Assert.Equal("Prosze sie zalogować w aplikacji", Text(OpenForm("frmLogUser"), "lblMessage"));
            // Before anyone logs in, the login menu item is enabled and the write menu item is
            // not.
            Assert.True(Menu(main, "mnuLogUser").Enabled);
            Assert.False(Menu(main, "mnuProgCncWrite").Enabled);
        }

        [Fact]
        public void BadgeAndButtonsLogInAndOut()
        {
            frmMain main = Start();
            Form login = OpenForm("frmLogUser");

            // Scanning the manager's badge logs in and enables manager menus, and scanning the
            // same badge again logs out.
            Scan(login, "1010112310");
            Assert.Equal(new[] { "Manager", "Zarządzający Obrabiarką" }, new[] { Text(login, "lblLogUser"), Text(login, "lblLogUserName") });
            Assert.True(Menu(main, "mnuGenerator").Enabled);
            Scan(login, "1010112310");
            Assert.Equal("Wylogowanie z systemu", Text(login, "lblLogUserShow"));
            Assert.False(clsPublicVariables.gblnLogUser);
            Assert.False(Menu(main, "mnuProgCncWrite").Enabled);

            // Logging in as user 99 enables writing but not the generator.
            Scan(login, "99456");
            Assert.Equal(99, clsPublicVariables.gintUserSign);
            Assert.False(Menu(main, "mnuGenerator").Enabled);
            Assert.True(Menu(main, "mnuProgCncWrite").Enabled);
            // A service code scanned while logged in shows its own message instead of changing the
            // login.
            Scan(login, "1020200012");
            Assert.Equal("Zeskanowano kod: Raport ilości z produkcji", Text(login, "lblMessage"));
            Scan(login, "1020100012");
            Assert.NotNull(new clsFormParam().GetFormOPenObject("frmProgCncWrite"));
            // This short code ends the login.
            Scan(login, "1123");
            Assert.False(clsPublicVariables.gblnLogUser);

            // After logout the manual manager button is visible and logs the manager in without a
            // scan.
            Assert.True(Ui.Get<Button>(login, "btnLogManualManager").Visible);
            Ui.Click(login, "btnLogManualManager_Click");
            Assert.Equal("Manager", Text(login, "lblLogUser"));
            Assert.True(Menu(main, "mnuParam").Enabled);
            // The manual button toggles: the first click logs out, the second logs user 99 back
            // in.
            Ui.Click(login, "btnLogManual_Click");
            Assert.False(clsPublicVariables.gblnLogUser);
            Ui.Click(login, "btnLogManual_Click");
            Assert.Equal(99, clsPublicVariables.gintUserSign);
        }

        [Fact]
        public void OrderScanShowsOrderAndItsPrograms()
        {
            Form write = OpenWrite();

            // Scanning an order number fills the order, customer, item and first program into the
            // form.
            Scan(write, "14011471");
            Assert.Equal("14011471", Text(write, "lblDocNumProdDat"));
            Assert.Equal("K00012 - Zakład Mechaniczny DEMO Sp. z o.o.", Text(write, "lblCardNameDat"));
            Assert.Equal(new[] { "FP020068030030051904", "Tuleja FP 68x30x30" }, new[] { Text(write, "lblItemCodeDat"), Text(write, "lblItemNameDat") });
            Assert.Equal(new[] { "1", "Obróbka kompletna" }, new[] { Text(write, "lblProgNumDat"), Text(write, "lblProgDescDat") });
            Assert.StartsWith("%\r\nO1001 (TULEJA", Text(write, "txtProgCnc"));
            var programs = Ui.Get<ComboBox>(write, "dtcProgExists");
            // The combo lists each of the item's programs as "Nr", its number and its description.
            Assert.Equal(new[] { "Nr 1 - Obróbka kompletna", "Nr 2 - Wykańczanie" }, programs.Items.Cast<object>().Select(programs.GetItemText));

            // Selecting the second program replaces the program labels and text.
            programs.SelectedIndex = 1;
            Assert.Equal(new[] { "2", "Wykańczanie" }, new[] { Text(write, "lblProgNumDat"), Text(write, "lblProgDescDat") });
            Assert.StartsWith("%\r\nO1002 (TULEJA", Text(write, "txtProgCnc"));

            Ui.Click(write, "btnHideScan_Click");
            Assert.False(Ui.Get<GroupBox>(write, "frmDataScanOrders").Visible);
            // Hiding the scan panel also clears the order and program fields.
            Assert.Equal("", Text(write, "lblDocNumProdDat") + Text(write, "txtProgCnc"));
        }

        [Fact]
        public void OrderCodesForeignCodesAndLogout()
        {
            Form write = OpenWrite();

            // A longer code that contains the order number opens the same order.
            Scan(write, "101401147101");
            Assert.Equal("14011471", Text(write, "lblDocNumProdDat"));
            Ui.Click(write, "btnHideScan_Click");
            Ui.Click(write, "btnScanDemo_Click");
            Assert.Equal("14011471", Text(write, "lblDocNumProdDat"));
            // An order number that does not exist gives a message and hides the panel.
            Scan(write, "14011472");
            Assert.Equal("Brak zlecenia produkcyjnego nr: 14011472", Text(write, "lblMessage"));
            Assert.False(Ui.Get<GroupBox>(write, "frmDataScanOrders").Visible);
            Scan(write, "1234");
            Assert.Equal("Zeskanowano kod obcy", Text(write, "lblMessage"));

            // This service code logs out, disposes the write form and reopens login with its
            // message.
            Scan(write, "1019945610");
            Assert.True(write.IsDisposed);
            Assert.False(clsPublicVariables.gblnLogUser);
            Assert.Equal("Wylogowanie z aplikacji programowanie Obrabiarki cnc", Text(OpenForm("frmLogUser"), "lblMessage"));
        }

        [Fact]
        public void KeypadTakesQuantitiesForTheOrder()
        {
            Form write = OpenWrite();
            // The quantities are static and outlive tests, so they are zeroed before being
            // checked.
            frmProgCncWrite.mdblQuantityTrue = frmProgCncWrite.mdblQuantityFalse = 0;
            Scan(write, "14011471");
            Assert.True(Ui.Get<Button>(write, "btnAkceptAddProd").Visible);

            var labels = new List<string>();
            // The handler runs for each form the click opens: question forms are accepted with
            // ENTER and keypads are filled in turn.
            Ui.Run(() => Ui.Click(write, "btnAkceptAddProd_Click"), form =>
            {
                if (!(form is frmQuantity))
                    Ui.Click(form, "btn_ENTER_Click");
                else
                {
                    labels.Add(Text(form, "lblOptionQty"));
                    // The first keypad asks for the good quantity, typed at hand speed as 12 and
                    // Enter.
                    if (labels.Count == 1)
                        Type(form, "12\r");
                    else
                    {
                        // The second quantity comes from two scanned codes rather than keys, and
                        // it ends as 3.
                        Scan(form, "100303");
                        Scan(form, "1010");
                    }
                }
            });
            Assert.Equal(new[] { "Ilość dobrych", "Ilość niezgodnych" }, labels);
            Assert.Equal(new[] { 12.0, 3.0 }, new[] { frmProgCncWrite.mdblQuantityTrue, frmProgCncWrite.mdblQuantityFalse });
            // The status shows the flow ended through ENTER.
            Assert.Equal("ENTER", frmProgCncWrite.mstrStatusFromFormMessage);
        }

        [Fact]
        public void KeypadTakesTypedQuantityLikeACommandAndAKeyAfterTheMinuteTurned()
        {
            Form write = OpenWrite();
            frmProgCncWrite.mdblQuantityTrue = frmProgCncWrite.mdblQuantityFalse = 0;
            Scan(write, "14011471");
            int intKeypad = 0;
            Ui.Run(() => Ui.Click(write, "btnAkceptAddProd_Click"), form =>
            {
                if (!(form is frmQuantity))
                    Ui.Click(form, "btn_ENTER_Click");
                else if (++intKeypad == 1)
                    Type(form, "1210\r");
                else
                {
                    // The last key came 20 s before this minute began: the gap crosses the minute's turn.
                    DateTime dtmLastKey = DateTime.Now;
                    // Example: if now is 10:15:42.3, dropping the part past the minute gives
                    // 10:15:00, and 20 s earlier gives 10:14:40.
                    dtmLastKey = dtmLastKey.AddTicks(-(dtmLastKey.Ticks % TimeSpan.TicksPerMinute)).AddSeconds(-20);
                    // The form's private last-key time is in milliseconds counted from DateTime's
                    // zero (Ticks / 10000), so the next key's gap is measured from 10:14:40.
                    form.GetType().GetField("mlngTimeMilSec", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, dtmLastKey.Ticks / TimeSpan.TicksPerMillisecond);
                    Type(form, "5\r");
                }
            });
            // The key after the minute's turn is still taken, so the nonconforming quantity is 5.
            Assert.Equal(new[] { 1210.0, 5.0 }, new[] { frmProgCncWrite.mdblQuantityTrue, frmProgCncWrite.mdblQuantityFalse });
        }

        [Fact]
        public void KeypadRefusesForeignCodeAndEmptyEntryZeroesBothQuantities()
        {
            Form write = OpenWrite();
            // Starting both quantities at 5 lets the check show that the empty entry resets them
            // to 0.
            frmProgCncWrite.mdblQuantityTrue = frmProgCncWrite.mdblQuantityFalse = 5;
            var seen = new List<string>();
            Ui.Run(() => Ui.Click(write, "btnAkceptAddProd_Click"), form =>
            {
                if (!(form is frmQuantity))
                {
                    // Question forms are cancelled and then closed.
                    Ui.Click(form, "btn_CANCEL_Click");
                    form.Close();
                }
                else if (seen.Count == 0)
                {
                    // An order number scanned into the keypad is refused: the quantity box stays
                    // empty and the write form shows the foreign-code message.
                    Scan(form, "14011471");
                    seen.Add(Text(form, "txtQuantityShow") + "|" + Text(write, "lblMessage"));
                    Ui.Click(form, "btn_7_Click");
                    Ui.Click(form, "btn_ENTER_Click");
                }
                else
                {
                    // The second keypad opens showing 5.
                    seen.Add(Text(form, "txtQuantityShow"));
                    // C empties the entry, and ENTER on an empty entry sets both quantities to 0
                    // and leaves CANCEL as the status.
                    Ui.Click(form, "btn_C_Click");
                    Ui.Click(form, "btn_ENTER_Click");
                }
            });
            Assert.Equal(new[] { "|Zeskanowano kod obcy - dopuszczane są to kod indeksu i kody czynności", "5" }, seen);
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { frmProgCncWrite.mdblQuantityTrue, frmProgCncWrite.mdblQuantityFalse });
            Assert.Equal("CANCEL", frmProgCncWrite.mstrStatusFromFormMessage);
        }

        [Fact]
        public void LoginRefusesWrongPasswordInactiveUserAndOtherCodes()
        {
            Start();
            Form login = OpenForm("frmLogUser");

            // The manager's login with the wrong password is refused with the user named in the
            // message.
            Scan(login, "1010199910");
            Assert.Equal("Błąd logowania - brak zgodnośći hasła dla użytkownika:Manager - Zarządzający Obrabiarką", Text(login, "lblMessage"));
            // Inactive user 98 exists only for the next scan, and the finally block removes it
            // even if the scan throws.
            Users("insert into zenvitix_cnc_user (UserSign, UserLog, UserName, UserPass, UserActive, LatheNum) values (@UserSign, 'Nieaktywny', 'Nieaktywny', '789', 'N', 1)");
            try { Scan(login, "1019878910"); }
            finally { Users("delete from zenvitix_cnc_user where UserSign = @UserSign"); }
            Assert.Equal("Brak zdefiniowanego użytkownika lub użytkownik jest nieaktywny", Text(login, "lblMessage"));
            // While logged out, a service code and an order number are each refused with their own
            // message.
            Scan(login, "1020100012");
            Assert.Equal("Zeskanowano kod nie jest kodem logowanie - prosze zeskanować kod logowania", Text(login, "lblMessage"));
            Scan(login, "14011471");
            Assert.Equal("Zeskanowano kod obcy - prosze zeskanować kod logowania", Text(login, "lblMessage"));
            Assert.False(clsPublicVariables.gblnLogUser);
            // Nothing was logged in, so the write form was never opened.
            Assert.Null(OpenForm("frmProgCncWrite"));
        }

        /// <summary>Changes the demo user 98, kept only for the one scan that needs it.</summary>
        static void Users(string strSQL)
        {
            // The parameter is always user 98, so each statement only touches that demo user.
            Demo.Sql(strSQL, new SqlParameter("@UserSign", 98));
        }

        /// <summary>frmProgCncWrite opened from the menu of the main window, with the manager logged in.</summary>
        static Form OpenWrite()
        {
            frmMain main = Start();
            Demo.Login(1, "Manager");
            // The write form is opened through the main window's own method, as its menu does.
            main.FormProgCncWriteOpen("");
            return OpenForm("frmProgCncWrite");
        }

        static frmMain Start()
        {
            // The login globals are static, so each test resets them before the startup runs.
            clsPublicVariables.gblnLogUser = false;
            clsPublicVariables.gintUserSign = 0;
            Demo.PointMailAtStandIn();

            var main = new frmMain();
            // Showing the window inside Ui.Run lets any dialog raised while it loads be answered.
            Ui.Run(() => main.Show());
            Demo.Connect();
            main.UserRight(-1);
            // The private startup steps are called by name, in the main window's order, and each
            // must report success.
            Assert.True((bool)Ui.Call(main, "TestExistsSoundFile"), "TestExistsSoundFile");
            Assert.True(main.SetStartParamApp());
            Assert.True((bool)Ui.Call(main, "SetServiceBarCodeList"));
            Ui.Call(main, "DeleteBitmapOld");
            // Startup ends by opening the login form with this message, which the tests read back.
            main.FormLogUserOpen("Prosze sie zalogować w aplikacji");
            return main;
        }

        /// <summary>The scanner: after a pause the code's keys and Enter come at once into the form's
        /// hidden scan box.</summary>
        static void Scan(Form form, string strCode)
        {
            // With no gap between keys the code arrives faster than the 50 ms scanner limit;
            // Type's leading 150 ms pause still separates it from earlier keys.
            Type(form, strCode + "\r", 0);
        }

        /// <summary>Keys typed by hand into the hidden scan box after a pause, slower than the scanner
        /// (gintTimeWaitNextCharScanMilSec).</summary>
        static void Type(Form form, string strKeys, int intWait = 150)
        {
            // The 150 ms pause is longer than the 50 ms limit, so the first key always starts a
            // new entry.
            Thread.Sleep(150);
            foreach (char c in strKeys)
            {
                // Only '\r' and digits map to real keys: '\r' gives Enter, and '7' gives Keys.D0 +
                // 7, which is D7.
                Ui.Call(form, "txtScanBarCode_KeyDown", form, new KeyEventArgs(c == '\r' ? Keys.Enter : Keys.D0 + (c - '0')));
                Thread.Sleep(intWait);
            }
        }

        static Form OpenForm(string strName)
        {
            // It returns null when no form of that name is open, which the login test checks.
            return (Form)new clsFormParam().GetFormOPenObject(strName);
        }

        static string Text(Form form, string strLabel)
        {
            return Ui.Get<Control>(form, strLabel).Text;
        }

        static ToolStripMenuItem Menu(frmMain main, string strMenu)
        {
            return Ui.Get<ToolStripMenuItem>(main, strMenu);
        }

        public void Dispose()
        {
            // The forms are copied to a list first because closing a form removes it from
            // Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }
    }
}
