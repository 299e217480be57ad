/*
 * Tests the Info window's licence key and the mails the program sends to the local SMTP server
 * under stubs/Smtp. Each test reinstalls the client first, so mail settings and counters start
 * from the installer's values. The mail tests set an account, note the time and act. They then
 * find the stored .eml files written since that time and decode the base64 part that matters. The
 * key test also checks the key file saved to disk. The third-start test sets the start counter to
 * 2 so that showing frmMain makes the third start.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    /// <summary>The Info window's licence request key and the mails, sent to the SMTP stand-in
    /// (stubs/Smtp, started by tests/run.sh on 127.0.0.1:2525; Demo.InstallClient points the
    /// program at it). The stand-in sends EHLO's multi-line reply a line at a time.</summary>
    public class InfoMailTests
    {
        [Fact]
        public void LicenceRequestKeyIsSavedAndMailedWithItsFile()
        {
            // Reinstalling resets the settings, including whatever allows the day's mail.
            Demo.InstallClient();
            UseAccountWithCapitals();
            // Taken before anything is sent, so MailsSince only picks up this test's mails.
            DateTime dtmStart = DateTime.Now;
            using (var form = new frmInfo())
            {
                form.Show();
                // After a fresh install the send-by-mail option is available.
                Assert.True(Ui.Get<CheckBox>(form, "chkSendOnMail").Enabled);
                Fill(form, "Firma Demo", "123-456-32-18", "biuro@firma.test", "600 100 200");
                Ui.Get<CheckBox>(form, "chkSaveOnDisc").Checked = true;
                Ui.Get<CheckBox>(form, "chkSendOnMail").Checked = true;

                // Both messages, in this order: first the save to disk, then the mail.
                Assert.Equal(new[] { "Klucz licencji został wygenerowany i zapisany na dysku", "Klucz licencji został wygenerowany i wysłany" },
                    Ui.Run(() => Ui.Click(form, "btnGenerateKey_Click")));
                // The key file is named after this machine's host name.
                string strKeyFile = "LicKey_" + System.Net.Dns.GetHostName() + ".txt";
                string strSaved = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), strKeyFile));
                Assert.Contains("Nip:123-456-32-18", strSaved);
                // The saved text holds the key shown in the form, ending with CRLF.
                Assert.Contains("Klucz:" + Ui.Get<TextBox>(form, "txtHardwareKey").Text + "\r\n", strSaved);
                // Exactly one new mail carries the key file as an attachment.
                string strMail = MailsSince(dtmStart).Single(m => m.Contains("FileName=\"" + strKeyFile + "\""));
                // The attachment decoded from base64 equals the file on disk.
                Assert.Equal(strSaved, Base64After(strMail, "FileName="));

                // one mail a day: ticking the box again is refused
                Ui.Get<CheckBox>(form, "chkSendOnMail").Checked = true;
                // The form undoes the tick rather than allowing a second mail.
                Assert.False(Ui.Get<CheckBox>(form, "chkSendOnMail").Checked);
            }
        }

        [Fact]
        public void InvalidNipOrEmailIsRefused()
        {
            Demo.InstallClient();
            using (var form = new frmInfo())
            {
                form.Show();
                Fill(form, "Firma Demo", "123-45A", "biuro@firma.test", "600 100 200");
                // Each bad field gets its own single message, and the key is not generated.
                Assert.Equal(new[] { "Błąd podanego nip-u firmy" }, Ui.Run(() => Ui.Click(form, "btnGenerateKey_Click")));
                Fill(form, "Firma Demo", "123-456-32-18", "biuro@firma", "600 100 200");
                Assert.Equal(new[] { "Bład podanego adresu kontaktowego E-mail" }, Ui.Run(() => Ui.Click(form, "btnGenerateKey_Click")));
                // The key box stays empty after both refusals.
                Assert.Equal("", Ui.Get<TextBox>(form, "txtHardwareKey").Text);
            }
        }

        [Fact]
        public void ThirdStartMailsTheUsage()
        {
            Demo.InstallClient();
            UseAccountWithCapitals();
            // With the counter at 2, showing frmMain makes the third start.
            new clsAppIni().SaveRejestrValue("Count", "2");
            DateTime dtmStart = DateTime.Now;
            string strHardwareKey;
            using (var form = new frmMain())
            {
                Ui.Run(() => form.Show());
                strHardwareKey = form.GetHardwareKey();
            }

            // The start raised the stored counter by one.
            Assert.Equal("3", new clsAppIni().GetRejestrValue("Count"));
            // Exactly one new mail body, after decoding, starts with the new count.
            string strBody = MailsSince(dtmStart).Select(m => Base64After(m, "Content-transfer-encoding")).Single(b => b.StartsWith("Count:3\r\n"));
            Assert.Contains("Key:" + strHardwareKey + "\r\n", strBody);
            Assert.Contains("Komputer:" + System.Net.Dns.GetHostName() + "\r\n", strBody);
        }

        /// <summary>An account of the stand-in (stubs/Smtp/accounts) whose password has capitals.</summary>
        private static void UseAccountWithCapitals()
        {
            // Both values are written in encoded form through Demo.Encode, as the program reads
            // them.
            new clsAppIni().SaveRejestrValue("MU", Demo.Encode("licencja@firma.test"));
            new clsAppIni().SaveRejestrValue("MPS", Demo.Encode("Licencja.Demo7"));
        }

        private static void Fill(frmInfo form, string strName, string strNip, string strEmail, string strPhone)
        {
            Ui.Get<TextBox>(form, "txtCompanyName").Text = strName;
            Ui.Get<TextBox>(form, "txtCompanyLicTradNum").Text = strNip;
            Ui.Get<TextBox>(form, "txtCompanyEmail").Text = strEmail;
            Ui.Get<TextBox>(form, "txtCompantyPhone").Text = strPhone;
        }

        /// <summary>The messages the stand-in has stored since the given time.</summary>
        private static string[] MailsSince(DateTime dtmStart)
        {
            string strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "Smtp", "mail");
            // A mail counts when its file was written at or after the start time.
            return Directory.GetFiles(strFolder, "*.eml").Where(f => File.GetLastWriteTime(f) >= dtmStart).Select(File.ReadAllText).ToArray();
        }

        /// <summary>The decoded base64 part that follows the marker.</summary>
        private static string Base64After(string strMail, string strMarker)
        {
            // The part's body starts after the first blank line following the marker, that is,
            // after the part headers.
            int intStart = strMail.IndexOf("\r\n\r\n", strMail.IndexOf(strMarker)) + 4;
            // The body ends at the next blank line. Line breaks inside the base64 text are removed
            // before decoding.
            string strPart = strMail.Substring(intStart, strMail.IndexOf("\r\n\r\n", intStart) - intStart);
            return Encoding.UTF8.GetString(Convert.FromBase64String(strPart.Replace("\r\n", "")));
        }
    }
}
