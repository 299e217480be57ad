/*
 * Drives the CNC forms against a lathe program that reads and writes COM1 and exchanges files with
 * the tests through the Work folder. Push drops a program into that folder and waits until its
 * bytes reach the shared serial port, and Received returns what the lathe stored from the last
 * send. Start repeats the main window's startup and opens the shared port only when it is not
 * already open, so every test calls it before building a form. Ui.Run lets Confirm or PickItem
 * answer the dialogs a click raises, and Confirm deletes last.nc first so that Received sees only
 * the send being confirmed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    /// <summary>Programs sent to and read from the lathe stand-in (stubs/Lathe), whose COM1 is in the
    /// test folder: tests/run.sh starts it there and preloads its ioctl library.</summary>
    public class LatheSerialTests
    {
        /// <summary>
        /// LATHE_WORK overrides the folder; otherwise it is derived from the stubs part's path, and
        /// Push, Confirm, Received and the silent marker all use it.
        /// </summary>
        static readonly string Work = Environment.GetEnvironmentVariable("LATHE_WORK") ?? Path.Combine(Paths.Part("stubs"), "..", "..", "Lathe", "work");
        /// <summary>
        /// ItemCode is both the row PickItem selects and the key that saved programs are checked
        /// and deleted by; Sent is the message every successful send must leave.
        /// </summary>
        const string ItemCode = "KL030110012000020003", Sent = "Zakończono wysyłkę programu do portu Obrabiarki";

        [Fact]
        public void ReadShowsThePushedProgramAndSavesIt()
        {
            frmMain main = Start();
            const string strProg = "%\r\nO2001 (ODBIOR)\r\nG0 X10 Z2\r\nM30\r\n%";
            // Push returns once the port holds at least as many bytes as the program has, or after
            // about 5 s (50 polls of 100 ms), so a slow lathe shows up as a failed assertion
            // rather than a hang.
            Push(strProg);
            using (var form = new frmProgCncRead())
            {
                form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
                form.Show();
                Ui.Click(form, "btnReadProg_Click");
                // The box must show the program byte for byte, including the % delimiters and CRLF
                // line ends.
                Assert.Equal(strProg, Ui.Get<TextBox>(form, "txtProgCnc").Text);

                Ui.Get<TextBox>(form, "txtItemCode").Text = "*";
                // "*" and Enter in the item code box open the item search, which PickItem answers
                // by selecting ItemCode's row.
                Ui.Run(() => Ui.Call(form, "txtItemCode_KeyDown", form, new KeyEventArgs(Keys.Enter)), PickItem);
                try
                {
                    Ui.Click(form, "btnSave_Click");
                    Assert.Equal("Program został zapisany poprawnie", Ui.Get<Label>(form, "lblMessage").Text);
                    // The stored ProgText ends with one CRLF more than the pushed text.
                    Assert.Equal(strProg + "\r\n", Demo.Sql("select ProgText from jop_adn_item_cnc_prog where ItemCode = @ItemCode", new SqlParameter("@ItemCode", ItemCode)));

                    // The next program read, saved with no item searched for, is not put under the last one's item.
                    Push(strProg);
                    Ui.Click(form, "btnReadProg_Click");
                    Ui.Click(form, "btnSave_Click");
                    // The count stays 1: the second save adds no row under ItemCode.
                    Assert.Equal(1, Convert.ToInt32(Demo.Sql("select count(*) from jop_adn_item_cnc_prog where ItemCode = @ItemCode", new SqlParameter("@ItemCode", ItemCode))));
                }
                finally { Demo.Sql("delete from jop_adn_item_cnc_prog where ItemCode = @ItemCode", new SqlParameter("@ItemCode", ItemCode)); }

                // Nothing waiting: Mono's Read of 0 bytes would wait for a byte; one comes after 3 s.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // The timer pushes one byte after 3 s, so a read that blocked for data would end
                // only after that and fail the 2 s limit; disposing the timer when the click
                // returns cancels the push if it has not yet fired.
                using (new System.Threading.Timer(state => Push("?"), null, 3000, Timeout.Infinite))
                    Ui.Click(form, "btnReadProg_Click");
                Assert.True(watch.ElapsedMilliseconds < 2000, "the read waited for the lathe");
                Assert.Equal("Brak danych pobranych z portu", Ui.Get<Label>(form, "lblMessage").Text);
            }
        }

        [Fact]
        public void WriteSendsTheScannedOrdersProgramAndLogsIt()
        {
            frmMain main = Start();
            // The log folder is named by six digits for today's year, month and day, beside the
            // executable.
            string strLogs = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), DateTime.Now.ToString("yyMMdd"));
            string strSerialLog = Path.Combine(strLogs, "SerialPort.ini");
            // intOld is the log's size before the send (0 when it does not exist yet), so only
            // bytes this send appends are checked.
            int intOld = File.Exists(strSerialLog) ? File.ReadAllBytes(strSerialLog).Length : 0;
            // The Send_Write_ files already present are remembered so the one this send creates
            // can be found by difference.
            string[] astrOld = Directory.Exists(strLogs) ? Directory.GetFiles(strLogs, "Send_Write_*") : new string[0];
            string strProg;
            using (var form = new frmProgCncWrite())
            {
                form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
                form.Show();
                // The demo scan fills the form with an order whose program starts with O1001.
                Ui.Click(form, "btnScanDemo_Click");
                strProg = Ui.Get<TextBox>(form, "txtProgCnc").Text;
                Assert.StartsWith("%\r\nO1001", strProg);

                // Confirm answers the question form, and the empty result shows that no other
                // message text was raised during the send.
                Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSendProg_Click"), Confirm));
                // The lathe must have stored exactly the program's ASCII bytes, with no terminator
                // added.
                Assert.Equal(Encoding.ASCII.GetBytes(strProg), Received());
                Assert.Equal("OK\r\n", Ui.Get<TextBox>(form, "txtRet").Text);
                Assert.Equal(Sent, Ui.Get<Label>(form, "lblMessage").Text);
            }
            // The serial logs, in the dated folder beside the program (here the test host).
            string strNew = Encoding.UTF8.GetString(File.ReadAllBytes(strSerialLog).Skip(intOld).ToArray());
            Assert.Contains(":Write:\r\n" + strProg + "\r\n", strNew);
            Assert.Contains(":Read:\r\nOK\r\n\r\n", strNew);
            // The dump has one line per character with its decimal code, uppercase hex without
            // padding and the character, e.g. '%' gives Byte:37:Hex:25:Asc:%; Assert.Single
            // requires exactly one new dump file.
            Assert.Equal(string.Concat(strProg.Select(c => "Byte:" + (int)c + ":Hex:" + ((int)c).ToString("X") + ":Asc:" + c + "\r\n")),
                File.ReadAllText(Assert.Single(Directory.GetFiles(strLogs, "Send_Write_*").Except(astrOld))));
        }

        [Fact]
        public void SendToALatheThatDoesNotAnswerEndsWithTheSentMessage()
        {
            frmMain main = Start();
            // While the empty silent file exists the lathe does not reply; the finally block
            // removes it so the later tests get their replies.
            File.WriteAllText(Path.Combine(Work, "silent"), "");
            try
            {
                using (var form = new frmProgCncWrite())
                {
                    form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
                    form.Show();
                    Ui.Click(form, "btnScanDemo_Click");
                    // Mono's Read of 0 bytes would wait for a byte; one comes after 5 s.
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    // A byte arrives after 5 s, and the 4 s limit below shows that the send did
                    // not wait for it.
                    using (new System.Threading.Timer(state => Push("?"), null, 5000, Timeout.Infinite))
                        Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSendProg_Click"), Confirm));
                    Assert.True(watch.ElapsedMilliseconds < 4000, "the send waited for the lathe");
                    // With no reply the reply box stays hidden, yet the send still ends with the
                    // Sent message.
                    Assert.False(Ui.Get<TextBox>(form, "txtRet").Visible);
                    Assert.Equal(Sent, Ui.Get<Label>(form, "lblMessage").Text);
                }
            }
            finally { File.Delete(Path.Combine(Work, "silent")); }
        }

        [Fact]
        public void CardIndexAndHistorySendTheirProgram()
        {
            // Start is needed only for the open port and the login; these forms report to father,
            // not to the main window.
            Start();
            using (var father = new frmProgCncItem())
            {
                using (var form = new frmProgCncItemDetal())
                {
                    // The detail form is loaded with a demo item before it is shown and gets
                    // father for its messages.
                    form.SetStartFormItem("WA010030120000010001", 1, "", "Show");
                    form.SetObjectFatherForm(father);
                    form.Show();
                    Assert.Empty(Ui.Run(() => Ui.Click(form, "mnuSendProg_Click"), Confirm));
                    Assert.Equal(Encoding.ASCII.GetBytes(Ui.Get<TextBox>(form, "txtProgCnc").Text), Received());
                }
                // The message lands on father's label and is still there after the detail form has
                // been disposed.
                Assert.Equal(Sent, Ui.Get<Label>(father, "lblMessage").Text);
                // Clearing father's message means the next check can only pass if the history
                // form's send sets it again.
                father.ShowMessage("", false, 0);
                using (var form = new frmProgCncItemChangeProg())
                {
                    form.SetStartFormItem(1, "");
                    form.SetObjectFatherForm(father);
                    form.Show();
                    Assert.Empty(Ui.Run(() => Ui.Click(form, "mnuSendProg_Click"), Confirm));
                    Assert.Equal(Encoding.ASCII.GetBytes(Ui.Get<TextBox>(form, "txtProgCnc").Text), Received());
                }
                Assert.Equal(Sent, Ui.Get<Label>(father, "lblMessage").Text);
            }
        }

        [Fact]
        public void ParamTestConnectOpensAndClosesThePort()
        {
            frmMain main = Start();
            using (var form = new frmParamApp())
            {
                form.SetObjectMainForm(main);
                form.Show();
                // COM1 is preselected from the stored RS232 settings.
                Assert.Equal("COM1", Ui.Get<ComboBox>(form, "cmbCom").Text);
                Assert.Equal(new[] { "Połączenie z portem zostało nawiązane !!!" }, Ui.Run(() => Ui.Click(form, "btnTestConnRS232_Click")));
                // A fresh clsSerialPort sees the test port open, so SerialPortTest is shared
                // between instances rather than held by each one.
                Assert.True(new clsSerialPort().SerialPortTest.IsOpen);
                Ui.Click(form, "btnTestCloseRS232_Click");
                Assert.False(new clsSerialPort().SerialPortTest.IsOpen);

                // With a port that does not exist, the form shows the system's error text and the
                // test port stays closed.
                Ui.Get<ComboBox>(form, "cmbCom").Text = "COM7";
                Assert.Equal(new[] { "No such file or directory" }, Ui.Run(() => Ui.Click(form, "btnTestConnRS232_Click")));
                Assert.False(new clsSerialPort().SerialPortTest.IsOpen);
            }
        }

        /// <summary>What frmMain's start does: the serial logs on, the workstation's port opened
        /// with jop_cnc_get_param_rs232's settings, the scanner settings and service codes.</summary>
        static frmMain Start()
        {
            Demo.Connect();
            Demo.Login(1, "Manager");
            // Serial logging is turned on so the write test finds its log entries and byte dump.
            clsPublicVariables.gblnSaveErrLogSerialPort = true;
            var cSerialPort = new clsSerialPort();
            // The port is opened once per process; later tests reuse it because every
            // clsSerialPort sees the same SerialPort.
            if (cSerialPort.SerialPort == null || !cSerialPort.SerialPort.IsOpen)
            {
                int intLatheNum = -1, intBaudRate = -1, intDataBits = -1;
                string strCom = "", strParity = "", strBitStop = "", strDtr = "", strRts = "", strHandshake = "", strErr = "";
                // GetParamRs232 fills the settings through the ref arguments and returns false if
                // it cannot, replacing the -1 and empty defaults.
                Assert.True(new clsParamApp().GetParamRs232(0, ref intLatheNum, ref strCom, ref intBaudRate, ref strParity, ref strBitStop,
                    ref intDataBits, ref strDtr, ref strRts, ref strHandshake));
                Assert.True(cSerialPort.OpenSerialPort(strCom, intBaudRate, strParity, strBitStop, intDataBits, strDtr, strRts, strHandshake, ref strErr), strErr);
                clsPublicVariables.gintLatheNum = intLatheNum;
                // Bytes that arrived before the port was opened are dropped, so Push's count
                // starts from an empty buffer.
                cSerialPort.SerialPort.DiscardInBuffer();
            }
            new clsPublicVariables().SetStatusConnectRs232(true);
            clsPublicVariables.gintMinLenghtBarCode = 8;
            var lstServiceBarCode = new List<string[]>();
            new clsMain().GetServiceListBarCode(ref lstServiceBarCode);
            new clsPublicVariables().SetServiceBarCode(ref lstServiceBarCode);
            // The main window is built only after every global it reads has been set.
            return new frmMain();
        }

        /// <summary>The lathe sends a program (as stubs/Lathe/push.sh does) and it reaches the port.</summary>
        static void Push(string strProg)
        {
            // Writing push.tmp and then renaming it to push.nc means the lathe never picks up a
            // half-written program; File.Move throws if an earlier push.nc is still there.
            File.WriteAllText(Path.Combine(Work, "push.tmp"), strProg);
            File.Move(Path.Combine(Work, "push.tmp"), Path.Combine(Work, "push.nc"));
            var port = new clsSerialPort().SerialPort;
            // Each loop waits at most 100 ms, and the loop stops early as soon as enough bytes
            // have arrived.
            for (int i = 0; i < 50 && port.BytesToRead < strProg.Length; i++) Thread.Sleep(100);
        }

        /// <summary>Zatwierdź in frmQuestion, after the lathe's last program is cleared.</summary>
        static void Confirm(Form form)
        {
            // Any dialog other than frmQuestion fails the test.
            Assert.IsType<frmQuestion>(form);
            // Deleting last.nc before confirming means Received reads only what this send
            // produced.
            File.Delete(Path.Combine(Work, "last.nc"));
            Ui.Click(form, "btn_ENTER_Click");
        }

        /// <summary>The last program the lathe received.</summary>
        static byte[] Received()
        {
            // It throws if the lathe has stored nothing since Confirm deleted the file.
            return File.ReadAllBytes(Path.Combine(Work, "last.nc"));
        }

        /// <summary>Picks the item in frmItemSerch and accepts it.</summary>
        static void PickItem(Form form)
        {
            var list = Ui.Get<ListView>(form, "lstItemCodeSerch");
            // The item code sits in the list's last column; First throws if ItemCode is not
            // listed.
            list.Items.Cast<ListViewItem>().First(item => item.SubItems[list.Columns.Count - 1].Text == ItemCode).Selected = true;
            Ui.Click(form, "btnAkcept_Click");
        }
    }
}
