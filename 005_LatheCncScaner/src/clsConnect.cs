/*
 * Opens and holds SQL Server connections for the program: a main connection, a test connection and
 * one for the TYM installation. Each connect method builds a connection string from the same four
 * arguments, opens a new SqlConnection into its own static field, and reports success by reading
 * the connection state afterwards. Because the fields are static, every clsConnect instance sees
 * the same three connections, including the instances other classes create in their constructors,
 * so one successful connect call is seen everywhere. GetDataBaseList queries through the TYM
 * connection, so ConnectToDataBaseTym must have succeeded first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace LatheCncScaner
{
    class clsConnect
    {

        #region CONST
        private const string CLASE_NAME = "clsConnect";
        #endregion
        #region
        private clsError cErr;
        #endregion
        #region FIELD
        /// <summary>
        /// Static, so the connection opened by ConnectToDataBase is shared by all instances;
        /// clsItem, clsMain and clsProgCncItem read it through Connection.
        /// </summary>
        private static SqlConnection connection;
        /// <summary>
        /// Set by ConnectToDataBaseTym and read by GetDataBaseList.
        /// </summary>
        private static SqlConnection connectionTym;
        /// <summary>
        /// Set only by ConnectToDataBaseTest.
        /// </summary>
        private static SqlConnection connectionTest;
        #endregion
        #region PROPERTY
        public SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }
        public SqlConnection ConnectionTym
        {
            get { return connectionTym; }
            set { connectionTym = value; }
        }
        public SqlConnection ConnectionTest
        {
            get { return connectionTest; }
            set { connectionTest = value; }
        }
        #endregion

        public clsConnect()
        {
            cErr = new clsError();
        }

        /// <summary>
        /// Connection string for the given server, database, user and password; each value is
        /// quoted as the connection-string syntax needs, and null counts as empty.
        /// </summary>
        private static string BuildConnectionString(string strServerName, string strDataBase, string strUserID, string strUserPass)
        {
            return new SqlConnectionStringBuilder { DataSource = strServerName ?? "",
                                 InitialCatalog = strDataBase ?? "",
                                 UserID = strUserID ?? "",
                                 Password = strUserPass ?? "" }.ConnectionString;
        }

        #region PUBLIC
        /// <summary>
        /// Utworzenie połączenia do bazy danych
        /// </summary>
        /// <param name="strServerName"> - nazwa serwera</param>
        /// <param name="strDataBase"> - nazwa bazy danych</param>
        /// <param name="strUserID"> - identyfikator użytkownika</param>
        /// <param name="strUserPass"> - hasło użytkownika</param>
        /// <returns></returns>
        public bool ConnectToDataBase(string strServerName, string strDataBase, string strUserID, string strUserPass)
        {
            string strConectionString;
            bool blnRetVal = false;

            strConectionString = BuildConnectionString(strServerName, strDataBase, strUserID, strUserPass);
            try
            {
                // Each call puts a fresh object into the static field, so the state test below
                // always checks this call's connection and never an earlier one.
                connection = new SqlConnection();
                connection.ConnectionString = strConectionString;
                connection.Open();
            }
            catch (SqlException eError)
            {
                // Only SqlException is handled here. The failure is logged with the method and
                // class names and shown in a message box, and then the method goes on to the state
                // check.
                cErr.SaveErrLog(eError.Message + ";ConnectToDataBase;clsConnect");
                cErr.ShowMessageBox(eError.Message, CLASE_NAME, System.Windows.Forms.MessageBoxIcon.Error);
                blnRetVal = false;
            }

            // This check also runs after a failed Open. The new connection then stays Closed, so
            // the result is false. Comparing the enum name with "Open" is the same as testing
            // ConnectionState.Open.
            if (connection.State.ToString() == "Open")
            {
                blnRetVal = true;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Utworzenie połączenia do bazy danych - TEST
        /// </summary>
        /// <param name="strServerName"> - nazwa serwera</param>
        /// <param name="strDataBase"> - nazwa bazy danych</param>
        /// <param name="strUserID"> - identyfikator użytkownika</param>
        /// <param name="strUserPass"> - hasło użytkownika</param>
        /// <returns></returns>
        public bool ConnectToDataBaseTest(string strServerName, string strDataBase, string strUserID, string strUserPass)
        {
            string strConectionString;
            bool blnRetVal = false;

            strConectionString = BuildConnectionString(strServerName, strDataBase, strUserID, strUserPass);
            try
            {
                // The steps match ConnectToDataBase but use the test field, so trying settings
                // here leaves the main connection untouched.
                connectionTest = new SqlConnection();
                connectionTest.ConnectionString = strConectionString;
                connectionTest.Open();
            }
            catch (SqlException eError)
            {
                cErr.SaveErrLog(eError.Message + ";ConnectToDataBaseTest;clsConnect");
                cErr.ShowMessageBox(eError.Message, CLASE_NAME, System.Windows.Forms.MessageBoxIcon.Error);
                blnRetVal = false;
            }

            if (connectionTest.State.ToString() == "Open")
            {
                blnRetVal = true;
            }

            return blnRetVal;
        }
        /// <summary>
        /// Utworzenie połączenia do bazy danych instalacji TYM
        /// </summary>
        /// <param name="strServerName"> - nazwa serwera</param>
        /// <param name="strDataBase"> - nazwa bazy danych</param>
        /// <param name="strUserID"> - identyfikator użytkownika</param>
        /// <param name="strUserPass"> - hasło użytkownika</param>
        /// <returns></returns>
        public bool ConnectToDataBaseTym(string strServerName, string strDataBase, string strUserID, string strUserPass)
        {
            string strConectionString;
            bool blnRetVal = false;

            strConectionString = BuildConnectionString(strServerName, strDataBase, strUserID, strUserPass);
            try
            {
                // The steps match ConnectToDataBase but use the TYM field that GetDataBaseList
                // reads.
                connectionTym = new SqlConnection();
                connectionTym.ConnectionString = strConectionString;
                connectionTym.Open();
            }
            catch (SqlException eError)
            {
                cErr.SaveErrLog(eError.Message + ";ConnectToDataBaseTym;clsConnect");
                cErr.ShowMessageBox(eError.Message, CLASE_NAME, MessageBoxIcon.Error);
                blnRetVal = false;
            }

            if (connectionTym.State.ToString() == "Open")
            {
                blnRetVal = true;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Pobranie listy baz danych do polaczenia
        /// </summary>
        /// <param name="lstDBList"></param>
        /// <returns></returns>
        public bool GetDataBaseList(ref List<string> lstDBList)
        {
            bool blnRetVal = true;
            //1.
            SqlCommand oCommand;
            SqlDataReader dtrReader = null;
            //3.
            string strSQLDB = "";
            //4.
            try
            {
                // sysdatabases lists every database on the server; the four system databases are
                // filtered out, so only user databases reach the list.
                string strSQLString = @"select name from sysdatabases where name not in('master','tempdb','model','msdb')";
                oCommand = new SqlCommand(strSQLString, this.ConnectionTym);
                dtrReader = oCommand.ExecuteReader();
                // Names are appended to the caller's list, which is not cleared first, so entries
                // from an earlier call stay.
                while (dtrReader.Read())
                {
                    strSQLDB = dtrReader["name"].ToString();
                    lstDBList.Add(strSQLDB);
                }
                dtrReader.Close();
            }
            catch (SqlException eError)
            {
                // Unlike the connect methods, a failure here is only logged, with no message box.
                // Names read before the error remain in the list, and false is returned.
                cErr.SaveErrLog(eError.Message + ";GetDataBaseList;clsConnect");
                if (dtrReader != null) dtrReader.Close();
                blnRetVal = false;
                return blnRetVal;
            }
            return blnRetVal;
        }
        #endregion
    }
}
