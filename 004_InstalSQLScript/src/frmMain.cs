/*
 * Drives an installer window that connects to a SQL Server, creates a demo database named from
 * today's date, and runs script files against it one statement at a time. Load reads the command
 * line, creates the shared helper objects and hands the startup folder, flags and configuration
 * file names to clsPublicVariable; the other handlers then read script paths and flags back from
 * clsPublicVariable's static fields. The user connects first, which reveals the Install button.
 * Install then creates the database, connects to it, runs the confirm script and, only if that
 * succeeds, the data script. Each script is split on a four-character separator taken from its own
 * first characters, and each non-empty piece runs as one command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace InstalSQLScript
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Assigned to the form's Name in InitializeComponent, so it has to be a compile-time
        /// constant.
        /// </summary>
        private const string FORM_NAME = "frmMain";
        /// <summary>
        /// These helpers are static, so every frmMain instance shares them. frmMain_Load replaces
        /// each one with a new object, and the handlers use them without null checks, so they
        /// assume Load has already run.
        /// </summary>
        static clsError cErr;
        static clsProcSQL cProcSQL;
        clsPublicSQL cSQL;
        static clsCrypt cCrypt;
        static clsFile cFile;

        /// <summary>
        /// Guards dtcDataBase_DropDown. It is set at the start of frmMain_Load and cleared at its
        /// end, and the dropdown handler skips its server query while it is true.
        /// </summary>
        bool mblnFormLoad = false;

        public frmMain()
        {
            InitializeComponent();
        }

        private void GetSerwerInstance()
        {
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            GetSerwerInstance();
            mblnFormLoad = true;
            bool blnFlagCrypt = false;
            // GetCommandLineArgs puts the executable path at index 0, so the first user argument
            // is at index 1. Only an exact, case-sensitive "-crypt" there sets the crypt flag; any
            // other argument is ignored.
            string[] arrParamApplication = Environment.GetCommandLineArgs();
            if (arrParamApplication.Length > 1)
            {
                string strParam = arrParamApplication[1];
                if (strParam == "-crypt")
                {
                    blnFlagCrypt = true;
                }
            }
            // The shared helpers must exist before any handler runs, since every other method in
            // this form calls them directly.
            cErr = new clsError();
            cProcSQL = new clsProcSQL();
            cSQL = new clsPublicSQL();
            cCrypt = new clsCrypt();
            cFile = new clsFile();
            bool blnStrongCryptData = false;
            // These names are only passed to SetParamPatchAplication below. The rest of the form
            // reaches the files through clsPublicVariable fields, not through these constants.
            const string CONST_GSTR_CONFIGURATION_CRYPT = "~üü~";
            const string CONST_GSTR_CONFIGURATION_DATA = "Data.ini";
            const string CONST_GSTR_CONFIGURATION_DATACRYPT = "DataCrypt.ini";
            const string CONST_GSTR_CONFIGURATION_DATADECRYPT = "DataDecrypt.ini";
            const string CONST_GSTR_CONFIGURATION_CONFIRM = "Confirm.ini";
            const string CONST_GSTR_CONFIGURATION_CONFIRMCRYPT = "ConfirmCrypt.ini";
            const string CONST_GSTR_CONFIGURATION_CONFIRMDECRYPT = "ConfirmDecrypt.ini";
            const string CONST_GSTR_CONFIGURATION_DATABASE = "DataBase.ini";
            const string CONST_GSTR_CONFIGURATION_DATABASECRYPT = "DataBaseCrypt.ini";
            const string CONST_GSTR_CONFIGURATION_DATABASEDECRYPT = "DataBaseDecrypt.ini";
            blnStrongCryptData = true;

            string strProgramTitle = "Zarządzanie programami obrabiarki CNC - Demo";
            this.Text = "Instalacja: " + strProgramTitle;

            // The install, uninstall, progress and crypt controls start hidden; Install becomes
            // visible only after a successful Connect.
            cmbSerwer.Text = "(local)";
            btnInstal.Visible = false;
            chkDeInstal.Visible = false;
            prgBar.Visible = false;
            btnCryptFile.Visible = false;
            btnDeCryptFile.Visible = false;
            lblInicjacja.Visible        = false;
            lblInicjacjaInfo.Visible    = false;
            clsPublicVariable cPublicVariable = new clsPublicVariable();
            // The gblnDebug test below reads clsPublicVariable after this call, and the script
            // methods read its path, file-name, separator and crypt fields.
            cPublicVariable.SetParamPatchAplication(Application.StartupPath, blnFlagCrypt, blnStrongCryptData,
                CONST_GSTR_CONFIGURATION_CRYPT, CONST_GSTR_CONFIGURATION_DATA, CONST_GSTR_CONFIGURATION_DATACRYPT, CONST_GSTR_CONFIGURATION_DATADECRYPT,
                CONST_GSTR_CONFIGURATION_CONFIRM, CONST_GSTR_CONFIGURATION_CONFIRMCRYPT, CONST_GSTR_CONFIGURATION_CONFIRMDECRYPT,
                CONST_GSTR_CONFIGURATION_DATABASE, CONST_GSTR_CONFIGURATION_DATABASECRYPT, CONST_GSTR_CONFIGURATION_DATABASEDECRYPT);
            if (clsPublicVariable.gblnDebug == true)
            {
                btnCryptFile.Visible = true;
                btnDeCryptFile.Visible = true;
            }
            // The demo-database option is fixed on, and its Checked value is not read anywhere in
            // this form. tempdb is the single, fixed database entry, which passes the non-empty
            // check in btnConnect_Click.
            chkCreateDataBase.Checked = true;
            chkCreateDataBase.Enabled = false;
            dtcDataBase.Items.Add("tempdb");
            dtcDataBase.Text = "tempdb";
            dtcDataBase.Enabled = false;
            chkDeInstal.Visible = false;
            mblnFormLoad = false;
        }

        /// <summary>
        /// Rebuilds the database list by connecting to master with the typed server, login and
        /// password. A login is required, but an empty password is passed through. If the
        /// connection or the list query fails, the list stays empty. ConnectionTym is set to null
        /// in either case.
        /// </summary>
        private void dtcDataBase_DropDown(object sender, EventArgs e)
        {
            if (mblnFormLoad == false)
            {
                dtcDataBase.Items.Clear();
                clsConnect cTest = new clsConnect();
                if (txtLogin.Text.Trim() != "")
                {
                    if (cTest.ConnectToDataBaseTym(cmbSerwer.Text.Trim(), "master", txtLogin.Text.Trim(), txtPassword.Text.Trim()) == true)
                    {
                        List<string> lstDataBaseList = new List<string>();
                        if (cTest.GetDataBaseList(ref lstDataBaseList) == true)
                        {
                            for (int i = 0; i < lstDataBaseList.Count; i++)
                            {
                                dtcDataBase.Items.Add(lstDataBaseList[i]);
                            }
                        }
                    }
                    cTest.ConnectionTym = null;
                }
                else
                {
                    cErr.ShowMessageBox("Brak podanego loginu i hasła do serwera bazy danych", "Komunukat", MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Needs only a non-empty database name. The result of ConnectToDataBase decides both the
        /// status bar text and whether Install is shown, so a failed retry hides Install again.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            clsConnect cConnect = new clsConnect();
            if (dtcDataBase.Text != "")
            {
                if (cConnect.ConnectToDataBase(cmbSerwer.Text.Trim(), dtcDataBase.Text.Trim(), txtLogin.Text.Trim(), txtPassword.Text.Trim()) == true)
                {
                    tolDataBasaData.Text = dtcDataBase.Text.Trim();
                    btnInstal.Visible = true;
                }
                else
                {
                    tolDataBasaData.Text = "";
                    btnInstal.Visible = false;
                }
                cConnect.ConnectionTest = null;
            }
            else
            {
                cErr.ShowMessageBox("Brak parametrów koniecznych do połaczenia z bazą danych", "Komunikat", MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// These are two independent checks rather than if/else. Neither path changes chkDeInstal,
        /// so exactly one of them runs per click.
        /// </summary>
        private void btnInstal_Click(object sender, EventArgs e)
        {
            if (chkDeInstal.Checked == false)
            {
                clsConnect cConnect = new clsConnect();
                //tworzenie bazy danych demo
                string strDataBaseDemo = "RENVARIA_DEMO_" + cSQL.Right(DateTime.Now.Year.ToString(), 2) + cSQL.Right("0" + DateTime.Now.Month.ToString(), 2) + cSQL.Right("0" + DateTime.Now.Day.ToString(), 2);
                // The name is the fixed prefix plus a two-digit year, month and day. Right keeps
                // the last two characters, so month 7 gives "07" and month 11 gives "11" from
                // "011". CreateDataBaseDemo drops any database with that name first, so a second
                // install on the same day replaces the first.
                if (CreateDataBaseDemo(strDataBaseDemo) == true)
                {
                    // The connection to the new database has to follow its creation. If either
                    // creation or connection fails, nothing is reported from this handler.
                    if (cConnect.ConnectToDataBase(cmbSerwer.Text.Trim(), strDataBaseDemo, txtLogin.Text.Trim(), txtPassword.Text.Trim()) == true)
                    {
                        //seryjna konfirmacja
                        if (ConfirmInstalSQLScript() == true)
                        {
                            InstalSQLScript();
                        }
                        else
                        {
                            cErr.ShowMessageBox("Błąd weryfikacji struktury bazy danych", "Komunikat", MessageBoxIcon.Error);
                        }
                    }
                }
            }
            // Uninstall runs the same confirm script file as install, with no database creation or
            // new connection first, and reports the result.
            if (chkDeInstal.Checked == true)
            {
                //seryjna konfirmacja
                if (ConfirmInstalSQLScript() == true)
                {
                    cErr.ShowMessageBox("Odinstalowanie zakończona sukcesem", "Komunikat", MessageBoxIcon.Information);
                }
                else
                {
                    cErr.ShowMessageBox("Błąd odinstalowania struktury bazy danych", "Komunikat", MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Returns true only when the script has at least one non-empty statement and every
        /// statement ran; an empty script gives false. The drop result does not affect the return
        /// value, because the script loop overwrites blnResult.
        /// </summary>
        private bool CreateDataBaseDemo(string strDataBase)
        {
            bool blnResult = false;
            string strCommand = "";
            string strScript = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBase);
            //skasowanie bazy danych 
            strCommand = "if exists (select 1 from master.dbo.sysdatabases where name = '" + strDataBase + "') DROP DATABASE [" + strDataBase + "]";
            if (cProcSQL.ExecuteSQLStringRetValue(strCommand) == false)
            {
                blnResult = false;
            }
            // When gblnCryptData is set, the stored file is passed through EcryptStringSimple
            // before splitting. The DeCrypt button uses the same call to write its Decrypt copies.
            if (clsPublicVariable.gblnCryptData == true)
            {
                strScript = cCrypt.EcryptStringSimple(strScript);
            }
            if (strScript.Length > 0)
            {
                // The separator is the script's own first four characters, and it is written back
                // to the shared gstrSeparatorProcedur. For example, "@@@@A@@@@B" splits into "",
                // "A" and "B", and the length check skips the leading empty piece. Regex.Split
                // reads the separator as a regular expression, so characters such as '.' or '*' in
                // it keep their pattern meaning.
                if (cSQL.Left(strScript, 4) != clsPublicVariable.gstrSeparatorProcedur)
                {
                    clsPublicVariable.gstrSeparatorProcedur = cSQL.Left(strScript, 4);
                }
                string[] strTempScript = System.Text.RegularExpressions.Regex.Split(strScript, clsPublicVariable.gstrSeparatorProcedur);
                for (int i = 0; i < strTempScript.Length; i++)
                {
                    strCommand = strTempScript[i];
                    if (strCommand.Length > 0)
                    {
                        if (cProcSQL.ExecuteSQLStringRetValue(strCommand) == true)
                        {
                            blnResult = true;
                        }
                        else
                        {
                            blnResult = false;
                            break;
                        }                        
                    }
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Runs the confirm script and returns true only if the file exists, yields at least one
        /// non-empty statement, and every statement succeeds. A missing file returns false without
        /// showing the progress bar.
        /// </summary>
        private bool ConfirmInstalSQLScript()
        {
            bool blnResult = false;
            string strCommand = "";
            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirm) == true)
            {
                string strScript = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirm);
                if (clsPublicVariable.gblnCryptData == true)
                {
                    strScript = cCrypt.EcryptStringSimple(strScript);
                }
                if (cSQL.Left(strScript, 4) != clsPublicVariable.gstrSeparatorProcedur)
                {
                    clsPublicVariable.gstrSeparatorProcedur = cSQL.Left(strScript, 4);
                }
                if (strScript.Length > 0)
                {
                    string[] strTempScript = System.Text.RegularExpressions.Regex.Split(strScript, clsPublicVariable.gstrSeparatorProcedur);
                    prgBar.Visible = true;
                    lblInicjacja.Text = "Przygotowanie instalacji........";
                    lblInicjacja.Visible = true;
                    prgBar.Minimum = 0;
                    // Maximum is the piece count minus one, so the last index fills the bar; a
                    // script with one piece gives a range of 0 to 0.
                    prgBar.Maximum = strTempScript.Length -1 ;
                    for (int i = 0; i < strTempScript.Length; i++)
                    {
                        // The statements run on the UI thread, so the bar and form are repainted
                        // explicitly before each one.
                        prgBar.Value = i;
                        prgBar.Refresh();
                        this.Refresh();

                        strCommand = strTempScript[i];
                        if (strCommand.Length > 0)
                        {
                            if (cProcSQL.ExecuteSQLStringRetValue(strCommand) == true)
                            {
                                blnResult = true;
                            }
                            else
                            {
                                blnResult = false;
                                break;
                            }
                        }
                    }
                    // The bar is reset to 0 but left visible, and InstalSQLScript reuses it right
                    // after.
                    prgBar.Value = 0;
                    prgBar.Refresh();
                    this.Refresh();
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Runs the data script with ExecuteSQLString and stops at the first failing statement.
        /// Only full success hides the progress bar and the Install button and shows a message. A
        /// failure or a missing file produces no message from this method.
        /// </summary>
        private void InstalSQLScript()
        {
            List<string> strColection = new List<string>();
            string strCommand = "";
            bool blnFailure = false;
            lblInicjacja.Refresh();
            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileData) == true)
            {
                string strScript = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileData);
                if (clsPublicVariable.gblnCryptData == true)
                {
                    lblInicjacja.Visible = true;
                    lblInicjacja.Text = "Przygotowanie logiki........";
                    lblInicjacjaInfo.Visible = true;
                    this.Refresh();
                    // Decoding the data script reports its own progress through the form and
                    // prgBar, so the label and the hint are made visible and painted first.
                    strScript = cCrypt.EcryptStringSimpleProgres(strScript, this, prgBar);
                }

                if (cSQL.Left(strScript, 4) != clsPublicVariable.gstrSeparatorProcedur)
                {
                    clsPublicVariable.gstrSeparatorProcedur = cSQL.Left(strScript, 4);
                }
                if (strScript.Length > 0)
                {
                    string[] strTempScript = System.Text.RegularExpressions.Regex.Split(strScript, clsPublicVariable.gstrSeparatorProcedur);
                    prgBar.Visible = true;
                    lblInicjacja.Visible = true;
                    lblInicjacjaInfo.Visible = false;
                    lblInicjacja.Text = "Instalacja logiki........";
                    prgBar.Minimum = 0;
                    // Maximum equals the piece count, so at the last index the bar stops one step
                    // short of full.
                    prgBar.Maximum = strTempScript.Length;
                    prgBar.Refresh();
                    this.Refresh();
                    for (int i = 0; i < strTempScript.Length; i++)
                    {
                        prgBar.Value = i;
                        prgBar.Refresh();
                        this.Refresh();

                        strCommand = strTempScript[i];
                        if (strCommand.Length > 0)
                        {
                            if (cProcSQL.ExecuteSQLString(strCommand) == true)
                            {
                            }
                            else
                            {
                                blnFailure = true;
                                break;
                            }
                        }
                    }
                    if (blnFailure == false)
                    {
                        prgBar.Visible = false;
                        btnInstal.Visible = false;
                        lblInicjacja.Text = "Instalacja zakończona........";
                        cErr.ShowMessageBox("Instalacja zakończona sukcesem", "Komunikat", MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// For each of the data, confirm and create-database files that exists, writes a copy
        /// passed through DecryptStringSimple under the matching Crypt name. Missing files are
        /// skipped, and the message appears if at least one save succeeded.
        /// </summary>
        private void CryptFile_Click(object sender, EventArgs e)
        {
            string strCryptText = "";
            string strText = "";
            bool blnOperation = false;

            if(cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileData) == true)
            {
                strText = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileData);
                strCryptText = cCrypt.DecryptStringSimple(strText);
                if (cFile.SavaFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileDataCrypt, strCryptText) == true)
                {
                    blnOperation = true;
                }
            }
            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirm) == true)
            {
                strText = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirm);
                strCryptText = cCrypt.DecryptStringSimple(strText);
                if (cFile.SavaFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirmCrypt, strCryptText) == true)
                {
                    blnOperation = true;
                }
            }
            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBase) == true)
            {
                strText = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBase);
                strCryptText = cCrypt.DecryptStringSimple(strText);
                if (cFile.SavaFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBaseCrypt, strCryptText) == true)
                {
                    blnOperation = true;
                }
            }
            if (blnOperation == true)
            {
                cErr.ShowMessageBox("Kodowanie pliku zakończone", "Komunikat", MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mirror of CryptFile_Click. Each existing file goes through EcryptStringSimple, the same
        /// call the install path uses on read, and is saved under its Decrypt name.
        /// </summary>
        private void btnDeCrypt_Click(object sender, EventArgs e)
        {
            string strCryptText = "";
            string strText = "";
            bool blnOperation = false;

            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileData) == true)
            {
                strText = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileData);
                strCryptText = cCrypt.EcryptStringSimple(strText);
                if (cFile.SavaFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileDataDecrypt, strCryptText) == true)
                {
                    blnOperation = true;
                }
            }
            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirm) == true)
            {
                strText = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirm);
                strCryptText = cCrypt.EcryptStringSimple(strText);
                if (cFile.SavaFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileConfirmDecrypt, strCryptText) == true)
                {
                    blnOperation = true;
                }
            }
            if (cFile.FileExist(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBase) == true)
            {
                strText = cFile.ReadFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBase);
                strCryptText = cCrypt.EcryptStringSimple(strText);
                if (cFile.SavaFile(clsPublicVariable.gstrApplicationPatch, clsPublicVariable.gstrSqlFileCreateDataBaseDecrypt, strCryptText) == true)
                {
                    blnOperation = true;
                }
            }
            if (blnOperation == true)
            {
                cErr.ShowMessageBox("Rozkodowanie pliku zakończone", "Komunikat", MessageBoxIcon.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only relabels the button; btnInstal_Click reads the checkbox itself. frmMain_Load keeps
        /// this checkbox hidden.
        /// </summary>
        private void chkDeInstal_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDeInstal.Checked == true)
            {
                btnInstal.Text = "  Odinstaluj";
            }
            else
            {
                btnInstal.Text = "  Instaluj";
            }
        }

        private void stsBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


    }
}
