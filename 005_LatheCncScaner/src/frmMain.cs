/*
 * The main window starts the program and opens its child windows. On load it creates the helper
 * objects and sets global values, counts program starts and reads an expiry date from the
 * registry. It then checks the licence and the client install flag, connects to the database and
 * the lathe's serial port, and loads the sound, start-up and barcode settings. The result decides
 * which menu items are enabled. Menu clicks open each child window as a single MDI instance. The
 * child windows are tracked by name in cFormParam. A timer clears status-bar messages after a
 * given number of seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LatheCncScaner.Properties;
namespace LatheCncScaner
{
    public class frmMain : Form
    {
        private const string FORM_NAME = "frmMain";
        #region Object Form
        /// <summary>
        /// Records which MDI child windows are open, keyed by form name. Each Open and Close method
        /// below uses it to find or register the single instance of a window.
        /// </summary>
        clsFormParam cFormParam;
        clsFile cFile;
        clsPulicParam cPublicParam;
        clsPublicSQL cSQL;
        clsError cErr;
        clsMain cMain;
        clsPalyWave cPlayWave;
        clsCrypt cCrypt;
        #endregion Object Form

        #region Global Param
        /// <summary>
        /// True only after ConnectToDataBase succeeds in frmMain_Load. BlockMenuToUse and the
        /// menu-enabling branch read it later.
        /// </summary>
        private bool mblnStatusConDB;
        /// <summary>
        /// True only when a lathe is assigned (id above 0) and OpenSerialPort succeeds. Load and
        /// BlockMenuToUse check it together with mblnStatusConDB.
        /// </summary>
        private bool mblnStatusConRs232;
        /// <summary>
        /// Set true when TestLicenceOnApplication passes, then forced back to false when the INS
        /// registry value is not exactly "True". While it is false, Load skips every connection
        /// step.
        /// </summary>
        private bool mblnTestLicency;
        #endregion Global Param

        #region ErrorMessage Dispaly

        /// <summary>
        /// Number of one-second timer ticks a status message stays visible, as set by the last
        /// ShowMessage call.
        /// </summary>
        private int mintTimerErrDescTimeShow;
        /// <summary>
        /// Ticks counted since the last ShowMessage. The message is cleared once this exceeds
        /// mintTimerErrDescTimeShow.
        /// </summary>
        private int mintTimerErrDesc;
        #endregion ErrorMessage Dispaly

        #region Constructor
        public frmMain()
        {
            InitializeComponent();
        }
        #endregion Constructor
        #region Public Methods
        /// <summary>
        /// Writes the fixed global settings that later start-up steps read. These are the debug
        /// flag, version, demo flag, demo length, a display-resolution entry and serial-port error
        /// logging. frmMain_Load must call it before CountUseApplication and before the registry
        /// key is built, because both use values set here.
        /// </summary>
        private void SetStartParamAppInfo()
        {
            //Ustanawianie nazwy firmy otrzymującej dany program - w oknie info
            //w  tytule programu i w opisie programu
            //w nagłowkach formularzy i raportów
            //w appfile.ini
            //W mysql jako uzytkownik bazy danych
            //dostepe do bazy
            //- pojedyncze
            //- wiele          
            clsPublicVariables.gblnDebug = false;
            //data zakonczenia uzytkowania oprogramowania
            clsPublicVariables.gstrEndDataUseProgramerVersion = "2014-12-26";
            //Wartości w info form
            clsPublicVariables.gblnInfoFormCryptActive = false;
            // Company name shown in the info window and headers, as described above.
            clsPublicVariables.gstrCompanyName = "Ralnomex";
            // The version string also builds the registry key for the end date. Dots are removed,
            // so "1" gives key "DNE1".
            clsPublicVariables.gstrVersion = "1";
            clsPublicVariables.gstrDateCompilation = "2014-09-26";
            //Status aktywacji klucza
            clsPublicVariables.gblnDemoVersion = true;
            //ilość dni demo
            clsPublicVariables.gintDayDemoWersion = 30;
            //czarna lista rozdzielczości
            clsPublicVariables.glstDesplayResolution.Add("1024x768");
            //saving log file  port com
            clsPublicVariables.gblnSaveErrLogSerialPort = true;
        }

        #endregion Public Methods

        #region Event Methods
        /// <summary>
        /// Runs once when the window loads. The order matters: SetStartParamAppInfo sets the
        /// globals, CountUseApplication uses the demo day count, the path setters run before the
        /// INI file is looked up, and the licence result decides whether any connection is tried.
        /// Each failure path ends in BlockMenuToUse, sometimes with mnuParam turned back on so the
        /// user can fix settings.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            cFile = new clsFile();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
            cPublicParam = new clsPulicParam();
            cFormParam = new clsFormParam();
            cPlayWave = new clsPalyWave();
            cCrypt = new clsCrypt();
            clsPublicVariables PaulicVar = new clsPublicVariables();
            clsAppIni cAppRejestr = new clsAppIni();
            cMain = new clsMain();
            
            // Must come first, because CountUseApplication and the registry key below read
            // gintDayDemoWersion and gstrVersion.
            SetStartParamAppInfo();
            CountUseApplication();

            #region Date End To Use App
            string strTemp = "";
            // An empty result means no end date is stored, and the global end date is left as it
            // is.
            string strTempPassword = cAppRejestr.GetRejestrValue("DNE" + clsPublicVariables.gstrVersion.Replace(".", ""));
            if (strTempPassword != "")
            {
                // The stored value goes through EcryptString, and the result is used only when
                // IsDate accepts it.
                strTempPassword = cCrypt.EcryptString(strTempPassword, ref strTemp);
                //Test przekazanej wartości na date
                if (cSQL.IsDate(strTempPassword))
                {
                    clsPublicVariables.gstrAppDateEndToUseClient = cSQL.SimpleData(Convert.ToDateTime(strTempPassword)).ToString();
                }
            }
            #endregion
            // Base window title. The licence message is appended to it on the branches below.
            string strProductName = "Zarządzanie Programiami Obrabiarki CNC - Wersja: Czytnik Kodów Kreskowych";
            //Zmienne do testowania licencji uzytkownika
            string strWWW = "";
            string strINS = "";
            string strLicMsg = "";
            string strTemp2 = "";
            toolStripLabelWersionData.Text = clsPublicVariables.gstrVersion;
            PaulicVar.SetParamPatchAplication(Application.StartupPath);
            PaulicVar.SetParamPatchAplicationFileLocal(cAppRejestr.GetRejestrValue("AppFilePathLocal"));
            PaulicVar.SetParamPatchFileCoonect(cAppRejestr.GetRejestrValue("ConnectionPath"));
            // Name of the INI file that holds the database connection settings. It is looked up in
            // the connection folder further down.
            cPublicParam.FileParamName = "LatheCncScaner.ini";
            // pobranie i ustawienie wartości globalnych aplikacji


            strWWW = cCrypt.EcryptString(cAppRejestr.GetRejestrValue("WWR"), ref strTemp2);
            // Only strINS is compared later: it must equal "True" or licensing is turned off.
            // strTemp2 only receives the extra output of EcryptString.
            strINS = cCrypt.EcryptString(cAppRejestr.GetRejestrValue("INS"), ref strTemp2);
            // If the registry gave no connection folder, the startup folder is used. The
            // local-file folder below falls back the same way.
            if (clsPublicVariables.gstrAppFileConnect == "")
            {
                PaulicVar.SetParamPatchFileCoonect(Application.StartupPath);
            }
            if (clsPublicVariables.gstrAppPatchFileLocal == "")
            {
                PaulicVar.SetParamPatchAplicationFileLocal(Application.StartupPath);
            }

            Boolean blnDebug = clsPublicVariables.gblnDebug;
            // strLicMsg comes back filled by the licence check and is shown in the title. When
            // both debug and demo flags are set, the demo block runs second, so its " : "
            // separator wins.
            if (cMain.TestLicenceOnApplication(blnDebug, Application.ProductName, ref strLicMsg))
            {
                mblnTestLicency = true;
                if (blnDebug)
                {
                    if (strLicMsg != "")
                    {
                        Text = strProductName + "  " + strLicMsg;
                    }
                    else
                    {
                        Text = strProductName;
                    }
                }
                if (clsPublicVariables.gblnDemoVersion)
                {
                    if (strLicMsg != "")
                    {
                        Text = strProductName + " : " + strLicMsg;
                    }
                    else
                    {
                        Text = strProductName;
                    }
                }
            }
            // Runs whether or not the licence test passed. A missing or different INS value
            // disables everything and replaces the title message.
            if (strINS != "True")
            {
                mblnTestLicency = false;
                strLicMsg = "Brak instalacji klienta - uruchom InstalKlient.exe";
            }

            if (mblnTestLicency)
            {
                //Rejestracja dostepu do bazy i rs232  
                if (cFile.FileExist(clsPublicVariables.gstrAppFileConnect, cPublicParam.FileParamName))
                {
                    cPublicParam.GetParamFromFile(clsPublicVariables.gstrAppFileConnect, cPublicParam.FileParamName);
                    //Połaczenie z bazą danych
                    clsConnect cDataBase = new clsConnect();
                    //tworzenie obiektu  
                    clsSerialPort cSerialPort = new clsSerialPort();
                    ShowMessage("Łączenie z bazą danych", false, 2);
                    // Server, database, user and password all come from the INI values read just
                    // above.
                    if (cDataBase.ConnectToDataBase(cPublicParam.ServerName, cPublicParam.DataBaseName, cPublicParam.UserName, cPublicParam.Password))
                    {
                        toolStripLabelDBData.Text = cPublicParam.DataBaseName;
                        mblnStatusConDB = true;
                        PaulicVar.SetStatusConnectDB(true);
                        string strParamSerial = "";
                        string strParitySpace = "";
                        string strParityKontrol = "";
                        string strHandshake = "";
                        string strTypeRead = "";
                        string strCharCondition = "";
                        string strMassage = "";
                        // The -1 values mark "not set". GetParamRs232 fills them for the
                        // workstation named by gintUserSign.
                        int intBaudeRate = -1;
                        int intDataBits = -1;
                        int intIdLath = -1;
                        clsParamApp cParamApp = new clsParamApp();
                        // If this lookup returns false, no message is shown and the port flag
                        // stays false.
                        if (cParamApp.GetParamRs232(clsPublicVariables.gintUserSign, ref intIdLath, ref strParamSerial, ref intBaudeRate, ref strParitySpace, ref strParityKontrol, ref intDataBits,
                                ref strTypeRead, ref strHandshake, ref strCharCondition))
                        {
                            // A lathe id of 0 or below means no lathe is assigned to this
                            // workstation, so the port is not opened.
                            if (intIdLath > 0)
                            {
                                //tworzenie polączenia na porcie szeregowym
                                //PortName,BaudeRate,Parity,Parity,DataBits
                                if (cSerialPort.OpenSerialPort(strParamSerial, intBaudeRate, strParitySpace, strParityKontrol, intDataBits, strTypeRead, strHandshake, strCharCondition, ref strMassage))
                                {
                                    // The global lathe number is set only after the port opens, so
                                    // other code sees a lathe only when it can be reached.
                                    clsPublicVariables.gintLatheNum = intIdLath;
                                    toolStripLabelLatheNum.Text = intIdLath.ToString();
                                    mblnStatusConRs232 = true;
                                    PaulicVar.SetStatusConnectRs232(true);
                                }
                                else
                                {
                                    ShowMessage("Brak połączenia z portem Obrabiarki - Konfiguracja parametrów RS232", true, 3);
                                    mblnStatusConRs232 = false;
                                    PaulicVar.SetStatusConnectRs232(false);
                                    toolStripLabelLatheNum.Text = "";
                                }
                            }
                            else
                            {
                                ShowMessage("Brak przypisanej Obrabiarki dla stanowiska pracy - Konfiguracja parametrów RS232", true, 3);
                                mblnStatusConRs232 = false;
                                PaulicVar.SetStatusConnectRs232(false);
                                toolStripLabelLatheNum.Text = "";
                            }
                        }
                    }
                    else
                    {
                        ShowMessage("Brak połączenia z bazą danych - Konfiguracja parametrów połączenia", true, 3);
                        mblnStatusConDB = false;
                        toolStripLabelDBData.Text = "";
                        PaulicVar.SetStatusConnectDB(false);
                    }
                }
                // The menus are enabled when both the database and the port are connected, or
                // whenever the demo flag is true, even with neither.
                if (((mblnStatusConDB && mblnStatusConRs232)) || (clsPublicVariables.gblnDemoVersion == true))
                {
                    // Starts in the logged-out state, where only login is enabled, until the login
                    // window sets real rights.
                    UserRight(-1);
                    if (mblnStatusConDB)
                    {
                        //testowanie istnienia wyłaczonych efektów dzwiękowych
                        if (!TestExistsSoundFile())
                        {
                            // Each failed start-up step turns every menu off, including login. Of
                            // the three steps, only the sound check can return false in this code.
                            BlockMenuToUse();
                        }
                        if (!SetStartParamApp())
                        {
                            BlockMenuToUse();
                        }
                        if (!SetServiceBarCodeList())
                        {
                            BlockMenuToUse();
                        }
                        // With a database but no serial port, Parameters is re-enabled so the
                        // RS232 settings can be fixed.
                        if (!((mblnStatusConRs232)))
                        {
                            mnuParam.Enabled = true;
                        }
                    }
                    else
                    {
                        mnuParam.Enabled = true;
                    }
                    // Runs after SetStartParamApp, which passes the DelBitmapGen flag on through
                    // SetParamStartApp.
                    DeleteBitmapOld();
                    FormLogUserOpen("Prosze sie zalogować w aplikacji");
                }
                else
                {
                    // Not connected and not demo: everything is locked except Parameters, so
                    // connection settings can still be entered.
                    BlockMenuToUse();
                    mnuParam.Enabled = true;
                }
            }
            else
            {
                // Licence or install check failed: the reason goes into the title and all menus
                // stay off, including Parameters.
                Text = strProductName + " : " + strLicMsg;
                BlockMenuToUse();
            }
        }
        /// <summary>
        /// Loads the service barcode list and stores it in the globals only when
        /// GetServiceListBarCode succeeds. It returns true either way.
        /// </summary>
        private bool SetServiceBarCodeList()
        {
            bool blnResult = true;
            var lstServiceBarCode = new List<string[]>();
            if (cMain.GetServiceListBarCode(ref lstServiceBarCode))
            {
                var paulicVar = new clsPublicVariables();
                paulicVar.SetServiceBarCode(ref lstServiceBarCode);
            }
            return blnResult;
        }
        /// <summary>
        /// When the DelBitmapGen setting is "Y", deletes the files in the BarCodeGen folder under
        /// the local application path. Any other value leaves the folder alone.
        /// </summary>
        private void DeleteBitmapOld()
        {
            if (clsPublicVariables.gstrDelBitmapGen == "Y")
            {
                string strPatch = clsPublicVariables.gstrAppPatchFileLocal + "\\BarCodeGen";
                cFile.DeleteFileAllFolder(strPatch);
            }
        }

        /// <summary>
        /// Disables every main menu item except Exit and Info. The contact message appears only
        /// when both the database and the port are disconnected, so a single failure shows its own
        /// error instead.
        /// </summary>
        private void BlockMenuToUse()
        {
            mnuProgCncWrite.Enabled = false;
            mnuGenerator.Enabled = false;
            mnuParam.Enabled = false;
            mnuLogUser.Enabled = false;
            mnuMainWindow.Enabled = false;
            mnuProgCncRead.Enabled = false;
            mnuProgCncItem.Enabled = false;
            if (!mblnStatusConDB && !mblnStatusConRs232)
            {
                ShowMessage("Kontakt: kontakt@vendor.example      tel: 000000000", true, 5);
            }
        }
        /// <summary>
        /// Sets the menus from a user sign, and the three checks run in order. 1 enables
        /// everything. Any other value turns off Generator and Parameters and enables the rest. -1
        /// then also overrides the second block, leaving only Login and the Exit/Info items.
        /// </summary>
        public void UserRight(int intUserSign)
        {
            if (intUserSign == 1)
            {
                mnuGenerator.Enabled = true;
                mnuParam.Enabled = true;
                mnuLogUser.Enabled = true;
                mnuProgCncWrite.Enabled = true;
                mnuProgCncRead.Enabled = true;
                mnuProgCncItem.Enabled = true;
                mnuMainWindow.Enabled = true;
            }
            if (intUserSign != 1)
            {
                mnuGenerator.Enabled = false;
                mnuParam.Enabled = false;
                mnuLogUser.Enabled = true;
                mnuProgCncWrite.Enabled = true;
                mnuProgCncRead.Enabled = true;
                mnuProgCncItem.Enabled = true;
                mnuMainWindow.Enabled = true;
            }
            if (intUserSign == -1)
            {
                mnuProgCncWrite.Enabled = false;
                mnuProgCncRead.Enabled = false;
                mnuProgCncItem.Enabled = false;
                mnuGenerator.Enabled = false;
                mnuParam.Enabled = false;
                mnuLogUser.Enabled = true;
                mnuMainWindow.Enabled = false;
            }
        }

        /// <summary>
        /// Reads four user parameters and passes them to the globals through SetParamStartApp.
        /// These are LogScan, the idle logout time, DelBitmapGen and the delay between scanned
        /// characters, plus a fixed scan-removal value of 8. It returns true on every path.
        /// </summary>
        public bool SetStartParamApp()
        {
            bool blnResult = true;
            string strMessage = "";
            string strLogScan = "N";
            string strDelFileGen = "N";
            int intTimeLogout = -1;
            int intTimeWaitNextCharScanMilSec = 50;
            //Pobranie parametrów aplikacj
            //uzytkownik
            strMessage = cMain.GetParamUser(-1, "LogScan", "N");
            strLogScan = strMessage;
            //Log timeout - wylogowanie z aplikacji
            strMessage = cMain.GetParamUser(-1, "LogoutTimeNotUse", "-1");
            // Logout time is stored in seconds. A stored "0" becomes 30. "5" becomes 5 × 60 = 300.
            // A value that IsNumeric rejects keeps the default of -1.
            if (cSQL.IsNumeric(strMessage))
            {
                if (strMessage == "0")
                {
                    intTimeLogout = Convert.ToInt32(strMessage);
                    intTimeLogout = 30;
                }
                else
                {
                    intTimeLogout = Convert.ToInt32(strMessage);
                    //Przeliczenie minut na sekundy
                    intTimeLogout = intTimeLogout * 60;
                }
            }
            //DelBitmapGen
            strMessage = cMain.GetParamUser(-1, "DelBitmapGen", "N");
            // Only exactly "Y" turns on deleting generated bitmaps. Anything else, including "y",
            // leaves "N".
            if (strMessage == "Y")
            {
                strDelFileGen = "Y";
            }
            strMessage = cMain.GetParamUser(-1, "TimeWaitNextCharScanMilSec", "50");
            if (cSQL.IsNumeric(strMessage))
            {
                // Milliseconds to wait for the next character from the scanner. A non-numeric
                // setting keeps 50.
                intTimeWaitNextCharScanMilSec = Convert.ToInt32(strMessage);
            }

            int intTimeRemoveScan = 8;
            var PaulicVar = new clsPublicVariables();
            PaulicVar.SetParamStartApp(strLogScan, intTimeLogout, strDelFileGen, intTimeWaitNextCharScanMilSec, intTimeRemoveScan);
            return blnResult;
        }

        /// <summary>
        /// Checks that the beep, buzz and success sound files named in the database all exist under
        /// the application's Sound folder. Only then are the names given to cPlayWave. Returns
        /// false, with no message, if GetParamSound fails. Returns false with a red message if any
        /// one file is missing.
        /// </summary>
        private bool TestExistsSoundFile()
        {
            bool blnResult = false;
            bool blnResult1 = true;
            string strBeep = "";
            string strBuzz = "";
            string strSuccedfully = "";
            string strFilePatch = "";
            if (cMain.GetParamSound(ref strBeep, ref strBuzz, ref strSuccedfully))
            {
                // Each missing file sets blnResult1 to false, but all three files are still
                // checked.
                strFilePatch = clsPublicVariables.gstrAppPatch + "\\Sound\\" + strBeep;
                if (!cFile.FileExistWithPatch(strFilePatch))
                {
                    blnResult1 = false;
                }
                strFilePatch = clsPublicVariables.gstrAppPatch + "\\Sound\\" + strBuzz;
                if (!cFile.FileExistWithPatch(strFilePatch))
                {
                    blnResult1 = false;
                }
                strFilePatch = clsPublicVariables.gstrAppPatch + "\\Sound\\" + strSuccedfully;
                if (!cFile.FileExistWithPatch(strFilePatch))
                {
                    blnResult1 = false;
                }
                if (blnResult1)
                {
                    blnResult = true;
                    //dodanie informacji o plikach dzwieków
                    cPlayWave.SetSoundParam(strBeep, strBuzz, strSuccedfully);
                }
                else
                {
                    blnResult = false;
                    ShowMessage("Pliki efektów dzwiêkowych nie zostały odnalezione fizycznie na dysku", true, 2);
                }
            }
            return blnResult;
        }
        /// <summary>
        /// Shows text in the status bar, red for errors and dark blue otherwise, and restarts the
        /// one-second timer. Resetting the counter gives every new message its full display time.
        /// </summary>
        public void ShowMessage(string strMsg, bool blnErr, int intTimeShow)
        {
            if (blnErr)
            {
                toolStripLabelMessage.Text = strMsg;
                toolStripLabelMessage.ForeColor = Color.Red;
                mintTimerErrDescTimeShow = intTimeShow;
            }
            else
            {
                toolStripLabelMessage.Text = strMsg;
                toolStripLabelMessage.ForeColor = Color.DarkBlue;
                mintTimerErrDescTimeShow = intTimeShow;
            }
            mintTimerErrDesc = 0;
            timerErrDesc.Enabled = true;
        }

        private void mnuParam_Click(object sender, EventArgs e)
        {
            frmParamApp cForm = new frmParamApp();
            cForm.SetObjectMainForm(this);
            cForm.ShowDialog();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Called every 1000 ms. With intTimeShow 3, the counter reaches 4 on the fourth tick, and
        /// the label is cleared about four seconds after the message.
        /// </summary>
        private void timerErrDesc_Tick(object sender, EventArgs e)
        {
            mintTimerErrDesc = mintTimerErrDesc + 1;
            if (mintTimerErrDesc > mintTimerErrDescTimeShow)
            {
                timerErrDesc.Enabled = false;
                mintTimerErrDesc = 0;
                // Clears the text by calling ShowMessage with an empty string and zero time.
                ShowMessage("", false, 0);
            }
        }
        private void mnuGenerator_Click(object sender, EventArgs e)
        {
            FormGeneratorOpen();
        }
        /// <summary>
        /// Opens the generator window as a single instance. When CheckOpenFormNameObject returns
        /// true, a new form is created, registered under its Name, made an MDI child and shown.
        /// Otherwise the registered instance is fetched by name and brought to the front.
        /// </summary>
        private void FormGeneratorOpen()
        {
            frmGenerate cForm = new frmGenerate();
            if (cFormParam.CheckOpenFormNameObject(cForm.Name))
            {
                cForm.SetObjectMainForm(this, mnuMain);
                cFormParam.AddMcolObjectForm(cForm, cForm.Name);
                cForm.MdiParent = this;
                cForm.Show();
            }
            else
            {
                //jezeli otawrta to przerzucamy na pierwszy plan
                cForm = (frmGenerate)cFormParam.GetFormOPenObject("frmGenerate");
                cForm.BringToFront();
            }
        }

        private void mnuLogUser_Click(object sender, EventArgs e)
        {
            FormLogUserOpen("");
        }
        /// <summary>
        /// Opens or focuses the login window. The registered instance is always fetched afterwards,
        /// so the message and FormOnFrontUse apply whether the window is new or already open. The
        /// text "LOGOUT" also logs the user out with sign -1 and closes the program-send window.
        /// </summary>
        public void FormLogUserOpen(string strMessage)
        {
            frmLogUser cForm = new frmLogUser();
            //testowanie czy otwarte okno
            if (cFormParam.CheckOpenFormNameObject(cForm.Name))
            {
                cForm.SetObjectMainForm(this, toolStripLabelUserData, mnuMain);
                cFormParam.AddMcolObjectForm(cForm, cForm.Name);
                cForm.MdiParent = this;
                cForm.Show();
            }
            //jezeli otawrta to przerzucamy na pierwszy plan
            cForm = (frmLogUser)cFormParam.GetFormOPenObject("frmLogUser");
            cForm.BringToFront();
            cFormParam.FormOnFrontUse = "frmLogUser";
            cForm.ShowMessage(strMessage, true, 2);
            //Funkcja wylogowania z systemu wykonujacego programy 
            if (strMessage == "LOGOUT")
            {
                cForm.ManualLogin(-1, "", "");
                cForm.ShowMessage("Wylogowanie z aplikacji programowanie Obrabiarki cnc", true, 2);
                FormProgCncWriteClose();
            }
        }
        private void mnuItemCode_Click(object sender, EventArgs e)
        {
            FormProgCncWriteOpen("");
        }
        /// <summary>
        /// Same single-instance pattern as the generator window. The message is shown only when an
        /// open window is brought back, not on first open.
        /// </summary>
        public void FormProgCncWriteOpen(string strMesage)
        {
            frmProgCncWrite cForm = new frmProgCncWrite();
            //testowanie czy otwarte okno
            if (cFormParam.CheckOpenFormNameObject(cForm.Name))
            {
                cForm.SetObjectMainForm(this, mnuMain);
                cFormParam.AddMcolObjectForm(cForm, cForm.Name);
                cForm.MdiParent = this;
                cForm.Show();
                cFormParam.FormOnFrontUse = "frmProgCncWrite";
            }
            else
            {
                //jezeli otawrta to przerzucamy na pierwszy plan
                cForm = (frmProgCncWrite)cFormParam.GetFormOPenObject("frmProgCncWrite");
                cForm.BringToFront();
                cFormParam.FormOnFrontUse = "frmProgCncWrite";
                cForm.ShowMessage(strMesage, true, 2);
            }
        }
        /// <summary>
        /// Creates a throwaway instance only to read its Name. When the check reports the window as
        /// open, the registered instance is closed. Otherwise nothing happens.
        /// </summary>
        public void FormProgCncWriteClose()
        {
            frmProgCncWrite cForm = new frmProgCncWrite();
            if (!(cFormParam.CheckOpenFormNameObject(cForm.Name)))
            {
                cForm = (frmProgCncWrite)cFormParam.GetFormOPenObject("frmProgCncWrite");
                cForm.Close();
            }
        }
        private void mnuProgCncRead_Click(object sender, EventArgs e)
        {
            FormProgCncReadOpen("");
        }
        /// <summary>
        /// Single-instance open for the program-receive window. A passed message is shown only when
        /// an existing window is brought back.
        /// </summary>
        public void FormProgCncReadOpen(string strMesage)
        {
            frmProgCncRead cForm = new frmProgCncRead();
            //testowanie czy otwarte okno
            if (cFormParam.CheckOpenFormNameObject(cForm.Name))
            {
                cForm.SetObjectMainForm(this, mnuMain);
                cFormParam.AddMcolObjectForm(cForm, cForm.Name);
                cForm.MdiParent = this;
                cForm.Show();
                cFormParam.FormOnFrontUse = "frmProgCncRead";
            }
            else
            {
                //jezeli otawrta to przerzucamy na pierwszy plan
                cForm = (frmProgCncRead)cFormParam.GetFormOPenObject("frmProgCncRead");
                cForm.BringToFront();
                cFormParam.FormOnFrontUse = "frmProgCncRead";
                cForm.ShowMessage(strMesage, true, 2);
            }
        }
        /// <summary>
        /// Closes the registered program-receive window if the name check reports it open. The new
        /// instance serves only to get the name.
        /// </summary>
        public void FormProgCncReadClose()
        {
            frmProgCncRead cForm = new frmProgCncRead();
            if (!(cFormParam.CheckOpenFormNameObject(cForm.Name)))
            {
                cForm = (frmProgCncRead)cFormParam.GetFormOPenObject("frmProgCncRead");
                cForm.Close();
            }
        }

        private void mnuItemProg_Click(object sender, EventArgs e)
        {
            FormProgCncItemOpen("");
        }
        /// <summary>
        /// Single-instance open for the program list window, following the same rules as the send
        /// and receive windows.
        /// </summary>
        public void FormProgCncItemOpen(string strMesage)
        {
            frmProgCncItem cForm = new frmProgCncItem();
            //testowanie czy otwarte okno
            if (cFormParam.CheckOpenFormNameObject(cForm.Name))
            {
                cForm.SetObjectMainForm(this, mnuMain);
                cFormParam.AddMcolObjectForm(cForm, cForm.Name);
                cForm.MdiParent = this;
                cForm.Show();
                cFormParam.FormOnFrontUse = "frmProgCncItem";
            }
            else
            {
                //jezeli otawrta to przerzucamy na pierwszy plan
                cForm = (frmProgCncItem)cFormParam.GetFormOPenObject("frmProgCncItem");
                cForm.BringToFront();
                cFormParam.FormOnFrontUse = "frmProgCncItem";
                cForm.ShowMessage(strMesage, true, 2);
            }
        }
        /// <summary>
        /// Closes the registered program list window if it is open, using the same name-lookup rule
        /// as the other Close methods.
        /// </summary>
        public void FormProgCncItemClose()
        {
            frmProgCncItem cForm = new frmProgCncItem();
            if (!(cFormParam.CheckOpenFormNameObject(cForm.Name)))
            {
                cForm = (frmProgCncItem)cFormParam.GetFormOPenObject("frmProgCncItem");
                cForm.Close();
            }
        }

        /// <summary>
        /// Shows the info window modally.
        /// </summary>
        private void mnuInfo_Click(object sender, EventArgs e)
        {
            frmInfo cfrmInfo = new frmInfo();
            cfrmInfo.ShowDialog();
        }

        #endregion Event Methods

        #region Count Use App And Send Mail
        /// <summary>
        /// Increments the start counter in the registry. At counts of 3, 10, 100 and so on it mails
        /// the count, hardware key, time, host name and local IP addresses. For example, a stored
        /// "2" becomes 3 and sends mail, while "4" becomes 5 and only saves. Any exception,
        /// including Int16 overflow from Convert.ToInt16, is logged, and the count is then not
        /// saved for this start.
        /// </summary>
        private void CountUseApplication()
        {
            //Zliczanie uruchomien
            clsAppIni cIni = new clsAppIni();
            int intTemp = 0;
            string strTemp = "";
            try
            {
                strTemp = cIni.GetRejestrValue("Count");
                if (cSQL.IsNumeric(strTemp))
                {
                    intTemp = Convert.ToInt16(strTemp);
                    intTemp++;
                    if (intTemp == 3 ||
                        intTemp == 10 ||
                        intTemp == 100 ||
                        intTemp == 1000 ||
                        intTemp == 10000 ||
                        intTemp == 100000 ||
                        intTemp == 1000000
                        )
                    {
                        // Backslashes in the hardware key are doubled, so "A\B" is sent as "A\\B".
                        string strKey = GetHardwareKey().Replace("\\", "\\\\");
                        string strSubject = "LatheCncScaner ; Wersja:" + clsPublicVariables.gstrVersion;
                        string strMessage = "Count:" + intTemp.ToString() + "\r\nKey:" + strKey + "\r\nData:" + System.DateTime.Now.ToString() + "\r\n";
                        //Pobranie nazwy komputera
                        String hostName = "";
                        String strIP = "";
                        System.Net.IPHostEntry hostInfo;
                        // An empty host name makes Dns.GetHostEntry resolve the local computer,
                        // whose addresses are listed below.
                        hostInfo = System.Net.Dns.GetHostEntry(hostName);
                        hostName = System.Net.Dns.GetHostName();
                        strMessage += "Komputer:" + hostName + "\r\n";
                        for (int i = 0; i < hostInfo.AddressList.Length; i++)
                        {
                            strIP = hostInfo.AddressList[i].ToString();
                            strMessage += "IP:" + strIP + "\r\n";
                        }
                        // A failed send is ignored here, and the count is still saved below.
                        if (!(SendMailInfo(strSubject, strMessage)))
                        {
                        }
                    }
                }
                else
                {
                    // A missing or non-numeric stored count restarts counting at 1.
                    intTemp = 1;
                }
                //Sapisanie ilpsci włączeń
                cIni.SaveRejestrValue("Count", intTemp.ToString());
                //sprawdzenie czy okres uzytkowania nie zotsal przekroczony
                cMain.SetLicencyClient(clsPublicVariables.gintDayDemoWersion + 1, false);

            }
            catch (Exception ex)
            {
                cErr.SaveErrLog(ex.Message + ":frmMain:CountUseApplication");
            }
        }
        /// <summary>
        /// Reads SMTP settings from the registry, each passed through EcryptString. It sends mail
        /// only when all settings are present, at least one additional recipient is set and
        /// TestConnectToSmtp succeeds. Returns true only when SendMail succeeds. Missing settings
        /// or a failed connection test return false without logging.
        /// </summary>
        private bool SendMailInfo(string strSubject, string strBody)
        {
            bool blnResult = false;
            clsSendMail cMail = new clsSendMail();
            clsCrypt cCrypt = new clsCrypt();
            clsAppIni cApp = new clsAppIni();

            string strTemp = "";
            string strMailUser = "";
            string strMailServer = "";
            string strMailPort = "";
            string strMailPass = "";
            string strMailFrom = "";
            string strMailTo = "";
            string strMailAdditional1 = "";
            string strMailAdditional2 = "";
            string strMailAdditional3 = "";
            string strSendStaticMessageMail = "";
            string strLastDateSendedStaticMessageMail = "";
            string strCountSendStaticMessageMail = "";
            int intCountSendStaticMessageMail = 0;
            // Builds today's date as yyyy-MM-dd by keeping the last two digits of "0" + value.
            // Month 9 gives "09" and month 12 gives "012" → "12".
            string strDateTime = DateTime.Now.Year.ToString() + "-" + cSQL.Right("0" + DateTime.Now.Month.ToString(), 2) + "-" + cSQL.Right("0" + DateTime.Now.Day.ToString(), 2);
            try
            {
                //pobranie globalnych parametrów przesyłania wiadomości e-mail
                strMailUser = cApp.GetRejestrValue("MU");
                strMailUser = cCrypt.EcryptString(strMailUser, ref strTemp);
                strMailServer = cApp.GetRejestrValue("MS");
                strMailServer = cCrypt.EcryptString(strMailServer, ref strTemp);
                strMailPort = cApp.GetRejestrValue("MP");
                strMailPort = cCrypt.EcryptString(strMailPort, ref strTemp);
                strMailPass = cApp.GetRejestrValue("MPS");
                strMailPass = cCrypt.EcryptString(strMailPass, ref strTemp);
                strMailFrom = cApp.GetRejestrValue("MF");
                strMailFrom = cCrypt.EcryptString(strMailFrom, ref strTemp);
                strMailTo = cApp.GetRejestrValue("MT");
                strMailTo = cCrypt.EcryptString(strMailTo, ref strTemp);
                strMailAdditional1 = cApp.GetRejestrValue("MA1");
                strMailAdditional1 = cCrypt.EcryptString(strMailAdditional1, ref strTemp);
                strMailAdditional2 = cApp.GetRejestrValue("MA2");
                strMailAdditional2 = cCrypt.EcryptString(strMailAdditional2, ref strTemp);
                strMailAdditional3 = cApp.GetRejestrValue("MA3");
                strMailAdditional3 = cCrypt.EcryptString(strMailAdditional3, ref strTemp);
                strSendStaticMessageMail = cApp.GetRejestrValue("SSM");
                strSendStaticMessageMail = cCrypt.EcryptString(strSendStaticMessageMail, ref strTemp);
                strLastDateSendedStaticMessageMail = cApp.GetRejestrValue("LDSM");
                strLastDateSendedStaticMessageMail = cCrypt.EcryptString(strLastDateSendedStaticMessageMail, ref strTemp);
                // An empty last-sent date defaults to today.
                if (strLastDateSendedStaticMessageMail == "")
                {
                    strLastDateSendedStaticMessageMail = strDateTime;
                }
                strCountSendStaticMessageMail = cApp.GetRejestrValue("CSM");
                strCountSendStaticMessageMail = cCrypt.EcryptString(strCountSendStaticMessageMail, ref strTemp);
                if (strCountSendStaticMessageMail != "")
                {
                    if (cSQL.IsNumeric(strCountSendStaticMessageMail))
                    {
                        intCountSendStaticMessageMail = Convert.ToInt32(strCountSendStaticMessageMail);

                    }
                }
                //wysylanie maila jezeli wszystko ok parametry wpisane
                //Test połączenia z seerwerem smpt 
                if (!((strMailUser == "" || strMailServer == "" || strMailPort == "" || strMailPass == "" || strMailFrom == "" || strMailTo == "" || (strMailAdditional1 == "" && strMailAdditional2 == "" && strMailAdditional3 == ""))))
                {
                    // Convert.ToInt32 throws on a non-numeric port. The catch below logs this and
                    // returns false.
                    if ((cMail.TestConnectToSmtp(strMailUser.ToLower(), strMailServer, Convert.ToInt32(strMailPort), strMailPass, strMailFrom)))
                    {
                        //ustawianie parametrów e-mail
                        //dodatkowe adresy
                        cMail.EmailFrom = strMailFrom;
                        //Odbiorca dodatkowy1
                        if (strMailAdditional1 != "")
                        {
                            cMail.AddEmailTo(strMailAdditional1);
                        }
                        //Odbiorca dodatkowy2
                        if (strMailAdditional2 != "")
                        {
                            cMail.AddEmailTo(strMailAdditional2);
                        }
                        //Odbiorca dodatkowy3
                        if (strMailAdditional3 != "")
                        {
                            cMail.AddEmailTo(strMailAdditional3);
                        }
                        //DO:
                        cMail.To = strMailTo;
                        cMail.EmailSubject = strSubject;
                        cMail.EmailMessage = strBody;
                        cMail.EmailMessageType = clsSendMail.MessageType.Text;
                        //SMPT server
                        cMail.SMPTPort = Convert.ToInt32(strMailPort);
                        cMail.SMPTServer = strMailServer;
                        cMail.SMTPPass = strMailPass;
                        cMail.SMTPUser = strMailUser.ToLower();
                        int intResultErr = 0;
                        string strResultErr = "";
                        // On failure the error code and text from SendMail are written to the
                        // error log.
                        if (!(cMail.SendMail(ref intResultErr, ref strResultErr)))
                        {
                            cErr.SaveErrLog(intResultErr.ToString() + ":" + strResultErr + ":SendMailInfo:frmMain");
                            blnResult = false;
                        }
                        else
                        {
                            blnResult = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cErr.SaveErrLog(ex.Message + ":SendMailInfo:frmMain");
                blnResult = false;
            }
            return blnResult;
        }
        #endregion Count Use App And Send Mail



        #region Methods for TestHardwareKey
        /// <summary>
        /// Joins the BIOS serial number, maker and caption with "+" and trims the result.
        /// CountUseApplication sends it as the machine key.
        /// </summary>
        public string GetHardwareKey()
        {
            clsAppIni cApp = new clsAppIni();
            string strResult = "";
            strResult = (cApp.GetBiosNumber()
                        + "+" + cApp.GetBIOSmaker()
                        + "+" + cApp.GetBIOScaption()).Trim();
            return strResult;
        }
        #endregion Methods for TestHardwareKey

        #region Methods

        /// <summary>
        /// Updates only the lathe number in the status bar. gintLatheNum is not changed here.
        /// </summary>
        public void SetLatheNum(int intLathe)
        {
            toolStripLabelLatheNum.Text = intLathe.ToString();
        }

        #endregion Methods

        #region Component Designer generated code

        /// <summary>
        /// RightToLeft is Yes, so the labels are laid out starting from the right edge.
        /// </summary>
        private System.Windows.Forms.StatusStrip trpStatusStrip;
        /// <summary>
        /// The designer text "1.11" is replaced by gstrVersion in frmMain_Load.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelWersionData;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelWersion;
        /// <summary>
        /// Given to the login window, which can write the logged-in user here.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelUserData;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelDBData;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelDB;
        /// <summary>
        /// Passed to child windows through SetObjectMainForm, so they can reach the main menu.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuParam;
        private System.Windows.Forms.ImageList imgList;
        /// <summary>
        /// Written by ShowMessage and cleared through timerErrDesc.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelMessage;
        /// <summary>
        /// Ticks every 1000 ms. Each tick counts one second of message display.
        /// </summary>
        private System.Windows.Forms.Timer timerErrDesc;
        private System.Windows.Forms.ToolStripMenuItem mnuGenerator;
        private System.Windows.Forms.ToolStripMenuItem mnuLogUser;
        private System.Windows.Forms.ToolStripMenuItem mnuMainWindow;
        private System.Windows.Forms.ToolStripMenuItem mnuProgCncWrite;
        private System.Windows.Forms.Timer timTimerScan;
        private System.Windows.Forms.ToolStripMenuItem mnuInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuProgCncRead;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelLatheNum;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelLathe;
        private System.Windows.Forms.ToolStripMenuItem mnuProgCncItem;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list and both timers created in InitializeComponent. They
            // are released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.trpStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripLabelWersionData = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelWersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelUserData = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelDBData = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelDB = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelLatheNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelLathe = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProgCncWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProgCncRead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProgCncItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.timerErrDesc = new System.Windows.Forms.Timer(this.components);
            this.timTimerScan = new System.Windows.Forms.Timer(this.components);
            this.trpStatusStrip.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // trpStatusStrip
            // 
            this.trpStatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.trpStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelWersionData,
            this.toolStripLabelWersion,
            this.toolStripLabelUserData,
            this.toolStripLabelUser,
            this.toolStripLabelDBData,
            this.toolStripLabelDB,
            this.toolStripLabelLatheNum,
            this.toolStripLabelLathe,
            this.toolStripLabelMessage});
            this.trpStatusStrip.Location = new System.Drawing.Point(0, 661);
            this.trpStatusStrip.Name = "trpStatusStrip";
            this.trpStatusStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trpStatusStrip.Size = new System.Drawing.Size(992, 25);
            this.trpStatusStrip.SizingGrip = false;
            this.trpStatusStrip.Stretch = false;
            this.trpStatusStrip.TabIndex = 8;
            this.trpStatusStrip.Text = "statusStrip1";
            // 
            // toolStripLabelWersionData
            // 
            this.toolStripLabelWersionData.AutoSize = false;
            this.toolStripLabelWersionData.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelWersionData.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelWersionData.Name = "toolStripLabelWersionData";
            this.toolStripLabelWersionData.Size = new System.Drawing.Size(28, 20);
            this.toolStripLabelWersionData.Text = "1.11";
            this.toolStripLabelWersionData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripLabelWersion
            // 
            this.toolStripLabelWersion.AutoSize = false;
            this.toolStripLabelWersion.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelWersion.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelWersion.Name = "toolStripLabelWersion";
            this.toolStripLabelWersion.Size = new System.Drawing.Size(27, 20);
            this.toolStripLabelWersion.Text = "Wer";
            // 
            // toolStripLabelUserData
            // 
            this.toolStripLabelUserData.AutoSize = false;
            this.toolStripLabelUserData.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelUserData.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelUserData.Name = "toolStripLabelUserData";
            this.toolStripLabelUserData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripLabelUserData.Size = new System.Drawing.Size(70, 20);
            this.toolStripLabelUserData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabelUser
            // 
            this.toolStripLabelUser.AutoSize = false;
            this.toolStripLabelUser.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelUser.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelUser.Image = global::LatheCncScaner.Properties.Resources.klient;
            this.toolStripLabelUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabelUser.Name = "toolStripLabelUser";
            this.toolStripLabelUser.Size = new System.Drawing.Size(85, 20);
            this.toolStripLabelUser.Text = "Użytkownik";
            this.toolStripLabelUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabelUser.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripLabelDBData
            // 
            this.toolStripLabelDBData.AutoSize = false;
            this.toolStripLabelDBData.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelDBData.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelDBData.Name = "toolStripLabelDBData";
            this.toolStripLabelDBData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripLabelDBData.Size = new System.Drawing.Size(126, 20);
            this.toolStripLabelDBData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabelDB
            // 
            this.toolStripLabelDB.AutoSize = false;
            this.toolStripLabelDB.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelDB.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelDB.Image = global::LatheCncScaner.Properties.Resources.SQL;
            this.toolStripLabelDB.Name = "toolStripLabelDB";
            this.toolStripLabelDB.Size = new System.Drawing.Size(42, 20);
            this.toolStripLabelDB.Text = "DB";
            this.toolStripLabelDB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripLabelLatheNum
            // 
            this.toolStripLabelLatheNum.AutoSize = false;
            this.toolStripLabelLatheNum.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelLatheNum.Name = "toolStripLabelLatheNum";
            this.toolStripLabelLatheNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripLabelLatheNum.Size = new System.Drawing.Size(12, 20);
            this.toolStripLabelLatheNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabelLathe
            // 
            this.toolStripLabelLathe.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripLabelLathe.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelLathe.Image = global::LatheCncScaner.Properties.Resources.Lathe01;
            this.toolStripLabelLathe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabelLathe.Name = "toolStripLabelLathe";
            this.toolStripLabelLathe.Size = new System.Drawing.Size(85, 20);
            this.toolStripLabelLathe.Text = "Obrabiarka";
            this.toolStripLabelLathe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabelLathe.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripLabelMessage
            // 
            this.toolStripLabelMessage.AutoSize = false;
            this.toolStripLabelMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.toolStripLabelMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripLabelMessage.Name = "toolStripLabelMessage";
            this.toolStripLabelMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripLabelMessage.RightToLeftAutoMirrorImage = true;
            this.toolStripLabelMessage.Size = new System.Drawing.Size(510, 20);
            this.toolStripLabelMessage.Text = "Message";
            this.toolStripLabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnuLogUser,
            this.mnuProgCncWrite,
            this.mnuProgCncRead,
            this.mnuProgCncItem,
            this.mnuGenerator,
            this.mnuParam,
            this.mnuMainWindow,
            this.mnuInfo});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(992, 24);
            this.mnuMain.TabIndex = 9;
            this.mnuMain.Text = "menuStrip";
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::LatheCncScaner.Properties.Resources.exit;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(71, 20);
            this.mnuExit.Text = "&Koniec";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuLogUser
            // 
            this.mnuLogUser.Image = global::LatheCncScaner.Properties.Resources.klient1;
            this.mnuLogUser.Name = "mnuLogUser";
            this.mnuLogUser.Size = new System.Drawing.Size(93, 20);
            this.mnuLogUser.Text = "Logowanie";
            this.mnuLogUser.Click += new System.EventHandler(this.mnuLogUser_Click);
            // 
            // mnuProgCncWrite
            // 
            this.mnuProgCncWrite.Image = global::LatheCncScaner.Properties.Resources.LatheOut31;
            this.mnuProgCncWrite.Name = "mnuProgCncWrite";
            this.mnuProgCncWrite.Size = new System.Drawing.Size(127, 20);
            this.mnuProgCncWrite.Text = "Program-wysyłka";
            this.mnuProgCncWrite.Click += new System.EventHandler(this.mnuItemCode_Click);
            // 
            // mnuProgCncRead
            // 
            this.mnuProgCncRead.Image = global::LatheCncScaner.Properties.Resources.LatheIn1;
            this.mnuProgCncRead.Name = "mnuProgCncRead";
            this.mnuProgCncRead.Size = new System.Drawing.Size(121, 20);
            this.mnuProgCncRead.Text = "Program-odbiór";
            this.mnuProgCncRead.Click += new System.EventHandler(this.mnuProgCncRead_Click);
            // 
            // mnuProgCncItem
            // 
            this.mnuProgCncItem.Image = global::LatheCncScaner.Properties.Resources.Kartoteka1;
            this.mnuProgCncItem.Name = "mnuProgCncItem";
            this.mnuProgCncItem.Size = new System.Drawing.Size(150, 20);
            this.mnuProgCncItem.Text = "Kartoteka programów";
            this.mnuProgCncItem.Click += new System.EventHandler(this.mnuItemProg_Click);
            // 
            // mnuGenerator
            // 
            this.mnuGenerator.Image = global::LatheCncScaner.Properties.Resources.tools;
            this.mnuGenerator.Name = "mnuGenerator";
            this.mnuGenerator.Size = new System.Drawing.Size(87, 20);
            this.mnuGenerator.Text = "Generator";
            this.mnuGenerator.Click += new System.EventHandler(this.mnuGenerator_Click);
            // 
            // mnuParam
            // 
            this.mnuParam.Image = global::LatheCncScaner.Properties.Resources.configure1;
            this.mnuParam.Name = "mnuParam";
            this.mnuParam.Size = new System.Drawing.Size(89, 20);
            this.mnuParam.Text = "Parametry";
            this.mnuParam.Click += new System.EventHandler(this.mnuParam_Click);
            // 
            // mnuMainWindow
            // 
            this.mnuMainWindow.Image = global::LatheCncScaner.Properties.Resources.copy_image;
            this.mnuMainWindow.Name = "mnuMainWindow";
            this.mnuMainWindow.Size = new System.Drawing.Size(63, 20);
            this.mnuMainWindow.Text = "Okna";
            // 
            // mnuInfo
            // 
            this.mnuInfo.Image = global::LatheCncScaner.Properties.Resources.help;
            this.mnuInfo.Name = "mnuInfo";
            this.mnuInfo.Size = new System.Drawing.Size(56, 20);
            this.mnuInfo.Text = "Info";
            this.mnuInfo.Click += new System.EventHandler(this.mnuInfo_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "klient.ico");
            this.imgList.Images.SetKeyName(1, "faktury.ico");
            this.imgList.Images.SetKeyName(2, "listaklientow.ICO");
            this.imgList.Images.SetKeyName(3, "zamowienie.ico");
            this.imgList.Images.SetKeyName(4, "window.jpg");
            this.imgList.Images.SetKeyName(5, "Strzałka72.ico");
            this.imgList.Images.SetKeyName(6, "Open1.ico");
            this.imgList.Images.SetKeyName(7, "parametry.ico");
            this.imgList.Images.SetKeyName(8, "faktury_przegladaj.ico");
            this.imgList.Images.SetKeyName(9, "faktury_dodaj.ico");
            this.imgList.Images.SetKeyName(10, "record.ico");
            this.imgList.Images.SetKeyName(11, "tips.ico");
            this.imgList.Images.SetKeyName(12, "NoKonfig.Ico");
            this.imgList.Images.SetKeyName(13, "miejsce_dodaj.ico");
            // 
            // timerErrDesc
            // 
            this.timerErrDesc.Interval = 1000;
            this.timerErrDesc.Tick += new System.EventHandler(this.timerErrDesc_Tick);
            // 
            // timTimerScan
            // 
            this.timTimerScan.Interval = 1;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(992, 686);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.trpStatusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1008, 724);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1008, 724);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zarządzanie Programiami Obrabiarki CNC - Wersja: Czytnik Kodów Kreskowych";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.trpStatusStrip.ResumeLayout(false);
            this.trpStatusStrip.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
