extern alias installer;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using LatheCncScaner;
using Installer = installer::InstalSQLScript;

namespace Tests
{
    /// <summary>What a workstation has before a job runs: the client installed, the demo database,
    /// the main program connected to it and a user logged in.</summary>
    static class Demo
    {
        public const string Server = "(local)", User = "sa", Password = "Demo123!";

        /// <summary>Runs the client installer (InstalKlient) and points the mail at the stand-in.</summary>
        public static void InstallClient()
        {
            using (var form = new InstalatorReg.frmInstalReg())
            {
                form.Show();
                Ui.Run(() => Ui.Click(form, "BtnInstalClick"));
            }
            PointMailAtStandIn();
        }

        /// <summary>Points the mail settings at the SMTP stand-in on this machine, written with the
        /// program's own encoder, so that no frmMain start mails another host.</summary>
        public static void PointMailAtStandIn()
        {
            var appIni = new clsAppIni();
            appIni.SaveRejestrValue("MS", Encode("127.0.0.1"));
            appIni.SaveRejestrValue("MP", Encode("2525"));
        }

        /// <summary>The program's encoder does not always give a value its decoder reads back;
        /// the installer's values are the ones that do.</summary>
        public static string Encode(string strPlain)
        {
            var crypt = new clsCrypt();
            string strEncoded, strKey = "";
            do strEncoded = crypt.DecryptString(strPlain);
            while (crypt.EcryptString(strEncoded, ref strKey) != strPlain);
            return strEncoded;
        }

        /// <summary>Runs the database installer's own steps: Połącz, then Instaluj.</summary>
        public static Installer.frmMain OpenInstaller(string strPassword)
        {
            var form = new Installer.frmMain();
            form.Show();
            Installer.clsPublicVariable.gstrApplicationPatch = Paths.Part("004_InstalSQLScript");
            Ui.Get<TextBox>(form, "txtLogin").Text = User;
            Ui.Get<TextBox>(form, "txtPassword").Text = strPassword;
            return form;
        }

        public static System.Collections.Generic.List<string> InstallDataBase()
        {
            using (var form = OpenInstaller(Password))
            {
                Ui.Run(() => Ui.Click(form, "btnConnect_Click"));
                return Ui.Run(() => Ui.Click(form, "btnInstal_Click"));
            }
        }

        /// <summary>Connects the main program to the demo database, installing it when missing.</summary>
        public static void Connect()
        {
            using (var master = new SqlConnection("server=" + Server + ";DATABASE=master;UID=" + User + ";PWD=" + Password))
            {
                master.Open();
                var command = new SqlCommand("select name from master.dbo.sysdatabases", master);
                using (var reader = command.ExecuteReader())
                    if (!Enumerable.Range(0, 1000).TakeWhile(i => reader.Read()).Any(i => string.Equals(reader.GetString(0), Paths.DemoDataBase, System.StringComparison.OrdinalIgnoreCase)))
                    {
                        reader.Close();
                        InstallDataBase();
                    }
            }
            new clsConnect().ConnectToDataBase(Server, Paths.DemoDataBase, User, Password);
            var variables = new clsPublicVariables();
            variables.SetStatusConnectDB(true);
            variables.SetParamPatchAplication(System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
        }

        /// <summary>Runs one statement on the demo database (a check or a test's own data) and
        /// returns its first value.</summary>
        public static object Sql(string strSql, params SqlParameter[] aParameters)
        {
            using (var connection = new SqlConnection("server=" + Server + ";DATABASE=" + Paths.DemoDataBase + ";UID=" + User + ";PWD=" + Password))
            {
                connection.Open();
                var command = new SqlCommand(strSql, connection);
                command.Parameters.AddRange(aParameters);
                return command.ExecuteScalar();
            }
        }

        /// <summary>What frmLogUser sets when a user logs in.</summary>
        public static void Login(int intUserSign, string strUserName)
        {
            clsPublicVariables.gintUserSign = intUserSign;
            clsPublicVariables.gstrUserName = strUserName;
            clsPublicVariables.gblnLogUser = true;
            clsPublicVariables.gintLatheNum = 1;
        }
    }
}
