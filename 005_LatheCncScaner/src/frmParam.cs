using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LatheCncScaner
{
    /// <summary>
    /// Formatka parametrów połączenia z bazą danych (plik LatheCncScaner.ini)
    /// </summary>
    public partial class frmParam : Form
    {
        #region 1. Zmienne globalne

        private const string FORM_NAME = "frmParam";
        private clsError cErr;
        private clsPulicParam cPublicParam;
        private clsFile cFile;
        private clsCrypt cCrypt;

        #endregion

        #region 2. Konstruktory
        /// <summary>
        /// 2.1 Konstruktor domyślny
        /// </summary>
        public frmParam()
        {
            InitializeComponent();
        }
        #endregion

        #region 3. Delegery i zdarzenia
        /// <summary>
        /// 3.1 Zamknięcie formatki bez zapisu
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 3.2 Wczytanie parametrów z pliku przy otwarciu formatki
        /// </summary>
        private void frmParam_Load(object sender, EventArgs e)
        {
            cErr = new clsError();
            cPublicParam = new clsPulicParam();
            cFile = new clsFile();
            cCrypt = new clsCrypt();
            LoadParam();
        }

        /// <summary>
        /// 3.3 Próba połączenia testowego z bazą danych
        /// </summary>
        private void btnTestConn_Click(object sender, EventArgs e)
        {
            if (CheckParam())
            {
                clsConnect cConnect = new clsConnect();
                bool blnConnect = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // A refused connection is shown by ConnectToDataBaseTest itself.
                    blnConnect = cConnect.ConnectToDataBaseTest(txtServerName.Text.Trim(), txtDataBaseName.Text.Trim(), txtUserName.Text.Trim(), txtPassword.Text);
                    if (blnConnect)
                    {
                        cConnect.ConnectionTest.Close();
                    }
                }
                catch (Exception err)
                {
                    cErr.SaveErrLog(err.Message + ":" + FORM_NAME + ":btnTestConn_Click");
                    cErr.ShowMessageBox(err.Message, "Komunikat", MessageBoxIcon.Error);
                }
                this.Cursor = Cursors.Default;
                if (blnConnect)
                {
                    cErr.ShowMessageBox("Połączenie z bazą danych zostało nawiązane !!!", "Komunikat", MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 3.4 Zapis parametrów do pliku
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckParam())
            {
                // One "Key:value" line per parameter, each value encoded so that GetParamFromFile
                // reads it back at the next start.
                List<string> lstListParam = new List<string>();
                try
                {
                    lstListParam.Add("Server:" + EncodeParam(txtServerName.Text.Trim()));
                    lstListParam.Add("DataBase:" + EncodeParam(txtDataBaseName.Text.Trim()));
                    lstListParam.Add("UserDB:" + EncodeParam(txtUserName.Text.Trim()));
                    lstListParam.Add("PassDB:" + EncodeParam(txtPassword.Text));
                    lstListParam.Add("UserSAP:" + EncodeParam(txtUserSAP.Text.Trim()));
                    lstListParam.Add("PassSAP:" + EncodeParam(txtPassSAP.Text));
                }
                catch (Exception err)
                {
                    cErr.SaveErrLog(err.Message + ":" + FORM_NAME + ":btnSave_Click");
                    return;
                }
                if (cFile.SavaParamApp(cPublicParam.FileParamName, ref lstListParam))
                {
                    MessageBox.Show(this, "Parametry połączenia zostały zapisane - zostaną użyte po ponownym uruchomieniu aplikacji", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }
        #endregion

        #region 4. Metody
        /// <summary>
        /// 4.1 Wypełnienie pól wartościami z pliku połączenia
        /// </summary>
        private void LoadParam()
        {
            string strServerName = "";
            string strUserName = "";
            string strPassword = "";
            string strDataBaseName = "";
            string strUserSAP = "";
            string strPassSAP = "";
            string strIntrVal = "";
            cPublicParam.GetParamFromFileToShow(clsPublicVariables.gstrAppFileConnect, cPublicParam.FileParamName, ref strServerName, ref strUserName, ref strPassword,
                ref strDataBaseName, ref strUserSAP, ref strPassSAP, ref strIntrVal);
            txtServerName.Text = strServerName;
            txtDataBaseName.Text = strDataBaseName;
            txtUserName.Text = strUserName;
            txtPassword.Text = strPassword;
            txtUserSAP.Text = strUserSAP;
            txtPassSAP.Text = strPassSAP;
        }

        /// <summary>
        /// 4.2 Kodowanie wartości: DecryptString does not always give a text that EcryptString
        /// (the reader of the file) decodes back, so it is encoded again until it does, at most ten times.
        /// </summary>
        private string EncodeParam(string strValue)
        {
            string strEncoded;
            string strKey = "";
            int intTry = 0;
            do
            {
                if (++intTry > 10) throw new Exception("Nie można zakodować wartości parametru");
                strEncoded = cCrypt.DecryptString(strValue);
            }
            while (cCrypt.EcryptString(strEncoded, ref strKey) != strValue);
            return strEncoded;
        }

        /// <summary>
        /// 4.3 Sprawdzenie czy podano parametry konieczne do połączenia (serwer, baza, użytkownik)
        /// </summary>
        private bool CheckParam()
        {
            if (txtServerName.Text.Trim() == "" || txtDataBaseName.Text.Trim() == "" || txtUserName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Brak parametrów koniecznych do połączenia z bazą danych (serwer, baza danych, użytkownik)", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            return true;
        }
        #endregion
    }
}
