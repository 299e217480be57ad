/*
 * Checks that user badges and service codes are drawn, saved, shown and printed as Code 128 set C
 * symbols. Each test drives the generator, parameters or CNC-write form through the Ui helper and
 * reads each resulting bitmap back with DecodeEan128C. Start prepares frmMain in a fixed order:
 * install, show, connect, log in, load settings. Each test then opens its form against that main
 * form. ShownCode checks that the picture's Tag names the saved H bitmap and decodes that file.
 * Printed waits for a new PDF from printing and decodes its first image. Both return null when no
 * row of the image holds a valid symbol.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LatheCncScaner;
using Xunit;

namespace Tests
{
    public class BarCodeTests
    {
        /// <summary>
        /// Two digits of the current year, taken once per run; every expected code in this class
        /// begins with them.
        /// </summary>
        static readonly string Year = DateTime.Now.ToString("yy");

        [Fact]
        public void GeneratorDrawsShowsAndPrintsTheUserBadge()
        {
            // The nested usings dispose the child form before the main form it is attached to.
            using (var main = Start())
            using (var form = OpenGenerator(main))
            {
                // Opens the user panel, selects the user whose value is 1 and accepts; the accept
                // is what draws the badge checked below.
                Ui.Click(form, "mnuUser_Click");
                Ui.Get<ComboBox>(form, "dtcUser").SelectedValue = 1;
                Ui.Click(form, "btnAkceptUser_Click");

                // Year, then 1, 01, 123 and 10: ten digits in all, so the symbol carries five set
                // C digit pairs. For a year "YY" the expected text is "YY10112310".
                string strCode = Year + "1" + "01" + "123" + "10";
                Assert.Equal(strCode, ShownCode(form, strCode));
                // Besides the H bitmap that ShownCode checks, the accept leaves a W bitmap with
                // the same code in the local BarCodeGen folder.
                Assert.True(File.Exists(BarCodeGen(strCode + "W.bmp")));

                // Printed returns null if no readable PDF appears within about 30 seconds, which
                // makes this assertion fail rather than hang.
                Assert.Equal(strCode, Printed(() => Ui.Click(form, "btnPrintBarCode_Click")));
            }
        }

        [Fact]
        public void GeneratorDrawsTheServiceCode()
        {
            using (var main = Start())
            using (var form = OpenGenerator(main))
            {
                // Service 1 of the demo data gives the ten digits Year + "20100012".
                Ui.Click(form, "mnuService_Click");
                Ui.Get<ComboBox>(form, "dtcService").SelectedValue = 1;
                Ui.Click(form, "btnAkceptService_Click");

                Assert.Equal(Year + "20100012", ShownCode(form, Year + "20100012"));

                // A code that is not all digits is not drawn, and print must not take the last one.
                var id = new System.Data.SqlClient.SqlParameter("@ServID", 97);
                // The test adds its own service row with a code that contains a letter, so the
                // generator has something it must refuse.
                Demo.Sql("insert into zenvitix_cnc_service (ServID, ServCode, ServName) values (@ServID, 'SV2010001X', 'Test')", id);
                // The finally clause removes row 97 so a rerun does not meet it again. It builds a
                // fresh SqlParameter because an ADO.NET parameter stays owned by the first
                // command's collection and cannot be added to another.
                try
                {
                    Ui.Click(form, "mnuService_Click");
                    Ui.Get<ComboBox>(form, "dtcService").SelectedValue = 97;
                    Ui.Click(form, "btnAkceptService_Click");
                    // The refusal is reported in the main form's status label, not in a message
                    // box.
                    Assert.Equal("Błąd składni kodu do generowania", Ui.Get<ToolStripLabel>(main, "toolStripLabelMessage").Text);
                    Assert.Null(Ui.Get<PictureBox>(form, "picShowBarCode").Tag);
                }
                finally { Demo.Sql("delete from zenvitix_cnc_service where ServID = @ServID", new System.Data.SqlClient.SqlParameter("@ServID", 97)); }
            }
        }

        [Fact]
        public void ParamAppUserEditShowsTheBadge()
        {
            using (var main = Start())
            using (var form = new frmParamApp())
            {
                form.SetObjectMainForm(main);
                // An empty result from Ui.Run is taken as the form opening without any message.
                Assert.Empty(Ui.Run(() => form.Show()));
                // The user list lives on the user tab, so that tab is selected before the list is
                // read.
                Ui.Get<TabControl>(form, "tabParamApp").SelectedTab = Ui.Get<TabPage>(form, "tabParamUser");
                var list = Ui.Get<ListView>(form, "lstUser");
                // Picks the one row whose fourth-from-last column reads 99; Single fails if none
                // or several match. The same 99 is the middle part of the expected code below.
                list.Items.Cast<ListViewItem>().Single(item => item.SubItems[list.Columns.Count - 4].Text == "99").Selected = true;
                var edit = Ui.Get<ToolStripButton>(form, "tbtnEditUser");
                // Pressing edit means calling the ToolStrip handler directly with the button's
                // owner and a synthetic click; this draws the selected user's badge.
                Assert.Empty(Ui.Run(() => Ui.Call(form, "toolUser_ItemClicked", edit.Owner, new ToolStripItemClickedEventArgs(edit))));

                string strCode = Year + "1" + "99" + "456" + "10";
                Assert.Equal(strCode, ShownCode(form, strCode));
                Assert.Equal(strCode, Printed(() => Ui.Click(form, "btnPrintBarCode_Click")));
                // After printing, the main form's status label reports completion.
                Assert.StartsWith("Wydruk zakończono", Ui.Get<ToolStripLabel>(main, "toolStripLabelMessage").Text);
            }
        }

        [Fact]
        public void ProgCncWriteShowsTheScannedOrderCode()
        {
            using (var main = Start())
            using (var form = new frmProgCncWrite())
            {
                form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
                form.MdiParent = main;
                form.Show();
                // The demo scan feeds a fixed order code to the form; any messages it shows are
                // not checked.
                Ui.Run(() => Ui.Click(form, "btnScanDemo_Click"));

                var picture = Ui.Get<PictureBox>(form, "picShowBarCode");
                Assert.True(picture.Visible);
                Assert.NotNull(picture.Image);
                // The saved name ends with the scanned code followed by H.bmp, as for the
                // generator's bitmaps.
                Assert.EndsWith("_14011471H.bmp", (string)picture.Tag);
                using (var bitmap = new Bitmap(ToLocal((string)picture.Tag)))
                    Assert.Equal("14011471", DecodeEan128C(bitmap));
            }
        }

        [Fact]
        public void GeneratorRefusesWithoutAChoice()
        {
            using (var main = Start())
            using (var form = OpenGenerator(main))
            {
                var message = Ui.Get<ToolStripLabel>(main, "toolStripLabelMessage");
                Ui.Click(form, "mnuUser_Click");
                // An index of -1 clears the choice, so each accept below is refused with its own
                // message. Nothing is drawn, which the null Tag at the end confirms.
                Ui.Get<ComboBox>(form, "dtcUser").SelectedIndex = -1;
                Ui.Click(form, "btnAkceptUser_Click");
                Assert.Equal("Brak wybranego użytkownika", message.Text);
                Ui.Click(form, "mnuService_Click");
                Ui.Get<ComboBox>(form, "dtcService").SelectedIndex = -1;
                Ui.Click(form, "btnAkceptService_Click");
                Assert.Equal("Brak wybranej czynności", message.Text);
                Assert.Null(Ui.Get<PictureBox>(form, "picShowBarCode").Tag);
            }
        }

        /// <summary>What the workstation has before a job: the client installed, frmMain loaded
        /// (its paths; the licence blocks the menus), the demo database and a logged-in user, with
        /// the settings frmMain reads after a login.</summary>
        static frmMain Start()
        {
            // The order matters. The client install writes the settings frmMain reads when shown.
            // Connect and Login must come before SetStartParamApp, which reads the logged-in
            // user's settings.
            Demo.InstallClient();
            var main = new frmMain();
            // Showing runs inside Ui.Run so that message boxes raised during load are taken up
            // instead of blocking the test.
            Ui.Run(() => main.Show());
            Demo.Connect();
            Demo.Login(1, "Manager");
            main.SetStartParamApp();
            // SetServiceBarCodeList is not public, so it is called by name; the generator tests
            // need its service list.
            Ui.Call(main, "SetServiceBarCodeList");
            return main;
        }

        static frmGenerate OpenGenerator(frmMain main)
        {
            var form = new frmGenerate();
            // MdiParent is set before Show, so the form opens as a child of the main window.
            form.SetObjectMainForm(main, Ui.Get<MenuStrip>(main, "mnuMain"));
            form.MdiParent = main;
            form.Show();
            return form;
        }

        /// <summary>The code in the H bitmap the form shows, which must be the saved one.</summary>
        static string ShownCode(Form form, string strCode)
        {
            var picture = Ui.Get<PictureBox>(form, "picShowBarCode");
            Assert.NotNull(picture.Image);
            // Both sides go through ToLocal, so the saved-file path and the Tag compare equal
            // whichever separator the program used.
            Assert.Equal(BarCodeGen(strCode + "H.bmp"), ToLocal((string)picture.Tag));
            // Decoding the file rather than picture.Image proves that the saved bitmap itself
            // holds the code.
            using (var bitmap = new Bitmap(ToLocal((string)picture.Tag)))
                return DecodeEan128C(bitmap);
        }

        static string BarCodeGen(string strFile)
        {
            // The path is built with backslashes as the program builds it, then normalized.
            return ToLocal(clsPublicVariables.gstrAppPatchFileLocal + "\\BarCodeGen\\" + strFile);
        }

        static string ToLocal(string strPath)
        {
            // "C:\\x\\y.bmp" becomes "C:/x/y.bmp", and GetFullPath then resolves any relative
            // part.
            return Path.GetFullPath(strPath.Replace('\\', '/'));
        }

        /// <summary>The code on the page that print sends to the default printer, read from the
        /// picture in the PDF that the CUPS-PDF printer (stubs/Printer) writes to ~/PDF.</summary>
        static string Printed(Action print)
        {
            string strPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(strPdf);
            // Files already in the folder are remembered, so only PDFs made by this print are
            // looked at.
            var before = Directory.GetFiles(strPdf);
            print();
            // The sleep is in the increment part, so the first check runs at once. 150 rounds of
            // 200 ms give about 30 seconds of waiting.
            for (int i = 0; i < 150; i++, Thread.Sleep(200))
                foreach (string strFile in Directory.GetFiles(strPdf, "*.pdf").Except(before))
                {
                    // pdfimages writes each embedded image as prefix-NNN.png; the prefix is the
                    // PDF's name in the temp folder.
                    string strPng = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(strFile));
                    using (var process = System.Diagnostics.Process.Start("pdfimages", "-png \"" + strFile + "\" \"" + strPng + "\""))
                        process.WaitForExit();
                    // A PDF with no extracted first image is skipped this round and looked at
                    // again on the next poll, since it is not deleted.
                    if (!File.Exists(strPng + "-000.png")) continue;
                    try
                    {
                        // Only the first image is decoded, and the finally clause removes both
                        // files even when decoding throws.
                        using (var bitmap = new Bitmap(strPng + "-000.png"))
                            return DecodeEan128C(bitmap);
                    }
                    finally { File.Delete(strPng + "-000.png"); File.Delete(strFile); }
                }
            // Null when no new PDF yielded an image in time.
            return null;
        }

        /// <summary>
        /// The 107 Code 128 bar/space width patterns in modules, indexed by symbol value 0 to 106;
        /// only the last, Stop, has seven widths.
        /// </summary>
        static readonly string[] Patterns = {"212222","222122","222221","121223","121322","131222","122213","122312","132212","221213","221312","231212","112232","122132","122231","113222","123122","123221","223211","221132","221231","213212","223112","312131","311222","321122","321221","312212","322112","322211","212123","212321","232121","111323","131123","131321","112313","132113","132311","211313","231113","231311","112133","112331","132131","113123","113321","133121","313121","211331","231131","213113","213311","213131","311123","311321","331121","312113","312311","332111","314111","221411","431111","111224","111422","121124","121421","141122","141221","112214","112412","122114","122411","142112","142211","241211","221114","413111","241112","134111","111242","121142","121241","114212","124112","124211","411212","421112","421211","212141","214121","412121","111143","111341","131141","114113","114311","411113","411311","113141","114131","311141","411131","211412","211214","211232","2331112"};

        /// <summary>Reads the first row of the bitmap that holds a whole Code 128 set C symbol
        /// (Start C, FNC1, digit pairs, check, Stop) and returns its digits, or null.</summary>
        static string DecodeEan128C(Bitmap bmp)
        {
            // Rows are tried top to bottom, and the first row that decodes and passes the check
            // wins.
            for (int y = 0; y < bmp.Height; y++)
            {
                // The outermost dark pixels (brightness under 0.5) bound the symbol, so the quiet
                // zones on either side are left out.
                int first = -1, last = -1;
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) { if (first < 0) first = x; last = x; }
                // A row with no dark pixel cannot hold a symbol.
                if (first < 0) continue;
                var runs = new List<int>();
                // Runs alternate dark and light starting with a bar. A colour change closes the
                // current run and starts a new one of length 1; the last run is added after the
                // loop.
                bool dark = true;
                int len = 0;
                for (int x = first; x <= last; x++)
                {
                    bool d = bmp.GetPixel(x, y).GetBrightness() < 0.5f;
                    if (d == dark) len++; else { runs.Add(len); dark = d; len = 1; }
                }
                runs.Add(len);
                // Every symbol is six runs except the seven-run Stop, so a whole symbol has 6k + 7
                // runs. At least 19 runs means at least two symbols before Stop.
                if (runs.Count < 19 || (runs.Count - 7) % 6 != 0) continue;
                // Regular symbols are 11 modules and Stop is 13. Eight digits give Start, FNC1,
                // four pairs and check: 49 runs, 7 × 11 + 13 = 90 modules. A 180-pixel span then
                // gives a module of 2.0.
                double module = (last - first + 1) / (11.0 * ((runs.Count - 7) / 6) + 13);
                var v = new List<int>();
                for (int i = 0; i < runs.Count; i += 6)
                {
                    // Only the final group takes seven runs: the Stop pattern. Rounded widths are
                    // concatenated and looked up, giving -1 when no pattern matches.
                    int width = i + 7 == runs.Count ? 7 : 6;
                    v.Add(Array.IndexOf(Patterns, string.Concat(runs.Skip(i).Take(width).Select(r => (int)Math.Round(r / module)))));
                    if (width == 7) break;
                }
                // The check sum starts from Start C's value 105 and adds each following symbol
                // times its position, up to the last data pair.
                int n = v.Count, sum = 105;
                // Any unknown pattern, or a wrong Start C (105), FNC1 (102) or Stop (106), rejects
                // the row.
                if (v.Contains(-1) || v[0] != 105 || v[1] != 102 || v[n - 1] != 106) continue;
                for (int i = 1; i < n - 2; i++) sum += i * v[i];
                // For "14011471": 105 + 102 + 2×14 + 3×1 + 4×14 + 5×71 = 649, and 649 mod 103 =
                // 31, which must be the check symbol's value.
                if (sum % 103 != v[n - 2]) continue;
                // Skips Start and FNC1 and drops the check and Stop. Each pair prints as two
                // digits, so value 1 gives "01".
                return string.Concat(v.Skip(2).Take(n - 4).Select(d => d.ToString("00")));
            }
            return null;
        }
    }
}
