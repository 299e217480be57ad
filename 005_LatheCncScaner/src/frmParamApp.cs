/*
 * Parameter window with four tabs: global application settings, the RS232 port and lathe number,
 * application users with their barcode cards, and the alarm sounds. On Load, and only when a
 * database connection exists, LoadParam creates the helper objects and fills every list.
 * LoadParamData and LoadParamDataRs232 then put the stored values into those lists, and a
 * serial-port helper is created; without a connection the tabs are disabled and only the
 * connection-settings menu is left. Each tab's save button reads its controls, turns them into
 * flag strings or integers (-1 for an option that is off) and hands them to cParamApp. The user
 * toolbar switches between browse, add and edit states through its button captions, and
 * mintUserSign keeps the edited user's sign between clicks. Printing, one edit message and the
 * global save go through the main form set by SetObjectMainForm, so that call must come first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace LatheCncScaner
{
    /// <summary>
    /// Formatka parametrów dodatkowych aplikacji
    /// </summary>
    public partial class frmParamApp : Form
    {
        #region 1. Zmienne globalne

        /// <summary>
        /// InitializeComponent gives the form this name, so this.Name equals it. It is sent as the
        /// first argument of jop_cnc_cmb, with the control name as the second.
        /// </summary>
        private const string FORM_NAME = "frmParamApp";
        /// <summary>
        /// Reads and writes stored settings, users, sounds and port data. It is created in
        /// LoadParam, so it exists only after Load found a database connection.
        /// </summary>
        private clsParamApp cParamApp;
        /// <summary>
        /// Plays the test sounds on the alarm tab; it is created in LoadParam.
        /// </summary>
        private clsPalyWave cPlayWave;
        /// <summary>
        /// String and conversion helper (IsNumeric, TBool, TBoolToString, TString, NZ, Left,
        /// Right). It is created in LoadParam, so every handler that uses it relies on the
        /// connected path of Load having run.
        /// </summary>
        private clsPublicSQL cSQL;
        /// <summary>
        /// Fills combos and the user list from SQL. It is created at the start of Load because
        /// LoadParam already needs it.
        /// </summary>
        private clsFormObjectFillFunction cFormFun;
        /// <summary>
        /// Shows message boxes and writes the error log; it is created in LoadParam.
        /// </summary>
        private clsError cErr;
        /// <summary>
        /// Static, so all instances of this form share one main-form reference. It stays null until
        /// SetObjectMainForm runs, and printing, the edit barcode message and the global save all
        /// call into it.
        /// </summary>
        private static frmMain ofrmMain;
        /// <summary>
        /// Helper for the test connection. Load creates it only after the port data are loaded, and
        /// its SerialPort name is shown as the active port.
        /// </summary>
        private clsSerialPort mSerialPort;
        /// <summary>
        /// Sign of the user being added or edited, kept between toolbar clicks. It is -1 while
        /// adding, the selected row's sign while editing, and it goes as the first argument of
        /// SaveParamUserApp in both save steps.
        /// </summary>
        private int mintUserSign;
        
        #endregion

        #region 2. Konstruktory
        /// <summary>
        /// 2.1 Konstruktor domyślny
        /// </summary>
        public frmParamApp()
        {
           // Only builds the controls. Helpers and list contents are set up in frmParamApp_Load,
           // so nothing that needs them can run before the form has loaded.
           InitializeComponent();
        }
        #endregion

        #region 3. Delegery i zdarzenia
        /// <summary>
        /// 3.1 Opuszczenie formatki ze zwolnieniem wszytkich zasobów z nią związanych (bez opkji zapisz dane)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            // Closes without saving, so values changed in the controls but not saved are lost.
            this.Close();
        }

        /// <summary>
        /// 3.1 Metoda ustawia obiekt formatki głównej
        /// </summary>
        /// <param name="oForm"></param>
        public void SetObjectMainForm(frmMain oForm)
        {
            // Because the field is static, a call from any instance replaces the reference for all
            // of them.
            ofrmMain = oForm;
        }
        
        /// <summary>
        /// 3.4 Zdarzenie podczas wgrywania compoentów 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmParamApp_Load(object sender, EventArgs e)
        {
            // Created before LoadParam, because LoadParam fills dtcLathe and the user list through
            // this object.
            cFormFun = new clsFormObjectFillFunction();
            //Jeżeli są ustanowione połączenie z bazą danych
            if (clsPublicVariables.gblnCoonnectDB)
            {
                // Order matters here. LoadParam creates cParamApp and cSQL and fills the item
                // lists, and the two loaders after it use those objects and select stored values
                // among those items.
                LoadParam();
                LoadParamData();
                LoadParamDataRs232();
                // Created after loading; both RS232 test buttons need it.
                mSerialPort = new clsSerialPort();
                //Visuzlizacja statusu połączenia z portem RS232
                lblActiveCom.Text = "Brak";
                // The label shows "Brak" unless the global flag says a port is connected; in that
                // case the port name is read from the new helper's SerialPort.
                if (clsPublicVariables.gblnCoonnectRs232)
                {
                    lblActiveCom.Text = mSerialPort.SerialPort.PortName;
                }
            }
            else
            {
                // Disabling the tab control blocks every handler that needs the helpers LoadParam
                // would have created. Only the connection-settings menu stays usable.
                tabParamApp.Enabled = false;
                mnuParamConect.Enabled = true;
            }
        }

        /// <summary>
        /// 3.4 Quaery menu przejście do formatki parametrów połączenia z danymi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuParamConect_Click(object sender, EventArgs e)
        {
            // Opens the connection-settings form modally. This form does not reload after it
            // closes, so a new connection only takes effect here when the form is opened again.
            frmParam frmParam = new frmParam();
            frmParam.ShowDialog();
        }
        
        /// <summary>
        /// 3.9 Próba połączenia testowego z portem rs232 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestConnRS232_Click(object sender, EventArgs e)
        {
            // The locals start at neutral values: a baud rate that is not numeric stays 0, and a
            // lathe item without a number stays -1.
            string strErr = "";
            string strCom = "";
            string strParity = "";
            string strBitStop = "";
            string strHandShake = "";
            int intBaudRate = 0;
            int intDataBist = -1;
            int intLatheNum = -1;
            string strDtrEnable = "N";
            string strRtsEnable = "N";
            //Pobranie i weryfikacja parametrów
            string strLatheNum = cmbLathe.SelectedItem.ToString();
            // Splits the lathe item at the colon. "Nr:3" gives {"Nr","3"} and lathe 3, while
            // "Wybór" gives one part and leaves -1.
            string[] pLatheNum =  strLatheNum.Split(':');
            if (pLatheNum.Length == 2)
            {
                intLatheNum = Convert.ToInt32(pLatheNum[1]);
            }
            // SelectedItem is read directly. LoadParam put "Wybór" in the port combo by default,
            // so that text is passed as the port name when no port was picked.
            strCom = cmbCom.SelectedItem.ToString();
            // If the baud text is not numeric, 0 is passed to the port helper as it is.
            if (cSQL.IsNumeric(txtBaudRate.Text))
            {
                intBaudRate = Convert.ToInt32(txtBaudRate.Text);
            }
            strParity = cmbParity.SelectedItem.ToString();
            strBitStop = cmbBitStop.SelectedItem.ToString();
            strHandShake = cmbHandshake.SelectedItem.ToString();
            // The data-bit items are "4" to "8", so the conversion always receives a digit string.
            intDataBist = Convert.ToInt32(cmbDataBist.SelectedItem.ToString());
            // The two checkboxes are turned into the flag strings that cSQL uses for stored yes/no
            // values.
            strDtrEnable = cSQL.TBoolToString(chkDtrEnable.Checked);
            strRtsEnable = cSQL.TBoolToString(chkRtsEnable.Checked);
            //Próba połączenia testowego z portem rs232
            if (mSerialPort.OpenSerialPortTest(strCom, intBaudRate, strParity, strBitStop, intDataBist, strDtrEnable, strRtsEnable, strHandShake, ref strErr))
            {
                // Success and failure use the same icon; only the text differs, and on failure
                // strErr carries the helper's reason.
                cErr.ShowMessageBox("Połączenie z portem zostało nawiązane !!!", "Komunikat", MessageBoxIcon.Asterisk);
            }
            else
            {
                cErr.ShowMessageBox(strErr, "Komunikat", MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 3.9 Rozłączenie testowego połączenia Rs232
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestCloseRS232_Click(object sender, EventArgs e)
        {
            // Closes the test port through the same helper instance that opened it.
            mSerialPort.CloseSerialPortTest();
        }

        /// <summary>
        /// 3.10 Wydruk bitmapy (kodu E128)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintBarCode_Click(object sender, EventArgs e)
        {
            string strFileName = "";
            string strDrive = "";
            string strDir = "";
            // Tag holds the path of the last barcode bitmap loaded by GenerateBarCode. It is null
            // until a user's barcode has been shown, and then the button does nothing.
            if (picShowBarCode.Tag == null) { return; }
            // Only the file name part is used, as the print job's document name; the full path
            // from Tag is what gets printed.
            strFileName = cSQL.GetFileNameFromFullPath(picShowBarCode.Tag.ToString(), ref strDrive, ref strDir);
            this.PrintBarCodeImage(picShowBarCode.Tag.ToString(), strFileName);
        }
       
        /// <summary>
        /// 3.11 Drukowanie bitmapy kodu EAN-128
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileName"></param>
        private void PrintBarCodeImage(string strFilePath, string strFileName)
        {
            // PrintPage is hooked up before Print, so PrintBarCodePage draws the bitmap on the
            // page.
            System.Drawing.Printing.PrintDocument pdPrint = new System.Drawing.Printing.PrintDocument();
            try
            {
                pdPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintBarCodePage);
                pdPrint.DocumentName = strFileName;
                // Any exception from the print job, including one from loading the image in
                // PrintBarCodePage, reaches the catch. There it is logged with the form and method
                // name and shown through the main form.
                pdPrint.Print();
                ofrmMain.ShowMessage("Wydruk zakończono - bitmapę zapisano w: " + clsPublicVariables.gstrAppPatch, false, AllMessage.msgInfo);
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":frmParamApp:PrintBarCodeImage");
                ofrmMain.ShowMessage(err.Message, true, AllMessage.msgError);
            }
        }

        /// <summary>
        /// Draws the bitmap named in picShowBarCode.Tag at point (100,100) of the page. Backslashes
        /// are replaced with the platform separator so the stored path also works where the
        /// separator differs. The using block disposes the image after drawing, which releases the
        /// file.
        /// </summary>
        private void PrintBarCodePage(object o, System.Drawing.Printing.PrintPageEventArgs e)
        {
            using (System.Drawing.Image myImage = System.Drawing.Image.FromFile(picShowBarCode.Tag.ToString().Replace('\\', System.IO.Path.DirectorySeparatorChar)))
            {
                System.Drawing.Point imgpoint = new System.Drawing.Point(100, 100); //x,y
                e.Graphics.DrawImage(myImage, imgpoint);
            }
        }

        /// <summary>
        /// 3.12 ToolbarUser - eventy zapisz,dodaj,edytuj,usun
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolUser_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // This flag is local, so it starts false on every click. The first block that acts
            // sets it true, so the second block of the same case is skipped in that click even
            // though its caption test would now match. For example, a click on "Dodaj" turns the
            // caption into "Zapisz" and sets the flag, so the save happens on the next click.
            bool blnResulProc = false;
            int intUserSignSelect = -1;
            // For a delete, the lathe argument stays 1 and the active flag stays "N", because only
            // the sign, login and name are read from the row.
            int intLatheNumSelect = 1;
            string strRecordActive = "N";
            string strUserName = "";
            string strLogin = "";
            string strSQL = "";
            string strTran = "";
            string strErr = "";
            ListView.SelectedListViewItemCollection lstUserSelected = null;
            clsCrypt cCrypt = new clsCrypt();
            // Cases are chosen by the clicked item's Name, so a toolbar button renamed in the
            // designer no longer reaches its case.
            switch (e.ClickedItem.Name)
            {
                //Nowy użytkownik operacja
                case "tbtnNewUser":
                    {
                        // First click of add: opens an empty input group.
                        if (tbtnNewUser.Text == "Dodaj" && blnResulProc == false)
                        {
                            // Height 180 makes the list end at y 186 (top 6 plus 180), where the
                            // input group starts. Height 265 later makes it end at 271, above the
                            // toolbar at 278.
                            lstUser.Height = 180;
                            // The barcode preview belongs to an existing user, so it is hidden for
                            // a new one.
                            picShowBarCode.Visible = false;
                            btnPrintBarCode.Visible = false;
                            //Domyślnie parametry są edytowalne
                            txtLogin.ReadOnly = false;
                            txtUserName.ReadOnly = false;
                            //Wype[lnienie pola combo dodtępne parztnerami do wprowadzenia
                            strSQL = "exec jop_cnc_cmb " + cSQL.TString(this.Name) + "," + cSQL.TString(dtcLathe.Name);
                            // dtcLathe is refilled from jop_cnc_cmb, with the form and control
                            // names as arguments, each time the input group opens.
                            cFormFun.FillCombBoxFromSQL(dtcLathe, strSQL, -1);
                            //Przypisania
                            tbtnDelUser.Enabled = false;
                            // While adding, delete and edit are disabled so the shared input group
                            // and mintUserSign serve only this operation. A successful save or
                            // Cancel enables them again.
                            tbtnEditUser.Enabled = false;
                            tbtnNewUser.Text = "Zapisz";
                            // imgList images are used by index: 0 save, 1 add, 2 edit and 3
                            // delete, matching the key names set in the designer.
                            tbtnNewUser.Image = imgList.Images[0];
                            blnResulProc = true;
                            frmUserAdd.Visible = true;
                            txtLogin.Text = "";
                            txtUserName.Text = "";
                            chkUserActive.Checked = true;
                            // -1 marks a new user for SaveParamUserApp, together with mode "A".
                            mintUserSign = -1;
                            // Lathe 1 is the default choice for a new user.
                            dtcLathe.SelectedValue = 1;
                        }
                        //Okreslenie czy operacja zapisu czy dodania
                        if (tbtnNewUser.Text == "Zapisz" && blnResulProc == false)
                        {
                            // "A" is the mode passed for adding; the delete and edit cases pass
                            // "D" and "U".
                            string strModeOperation = "A";
                            strErr = "";
                            strLogin = txtLogin.Text.Trim();
                            strUserName = txtUserName.Text.Trim();
                            strRecordActive = cSQL.TBoolToString(chkUserActive.Checked); 
                            intLatheNumSelect = Convert.ToInt32(dtcLathe.SelectedValue);
                            // Login and name must both be non-empty after trimming. The active
                            // flag and the lathe always have a value.
                            if (strLogin != "" && strUserName != "")
                            {
                                // The signed-in user's sign is passed after the new user's data.
                                if (cParamApp.SaveParamUserApp(mintUserSign, strModeOperation, strLogin, strUserName, strRecordActive, intLatheNumSelect, clsPublicVariables.gintUserSign, ref strErr))
                                {
                                    // On success the form returns to browse state: full-height
                                    // list, caption and icon back to add, other buttons enabled,
                                    // group hidden and list reloaded. On failure everything stays
                                    // in add mode so the entry can be corrected and saved again.
                                    lstUser.Height = 265;
                                    tbtnNewUser.Text = "Dodaj";
                                    tbtnNewUser.Image = imgList.Images[1];
                                    blnResulProc = true;
                                    tbtnDelUser.Enabled = true;
                                    tbtnEditUser.Enabled = true;
                                    //Tylko w celu przesuniecia focusa na toolbar
                                    toolUser.Select();
                                    FillGridUserApplication();
                                    frmUserAdd.Visible = false;
                                    MessageBox.Show(this, "Nowy użytkownik został dodany", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
 
                                }
                                else
                                {
                                    MessageBox.Show(this, strErr, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Brak parametrów koniecznych do dodania użytkownika", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                        break;
                    }
                //Usuwanie użytkownika
                case "tbtnDelUser":
                    {
                        // MultiSelect is off, so at most one row is selected.
                        lstUserSelected = lstUser.SelectedItems;
                        if (lstUserSelected.Count == 1)
                        {
                            // Columns are counted from the end: the last is the login, Count-2 the
                            // active flag, Count-3 the name, Count-4 the sign and Count-5 the
                            // lathe number. With 6 columns these are indexes 5, 4, 3, 2 and 1, so
                            // any change to the column order of jop_cnc_grd_user must be matched
                            // here and in the edit case.
                            strLogin = lstUserSelected[0].SubItems[lstUser.Columns.Count - 1].Text;
                            strUserName = lstUserSelected[0].SubItems[lstUser.Columns.Count - 3].Text;
                            intUserSignSelect = Convert.ToInt32(lstUserSelected[0].SubItems[lstUser.Columns.Count - 4].Text);
                        }
                        // With no row selected the sign stays -1 and a message is shown. A row
                        // whose sign is 0 or less is treated the same way.
                        if (intUserSignSelect > 0)
                        {
                            // The user must confirm with a Yes/No box that names the login and
                            // name; No ends the click without changes.
                            if (System.Windows.Forms.MessageBox.Show("Czy napewno chcesz usunąc użytkownika: " + strLogin + "-" + strUserName + " ? ", "Komunikat", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                string strModeOperation = "D";
                                strErr = "";
                                // The grid is refilled only after a successful delete.
                                if (cParamApp.SaveParamUserApp(intUserSignSelect, strModeOperation, strLogin, strUserName, strRecordActive, intLatheNumSelect, clsPublicVariables.gintUserSign, ref strErr))
                                {
                                    FillGridUserApplication();
                                    MessageBox.Show(this, "Użytkownik został usunięty", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                }
                                else
                                {
                                    MessageBox.Show(this, strErr, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Brak wybranego użytkownika do usunięcia", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    }
                //Operacja edycji
                case "tbtnEditUser":
                    {
                        // First click of edit: loads the selected row into the input group and
                        // switches the button to save.
                        if (tbtnEditUser.Text == "Edytuj" && blnResulProc == false)
                        {
                            lstUserSelected = lstUser.SelectedItems;
                            if (lstUserSelected.Count == 1)
                            {
                                strLogin = lstUserSelected[0].SubItems[lstUser.Columns.Count - 1].Text;
                                strRecordActive = lstUserSelected[0].SubItems[lstUser.Columns.Count - 2].Text;
                                strUserName = lstUserSelected[0].SubItems[lstUser.Columns.Count - 3].Text;
                                intUserSignSelect = Convert.ToInt32(lstUserSelected[0].SubItems[lstUser.Columns.Count - 4].Text);
                                // The lathe number comes from the fifth column from the end.
                                intLatheNumSelect = Convert.ToInt32(lstUserSelected[0].SubItems[lstUser.Columns.Count - 5].Text);
                            }
                            if (intUserSignSelect > 0)
                            {
                                // The fields are first made writable, because a previous edit may
                                // have left them read-only.
                                txtLogin.ReadOnly = false;
                                txtUserName.ReadOnly = false;
                                // For users with sign 1 or 99, login and name stay read-only; only
                                // the active flag and the lathe can change.
                                if (intUserSignSelect == 1 || intUserSignSelect == 99)
                                {
                                    txtLogin.ReadOnly = true;
                                    txtUserName.ReadOnly = true;
                                }
                                lstUser.Height = 180;
                                //Wypelnienie pola combo dtcLathe
                                strSQL = "exec jop_cnc_cmb " + cSQL.TString(this.Name) + "," + cSQL.TString(dtcLathe.Name);
                                cFormFun.FillCombBoxFromSQL(dtcLathe, strSQL, -1);
                                // The sign is kept in the field so that the save click uses it
                                // even if the list selection changes in between.
                                mintUserSign = intUserSignSelect;
                                //Przypisania
                                frmUserAdd.Visible = true;
                                txtLogin.Text = strLogin.Trim();
                                txtUserName.Text = strUserName.Trim();
                                // The list shows the active flag as text, and TBool turns it back
                                // into the checkbox state.
                                chkUserActive.Checked = cSQL.TBool(strRecordActive);
                                dtcLathe.SelectedValue = intLatheNumSelect;
                                tbtnNewUser.Enabled = false;
                                tbtnDelUser.Enabled = false;
                                tbtnEditUser.Text = "Zapisz";
                                tbtnEditUser.Image = imgList.Images[0];
                                blnResulProc = true;

                                string strChars = "";
                                string strNumberView = "";
                                string strCodeToGen = "";
                                string strFilePatch ="";
                                string strFileName = "";
                                // Asks for the user's data by sign. The ref arguments receive its
                                // output, so strUserName and strRecordActive are overwritten after
                                // the text box and checkbox were already filled.
                                clsGenerate oBarCodeGen = new clsGenerate(null);
                                if (oBarCodeGen.GetUserData(intUserSignSelect, ref strChars, ref strUserName, ref strNumberView,ref strRecordActive))
                                {
                                    // The barcode string is built from the last two characters of
                                    // the current year, then "1", then the sign padded with one
                                    // zero and cut to two characters, then the number view, then
                                    // "10". For sign 7 the sign part is "07". Signs of 100 or more
                                    // keep only their last two digits, since the cut keeps the
                                    // rightmost characters.
                                    strCodeToGen = cSQL.Right(System.DateTime.Now.Year.ToString(), 2) + "1" + cSQL.Right("0" + intUserSignSelect.ToString(), 2) + strNumberView + "10";
                                    // The old preview and its Tag are cleared first, so a failed
                                    // generation leaves no stale path for printing.
                                    picShowBarCode.Image = null;
                                    picShowBarCode.Tag = null;
                                    picShowBarCode.SizeMode = PictureBoxSizeMode.Normal;
                                    // Bitmaps are written to the BarCodeGen folder under
                                    // gstrAppPatchFileLocal.
                                    strFilePatch = clsPublicVariables.gstrAppPatchFileLocal + "\\BarCodeGen";
                                    // If the built code is not numeric, only a message is shown
                                    // and the preview stays hidden.
                                    if (cSQL.IsNumeric(strCodeToGen))
                                    {
                                        // Only the horizontal code is shown, with its description,
                                        // and neither bitmap is deleted, so the horizontal file
                                        // remains for printing.
                                        GenerateBarCode(strCodeToGen, strFilePatch, true, false, true, false, false, false, picShowBarCode, null);
                                        picShowBarCode.Visible = true;
                                        btnPrintBarCode.Visible = true;
                                    }
                                    else
                                    {
                                        ofrmMain.ShowMessage("Błąd składni kodu do generowania", true, AllMessage.msgInfo);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Brak wybranego użytkownika do edycji", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                        //Realizacja zapisania nowej wartości
                        if (tbtnEditUser.Text == "Zapisz" && blnResulProc == false)
                        {
                            // Second click of edit: the same checks as add, but with mode "U" and
                            // the sign kept from the first click.
                            string strModeOperation = "U";
                            strErr = "";
                            strLogin = txtLogin.Text.Trim();
                            strUserName = txtUserName.Text.Trim();
                            strRecordActive = cSQL.TBoolToString(chkUserActive.Checked);
                            intLatheNumSelect = Convert.ToInt32(dtcLathe.SelectedValue);
                            if (strLogin != "" && strUserName != "")
                            {
                                if (cParamApp.SaveParamUserApp(mintUserSign, strModeOperation, strLogin, strUserName, strRecordActive, intLatheNumSelect, clsPublicVariables.gintUserSign, ref strErr))
                                {
                                    lstUser.Height = 265;
                                    tbtnEditUser.Text = "Edytuj";
                                    tbtnEditUser.Image = imgList.Images[2];
                                    blnResulProc = true;
                                    tbtnNewUser.Enabled = true;
                                    tbtnDelUser.Enabled = true;
                                    //Tylko w celu przesuniecia focusa na toolbar
                                    toolUser.Select();
                                    // The kept sign is cleared after a successful update.
                                    mintUserSign = -1;
                                    FillGridUserApplication();
                                    frmUserAdd.Visible = false;
                                    MessageBox.Show(this, "Zmiany na użytkowniku zostały zapisane", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                }
                                else
                                {
                                    MessageBox.Show(this, strErr, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Brak parametrów koniecznych do zapisania zmian na użytkowniku", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                        break;
                    }
                //Anuluj operacji
                case "tbtnCancelUser":
                    {
                        // Cancel resets both captions, icons and buttons and hides the group and
                        // the preview. It leaves mintUserSign and the text fields as they are; the
                        // next add or edit sets them again.
                        lstUser.Height = 265;
                        tbtnNewUser.Enabled = true;
                        tbtnDelUser.Enabled = true;
                        tbtnEditUser.Enabled = true;
                        tbtnEditUser.Image = imgList.Images[2];
                        tbtnEditUser.Text = "Edytuj";
                        tbtnNewUser.Text = "Dodaj";
                        tbtnNewUser.Image = imgList.Images[1];
                        frmUserAdd.Visible = false;
                        picShowBarCode.Visible = false;
                        btnPrintBarCode.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// 3.13 Metoda generuje bitmapę w/g podanego ciągu znaków, zapisuje i odrazu wgrywa ja do tego samego PictureBox-a
        /// </summary>
        /// <param name="strBarCode">Ciąg znaków dla kodu słupkowego</param>
        /// <param name="strFilePatchSave">Lokalizacja plików</param>
        /// <param name="blbShowHor">Wyświetlenie po generacji rozkłądu poziomego</param>
        /// <param name="blbShowWer">Wyświetlenie po generacji rozkłądu pionowego</param>
        /// <param name="blnDescOnBarCode">Pokaż opis na dole kodu paskowego</param>
        /// <param name="blnFontBoold">Użyj pogrubionej wersji opsiu</param>
        /// <param name="blnDeleteBitmapHor">Czy usunąć tymczasowo utworzony plik BMP dla poziomej reprezentacji kodu EAN</param>
        /// <param name="blnDeleteBitmapWer">Czy usunąć tymczasowo utworzony plik BMP dla pionowej reprezentacji kodu EAN</param>
        /// <param name="oPicShowBarCodeHor">PictureBox na formatce dla poziomego kodu paskowego</param>
        /// <param name="oPicShowBarCodeWer">PictureBox na formatce dla pionowego kodu paskowego</param>
        private void GenerateBarCode(string strBarCode, string strFilePatchSave, bool blbShowHor, bool blbShowWer, bool blnDescOnBarCode, bool blnFontBoold, bool blnDeleteBitmapHor, bool blnDeleteBitmapWer, PictureBox oPicShowBarCodeHor, PictureBox oPicShowBarCodeWer)
        {
            // Draws with the hidden control PicBoxBarCode, saves its content as bitmap files, and
            // loads the horizontal file into the PictureBox that was passed in.
            clsFile oFile = new clsFile();
            // The control's position and outer size are set again on every call.
            PicBoxBarCode.Left = 10;
            PicBoxBarCode.Top = 100;
            double dblWspSizeHeight = 32;
            int intWspSizeWidth = 17;
            double dblHeight = 20;
            int intBarCodeLineWidth = 1;

            short intFontSize = 6;
            //POLE KOJECKTU - DLA TESTU WSKZNE JEST NAJLEPIEJ ODRAZU USTAWIĆ W PicBoxBarCode
            PicBoxBarCode.Height = 125;
            PicBoxBarCode.Width = 75;
            //WYMIAR STRONY POWINIEN BYC O 40 - 50 DUZY OD KODU;
            PicBoxBarCode.PicBoxHeight(3815);
            PicBoxBarCode.PicBoxWidth(3775);
            PicBoxBarCode.PicBoxAutoRedraw(true);
            PicBoxBarCode.PicBoxScaleMode(3);
            PicBoxBarCode.PicBoxHorizontalVisable(true);
            PicBoxBarCode.PicBoxVerticalVisable(true);
            PicBoxBarCode.PicBoxBackColor(16777215);
            string strFilePath = "";
            string strFilePath2 = "";
            bool blnOrntHorizontal = false;
            //Wygenerowanie kodu horyzontalnego
            blnOrntHorizontal = true;
            // Draws the code at offset 10,5 with blnOrntHorizontal set to true just before.
            // blnFontBoold goes by ref, so the control may change the caller's copy of it.
            if (PicBoxBarCode.PicBoxMakeBarCodeEan128CWertical(PicBoxBarCode, strBarCode, 10, 5, dblHeight, intBarCodeLineWidth, intFontSize,ref blnFontBoold, dblWspSizeHeight, intWspSizeWidth, blnOrntHorizontal, blnDescOnBarCode))
            {
                // File names are the code plus "H" or "W": code "123" in folder F gives F\123H.bmp
                // and F\123W.bmp. Generating the same code again reuses those names.
                strFilePath = strFilePatchSave + "\\" + strBarCode + "H.bmp";
                // The save calls take the control as an object by ref, so it is put in a local
                // first.
                object oPicBoxHor = PicBoxBarCode;
                if (PicBoxBarCode.PicBoxSaveBitmapHorizontal(ref oPicBoxHor, strFilePath))
                {
                    // The file is deleted right after saving only when asked; the edit path passes
                    // false.
                    if (blnDeleteBitmapHor)
                    {
                        if (PicBoxBarCode.PicBoxDeleteBitmap(strFilePath))
                        {
                        }
                    }
                }
            }
            //Wygenerowanie kodu wertykalnego
            strFilePath2 = strFilePatchSave + "\\" + strBarCode + "W.bmp";
            // The vertical save runs whether or not the drawing call succeeded.
            object oPicBoxWer = PicBoxBarCode;
            if (PicBoxBarCode.PicBoxSaveBitmapWertical(ref oPicBoxWer, strFilePath2))
            {
                if (blnDeleteBitmapWer)
                {
                    if (PicBoxBarCode.PicBoxDeleteBitmap(strFilePath2))
                    {
 
                    }
                }
            }
            //Wczytanie poziomego kodu paskowego        
            if (blbShowHor)
            {
                // strFilePath stays "" when drawing failed, and the existence check then keeps
                // Load from being called with a missing file.
                if (oFile.FileExistWithPatch(strFilePath))
                {
                    oPicShowBarCodeHor.Load(strFilePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    // Tag keeps the path with backslashes; PrintBarCodePage converts the
                    // separators again when it prints.
                    oPicShowBarCodeHor.Tag = strFilePath;
                }
            }
        }

        #endregion 3. Delegery i zdarzenia

        #region 4. Metody i funkcje

        /// <summary>
        /// 4.1 Załadowanie parametrów dodatkowych aplikacji
        /// </summary>
        private void LoadParam()
        {
            // Every helper field except cFormFun and mSerialPort is created here, so every handler
            // that uses them depends on this method having run.
            cParamApp = new clsParamApp();
            cPlayWave = new clsPalyWave();
            cSQL = new clsPublicSQL();
            cErr = new clsError();
            //Parametry aplikacji
            cmbLogoutTimeNotUseDef.Items.Add("0,5");
            for (int i = 1; i <= 30; i++)
            {
                cmbLogoutTimeNotUseDef.Items.Add(i.ToString());
            }
            // The scanner wait choices run from 10 to 250 in steps of 1.
            for (int i = 10; i <= 250; i++)
            {
                cmbTimeWaitNextCharScanMilSec.Items.Add(i.ToString());
            }
            //Combo z plikami dzwiekowymi
            clsFile oFile = new clsFile();
            // Sound files are read from the Sound folder under gstrAppPatch with the wav filter,
            // and the first string of each returned entry is used as the name.
            string strAllDirectory = clsPublicVariables.gstrAppPatch + System.IO.Path.DirectorySeparatorChar + "Sound";
            List<string[]> lstFile = new List<string[]>();
            List<string> lstFileOnly = new List<string>();
            if (oFile.GetFileNameListFilter(strAllDirectory, "wav", ref lstFile))
            {
                for (int i = 0; i < lstFile.Count; i++)
                {
                    lstFileOnly.Add(lstFile[i][0]);
                }
            }
            //Wypełnienie listy rozwijalnej
            cmbSound_1.Items.Add("brak");
            cmbSound_2.Items.Add("brak");
            cmbSound_3.Items.Add("brak");
            if (lstFileOnly.Count > 0)
            {
                for (int i = 0; i < lstFileOnly.Count; i++)
                {
                    // Files whose names start with "x" are left out of all three combos.
                    if (cSQL.Left(lstFileOnly[i], 1) != "x")
                    {
                        cmbSound_1.Items.Add(lstFileOnly[i]);
                        cmbSound_2.Items.Add(lstFileOnly[i]);
                        cmbSound_3.Items.Add(lstFileOnly[i]);
                    }
                }
            }
            // "brak" is selected first, so if reading the stored sounds fails each combo stays on
            // no sound.
            cmbSound_1.Text = "brak";
            cmbSound_2.Text = "brak";
            cmbSound_3.Text = "brak";
            //Wczytanie przypisania efektu dzwiekowego do alarmu
            string strParam1 = "";
            string strParam2 = "";
            string strParam3 = "";
            clsMain cMain = new clsMain();
            // The three stored names replace the defaults only when GetParamSound reports success.
            if (cMain.GetParamSound(ref strParam1, ref strParam2, ref strParam3))
            {
                cmbSound_1.Text = strParam1;
                cmbSound_2.Text = strParam2;
                cmbSound_3.Text = strParam3;
            }
            //Parametry RS232
            cmbLathe.Items.Add("Wybór");
            for (int i = 1; i <= 5; i++)
            {
                cmbLathe.Items.Add("Nr:" + i.ToString());
            }
            cmbLathe.Text = "Wybór";
            // Ports COM1 to COM255 are fixed items and are not read from the machine.
            cmbCom.Items.Add("Wybór");
            for (int i = 1; i <= 255; i++)
            {
                cmbCom.Items.Add("COM" + i.ToString());
            }
            cmbCom.Text = "Wybór";
            //Enumeracje
            cmbParity.Items.Add("Even");
            cmbParity.Items.Add("Mark");
            cmbParity.Items.Add("None");
            cmbParity.Items.Add("Odd");
            cmbParity.Items.Add("Space");
            cmbParity.Text = "None";

            cmbBitStop.Items.Add("One");
            cmbBitStop.Items.Add("OnePointFive");
            cmbBitStop.Items.Add("Two");
            cmbBitStop.Text = "One";

            // Data-bit items 4 to 8, with 8 preselected; the handlers convert the chosen item to
            // int.
            cmbDataBist.Items.Add("4");
            cmbDataBist.Items.Add("5");
            cmbDataBist.Items.Add("6");
            cmbDataBist.Items.Add("7");
            cmbDataBist.Items.Add("8");
            cmbDataBist.Text = "8";

            cmbHandshake.Items.Add("None");
            cmbHandshake.Items.Add("RequestToSend");
            cmbHandshake.Items.Add("RequestToSendXOnXOff");
            cmbHandshake.Items.Add("XOnXOff");
            cmbHandshake.Text = "None";
            //Parametry zakłądki użytkownicy
            lstUser.Height = 265;
            FillGridUserApplication();
            frmUserAdd.Visible = false;
            txtLogin.Text = "";
            txtUserName.Text = "";
            chkUserActive.Checked = false;
            //Reset piktrue box z tekstem kodu paskowego
            PicBoxBarCode.Visible = false;
            //Wypełnienie pola combo dostępne parztnerami do wprowadzenia
            string strSQL = "exec jop_cnc_cmb " + cSQL.TString(this.Name) + "," + cSQL.TString(dtcLathe.Name);
            // dtcLathe is filled here once, and again each time add or edit opens the input group.
            cFormFun.FillCombBoxFromSQL(dtcLathe, strSQL, -1);
        }
        
        /// <summary>
        /// 4.2 Pobranie parametrów aplikacji dla użytkownika
        /// </summary>
        private void LoadParamData()
        {
            // All four settings are read with -1 as the first argument, the same value the global
            // save uses, and each with a default given in the call.
            string strSettingValue = "";
            //Wczytanie wartości logowania wymuszonego czytnikiem
            strSettingValue = cParamApp.GetParamUser(-1, "LogScan", "N");
            if (strSettingValue == "Y")
            {
                chkLogScan.Checked = true;
            }
            //Wczytanie wartości wylogowania pracownika gdy czas bezczybności wynosi intLogoutTimeNotUse
            strSettingValue = cParamApp.GetParamUser(-1, "LogoutTimeNotUse", "-1");
            if (cSQL.IsNumeric(strSettingValue))
            {
                if (Convert.ToInt32(strSettingValue) >= 0)
                {
                    //Jeżeli wylogownaie dziala 
                    chkLogoutTimeNotUseDef.Checked = true;
                    if (strSettingValue == "0")
                    {
                        strSettingValue = "0,5";
                    }
                    cmbLogoutTimeNotUseDef.Text = strSettingValue;
                }
                else
                {
                    chkLogoutTimeNotUseDef.Checked = false;
                    cmbLogoutTimeNotUseDef.Text = "";
                }
            }
            //Wczytanie wartości czy usuwać bitmapy generatora z dysku przy starcie aplikacji
            strSettingValue = cParamApp.GetParamUser(-1, "DelBitmapGen", "N");
            // As with the reader login, only "Y" checks the box.
            if (strSettingValue == "Y")
            {
                chkDelBitmapGen.Checked = true;
            }
            //Wczytanie wartości czasu oczekiwania na kolejny znak skanowania
            strSettingValue = cParamApp.GetParamUser(-1, "TimeWaitNextCharScanMilSec", "-1");
            if (cSQL.IsNumeric(strSettingValue))
            {
                if (Convert.ToInt32(strSettingValue) >= 0)
                {
                    chkTimeWaitNextCharScanMilSec.Checked = true;
                    cmbTimeWaitNextCharScanMilSec.Text = strSettingValue;
                }
                else
                {
                    chkTimeWaitNextCharScanMilSec.Checked = false;
                    cmbTimeWaitNextCharScanMilSec.Text = "";
                }
            }
        }

        /// <summary>
        /// 4.1 Załadowanie parametrów połączenia rs232 i obrabiarki
        /// </summary>
        private void LoadParamDataRs232()
        {
            string strCom1 = "";
            string strParity = "";
            string strBitStop = "";
            string strHandshake = "";
            int intBaudRate = 0;
            int intDataBist = -1;
            int intLatheNum = -1;
            string strDtrEnable = "N";
            string strRtsEnable = "N";
            // Reads the port settings stored for the signed-in user. If the read fails, the
            // defaults from LoadParam stay.
            if (cParamApp.GetParamRs232(clsPublicVariables.gintUserSign, ref intLatheNum, ref strCom1, ref intBaudRate, ref strParity, ref strBitStop, ref intDataBist, ref strDtrEnable, ref strRtsEnable, ref strHandshake))
            {
                // The lathe number is turned back into the "Nr:n" item text, so a number outside 1
                // to 5, such as -1, matches no item.
                cmbLathe.Text = "Nr:" + intLatheNum.ToString();
                cmbCom.Text = strCom1;
                // -1 stands for a missing baud rate and is shown as 9600.
                if (intBaudRate == -1)
                {
                    intBaudRate = 9600;
                }
                txtBaudRate.Text = intBaudRate.ToString();
                cmbParity.Text = strParity;
                cmbBitStop.Text = strBitStop ;
                cmbHandshake.Text = strHandshake;
                cmbDataBist.Text = intDataBist.ToString();
                chkDtrEnable.Checked = cSQL.TBool(strDtrEnable);
                chkRtsEnable.Checked = cSQL.TBool(strRtsEnable);
            }  
        }

        /// <summary>
        /// 4.4 Wypełnienie listy użytkowników aplikacji
        /// </summary>
        private void FillGridUserApplication()
        {
            // Refills lstUser from jop_cnc_grd_user in full-row mode. The delete and edit cases
            // read its columns by position from the end.
            string strSQL = "exec jop_cnc_grd_user ";
            bool blnFullRow = true;
            cFormFun.FillListView(lstUser, strSQL, blnFullRow, 27);
        }
        #endregion 4. Metody i funkcje

        #region 5. Zakłądki i jej zdarzenia

        /// <summary>
        /// 5.1.2 Odtworzenie sygnału testowego - alarm poprawności skanu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSound_1_Click_1(object sender, EventArgs e)
        {
            // NZ turns an empty or null text into "brak", so both no selection and "brak" show the
            // message instead of playing.
            if (cSQL.NZ(cmbSound_1.Text, "brak") != "brak")
            {
                string filename = cmbSound_1.Text;
                // The path is gstrAppPatch\Sound\ plus the chosen file name, the folder LoadParam
                // listed.
                string strFilePatchSound = clsPublicVariables.gstrAppPatch + "\\Sound\\" + filename;
                cPlayWave.PlayWaveTest(strFilePatchSound);
            }
            else
            {
                MessageBox.Show(this, "Brak przypisanego efektu dzwiękowego", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// 5.1.2 Odtworzenie sygnału testowego - alarm ostrzeżenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSound_2_Click_1(object sender, EventArgs e)
        {
            // Same check and path as the first sound, for the second combo.
            if (cSQL.NZ(cmbSound_2.Text, "brak") != "brak")
            {
                string filename = cmbSound_2.Text;
                string strFilePatchSound = clsPublicVariables.gstrAppPatch + "\\Sound\\" + filename;
                cPlayWave.PlayWaveTest(strFilePatchSound);
            }
            else
            {
                MessageBox.Show(this, "Brak przypisanego efektu dzwiękowego", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// 5.1.3 Odtworzenie sygnału testowego - alarm krytyczny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSound_3_Click_1(object sender, EventArgs e)
        {
            // Same check and path as the first sound, for the third combo.
            if (cSQL.NZ(cmbSound_3.Text, "brak") != "brak")
            {
                string filename = cmbSound_3.Text;
                string strFilePatchSound = clsPublicVariables.gstrAppPatch + "\\Sound\\" + filename;
                cPlayWave.PlayWaveTest(strFilePatchSound);
            }
            else
            {
                MessageBox.Show(this, "Brak przypisanego efektu dzwiękowego", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// 5.1.4 Zapisz konfigurację efektów dzwikowych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveParamSound_Click(object sender, EventArgs e)
        {
            string sound1 = "";
            string sound2 = "";
            string sound3 = "";
            string strErr = "";
            // Empty texts become "brak" before the check below.
            sound1 = cSQL.NZ(cmbSound_1.Text.Trim(), "brak");
            sound2 = cSQL.NZ(cmbSound_2.Text.Trim(), "brak");
            sound3 = cSQL.NZ(cmbSound_3.Text.Trim(), "brak");

            // All three sounds must be chosen; if any is "brak", nothing is saved.
            if (sound1 != "brak" && sound2 != "brak" && sound3 != "brak")
            {
                // The three names are saved with the signed-in user's sign.
                if (cParamApp.SavePlayEfectSong(sound1, sound2, sound3, clsPublicVariables.gintUserSign, ref strErr))
                {
                    MessageBox.Show(this, "Przypisania efektów dzwiękowaych zostały wykonane prawidłowo", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {

                    MessageBox.Show(this, strErr + " : Błąd zapisu ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
            }
            else
            {
                MessageBox.Show(this, "Brak przypisania wszytkich parametrów do efektów dzwiękowych", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// 5.2.5 Zapisz wszystkie pozostałe parametry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveParamCpl_Click(object sender, EventArgs e)
        {
            string strErr = "";
            string strLogScan = "N";
            string strDelBitmapGen = "N";
            bool blnResult = true;
            // These are the values saved when an option is off: -1 for the logout time and 50 for
            // the scanner wait.
            int intLogoutTimeNotUse = -1;
            int intTimeWaitNextCharScanMilSec = 50;
            
            //Pobranie i weryfikacja parametrów
            strLogScan = cSQL.TBoolToString(chkLogScan.Checked);
            // Logout time: "0,5" becomes 0 and a whole number is converted. With the box off, -1
            // is saved, which LoadParamData reads as off.
            if (chkLogoutTimeNotUseDef.Checked)
            {
                if (cSQL.IsNumeric(cmbLogoutTimeNotUseDef.Text))
                {
                    // This test is reached only when IsNumeric accepts "0,5".
                    if (cmbLogoutTimeNotUseDef.Text == "0,5")
                    {
                        intLogoutTimeNotUse = 0;
                    }
                    else
                    {
                        intLogoutTimeNotUse = Convert.ToInt32(cmbLogoutTimeNotUseDef.Text);
                    }
                }
            }
            //Sprawdzenie czy wykonano drukowanie bitmapy - zaznaczenie pola nie usuwa bitmapy z dysku - powoduje podczas startu sprawdzenie czy została wydrukowana (czyli czy istnieje)
            if (chkDelBitmapGen.Checked)
            {
                // The flag stays "N" unless the box is checked.
                strDelBitmapGen = cSQL.TBoolToString(chkDelBitmapGen.Checked);
            }
            //Czas zwłoki oczekiwania na kolejny znak ze skanera
            if (chkTimeWaitNextCharScanMilSec.Checked)
            {
                // A checked box with a numeric choice saves that number; otherwise 50 is saved. On
                // the next load, LoadParamData shows any saved value of 0 or more with the box
                // checked.
                if (cSQL.IsNumeric(cmbTimeWaitNextCharScanMilSec.Text))
                {
                    intTimeWaitNextCharScanMilSec = Convert.ToInt32(cmbTimeWaitNextCharScanMilSec.Text);
                }
            }
            //Zapis parametrów
            if (!cParamApp.SaveParamUser(-1, "LogScan", strLogScan, ref strErr))
            {
                // All four saves run even after an earlier one failed. blnResult records any
                // failure, and strErr keeps whatever the failing calls put in it.
                blnResult = false;
            }
            if (!cParamApp.SaveParamUser(-1, "LogoutTimeNotUse", intLogoutTimeNotUse.ToString(), ref strErr))
            {
                blnResult = false;
            }
            if (!cParamApp.SaveParamUser(-1, "DelBitmapGen", strDelBitmapGen, ref strErr))
            {
                blnResult = false;
            }
            if (!cParamApp.SaveParamUser(-1, "TimeWaitNextCharScanMilSec", intTimeWaitNextCharScanMilSec.ToString(), ref strErr))
            {
                blnResult = false;
            }
            //Używając ponownie setstartparam spowuje odświeżenie części globalnych aplikacji jak i również ponowni odczytanie 
            if (blnResult)
            {
                MessageBox.Show(this, "Parametry zostały zappisane poprawnie", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // SetStartParamApp on the main form is called only when all four saves succeeded.
                ofrmMain.SetStartParamApp();
            }
            else
            {
                MessageBox.Show(this, strErr + " : Błąd zapisu parametrów ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Plays the first chosen sound with the same check as btnSound_1_Click_1.
        /// </summary>
        private void btnSound_1_Click(object sender, EventArgs e)
        {
            if (cSQL.NZ(cmbSound_1.Text, "brak") != "brak")
            {
                string filename = cmbSound_1.Text;
                string strFilePatchSound = clsPublicVariables.gstrAppPatch + "\\Sound\\" + filename;
                cPlayWave.PlayWaveTest(strFilePatchSound);
            }
            else
            {
                MessageBox.Show(this, "Brak przypisanego efektu dzwiękowego", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Plays the second chosen sound with the same check as btnSound_2_Click_1.
        /// </summary>
        private void btnSound_2_Click(object sender, EventArgs e)
        {
            if (cSQL.NZ(cmbSound_2.Text, "brak") != "brak")
            {
                string filename = cmbSound_2.Text;
                string strFilePatchSound = clsPublicVariables.gstrAppPatch + "\\Sound\\" + filename;
                cPlayWave.PlayWaveTest(strFilePatchSound);
            }
            else
            {
                MessageBox.Show(this, "Brak przypisanego efektu dzwiękowego", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Plays the third chosen sound with the same check as btnSound_3_Click_1.
        /// </summary>
        private void btnSound_3_Click(object sender, EventArgs e)
        {
            if (cSQL.NZ(cmbSound_3.Text, "brak") != "brak")
            {
                string filename = cmbSound_3.Text;
                string strFilePatchSound = clsPublicVariables.gstrAppPatch + "\\Sound\\" + filename;
                cPlayWave.PlayWaveTest(strFilePatchSound);
            }
            else
            {
                MessageBox.Show(this, "Brak przypisanego efektu dzwiękowego", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// 5.2.4 Zapsianie konfiguracji portu rs232 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveParamPort_Click(object sender, EventArgs e)
        {
            // The controls are read and converted exactly as in btnTestConnRS232_Click.
            string strErr = "";
            string strCom1 = "";
            string strParity = "";
            string strBitStop = "";
            string strHandshake = "";
            int intBaudRate = 0;
            int intDataBist = -1;
            int intLatheNum = -1;
            string strDtrEnable = "N";
            string strRtsEnable = "N";
            //Pobranie parametrów i weryfikacja podstawowa
            string strLatheNum = cmbLathe.SelectedItem.ToString();
            // "Wybór" gives -1 and "Nr:2" gives 2.
            string[] pLatheNum = strLatheNum.Split(':');
            if (pLatheNum.Length == 2)
            {
                intLatheNum = Convert.ToInt32(pLatheNum[1]);
            }
            // "Wybór" is stored as the port name when no port was picked.
            strCom1 = cmbCom.SelectedItem.ToString();
            if (cSQL.IsNumeric(txtBaudRate.Text))
            {
                intBaudRate = Convert.ToInt32(txtBaudRate.Text);
            }
            strParity = cmbParity.SelectedItem.ToString();
            strBitStop = cmbBitStop.SelectedItem.ToString();
            strHandshake = cmbHandshake.SelectedItem.ToString();
            intDataBist = Convert.ToInt32(cmbDataBist.SelectedItem.ToString());
            strDtrEnable = cSQL.TBoolToString(chkDtrEnable.Checked);
            strRtsEnable = cSQL.TBoolToString(chkRtsEnable.Checked);
 
            // Saved under the signed-in user's sign, the same key LoadParamDataRs232 reads with.
            if (cParamApp.SaveParamPortRS232(intLatheNum, strCom1, intBaudRate, strParity, strBitStop, intDataBist, strDtrEnable, strRtsEnable, strHandshake, clsPublicVariables.gintUserSign, ref strErr))
            {
                //Aktualizacja zmiennej globalnej numeru obrabairki
                if (intLatheNum != clsPublicVariables.gintLatheNum)
                {
                    // Only a changed lathe number updates the global value and the main form.
                    clsPublicVariables.gintLatheNum = intLatheNum;
                    ofrmMain.SetLatheNum(intLatheNum);
                }
                //Przy aktywnym połączeniu z portem RS232 konieczny jest restart aplikacji
                if (clsPublicVariables.gblnCoonnectRs232)
                {
                    // An open port is not reconfigured here, so when the global flag says one is
                    // connected, the message asks for a restart.
                    MessageBox.Show(this, "Zapis parametrów portu RS232 został wykonany prawidłowo \n Aktywne połączenie z portem RS232 konieczny jest restart aplikacji", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show(this, "Zapis parametrów portu RS232 został wykonany prawidłowo", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            else
            {
                MessageBox.Show(this, strErr + " : Błąd zapisu ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading); 
            }
        }
      
        #endregion 5. Zakłądki i jej zdarzenia

    }
}
