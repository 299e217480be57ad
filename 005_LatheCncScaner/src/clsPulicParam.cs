/*
 * Holds database and SAP connection settings in static fields, so every clsPulicParam instance
 * reads and writes the same values through its properties. GetParamFromFile fills those shared
 * fields from a settings file. It gets the file's lines from clsFile, splits each on ':', and
 * passes the value through clsCrypt.EcryptString. GetParamFromFileToShow parses the file the same
 * way but hands the values back through ref parameters and leaves the shared fields untouched.
 * Both methods log any exception through clsError and return normally, so callers get no error
 * signal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace LatheCncScaner
{
    class clsPulicParam
    {
        /// <summary>
        /// Appended after ';' to every message this class logs, so log entries show where they came
        /// from.
        /// </summary>
        private const string CLASE_NAME = "clsPulicParam";
        private clsError cErr;

        /// <summary>
        /// Static storage: values loaded by one instance stay visible to any later instance for the
        /// life of the process.
        /// </summary>
        private static string gstrServerName;
        private static string gstrDataBaseName;
        private static string gstrUserName;
        private static string gstrPassword;
        private static string gstrUserSAP;
        private static string gstrPassSAP;
        /// <summary>
        /// Public and static, so code can also reach it directly without going through the
        /// FileParamName property.
        /// </summary>
        public static string gstrFileParamName;
        /// <summary>
        /// Stays 0 until something assigns UserSignSap.
        /// </summary>
        public static int gintUserSignSap = 0;
        public static string gstrUserNameSap;


        #region "Public Param"

        public string ServerName
        {
            get { return gstrServerName; }
            set { gstrServerName = value; }
        }

        public string DataBaseName
        {
            get { return gstrDataBaseName; }
            set { gstrDataBaseName = value; }
        }

        public string UserName
        {
            get { return gstrUserName; }
            set { gstrUserName = value; }
        }

        public string Password
        {
            get { return gstrPassword; }
            set { gstrPassword = value; }
        }

        public string UserSAP
        {
            get { return gstrUserSAP; }
            set { gstrUserSAP = value; }
        }

        public string PassSAP
        {
            get { return gstrPassSAP; }
            set { gstrPassSAP = value; }
        }

        public clsPulicParam()
        {
            // Each instance gets its own error logger, while the settings themselves are shared.
            cErr = new clsError();
        }

        public string FileParamName
        {
            get { return gstrFileParamName; }
            set { gstrFileParamName = value; }
        }

        public int UserSignSap
        {
            get { return gintUserSignSap; }
            set { gintUserSignSap = value; }
        }

        public string UserNameSap
        {
            get { return gstrUserNameSap; }
            set { gstrUserNameSap = value; }
        }
        
        /// <summary>
        /// Keys match exactly and are case-sensitive. Unknown keys are ignored, and a repeated key
        /// keeps the value from its last line.
        /// </summary>
        public void GetParamFromFile(string strFilePatch, string strFileName)
        {
            clsFile clsF = new clsFile();
            clsCrypt clsCr = new clsCrypt();
            List<string> listStrLine = new List<string>();
            string err_num = "";
            try
            {
                // listStrLine is filled in place and then walked in file order.
                clsF.CreateFileLineArray(strFilePatch, strFileName, ref listStrLine);
                foreach (string oneLine in listStrLine)
                {
                    string[] strArray;
                    // Only the text between the first and second ':' is used, so for "Server:a:b"
                    // the stored value is built from "a".
                    strArray = oneLine.Split(':');
                    // The key checks are independent ifs rather than else-ifs, but the keys are
                    // distinct, so at most one can match per line.
                    if (strArray[0] == "Server")
                    {
                        // The result goes through the property setter into the shared static
                        // field.
                        ServerName = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "UserDB")
                    {
                        UserName = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "PassDB")
                    {
                        Password = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "DataBase")
                    {
                        DataBaseName = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "UserSAP")
                    {
                        UserSAP = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "PassSAP")
                    {
                        PassSAP = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so keys on later lines keep whatever values they
                // had before the call.
                cErr.SaveErrLog(ex.Message + ";" + CLASE_NAME);
                 
            }
        }

        /// <summary>
        /// The ref parameters are overwritten only for keys found in the file; keys the file lacks
        /// leave the caller's original values in place.
        /// </summary>
        public void GetParamFromFileToShow(string strFilePatch, string strFileName, ref string strServerName, ref string strUserName, ref string strPassword, ref string strDataBaseName, ref string strUserSAP, ref string strPassSAP, ref string strIntrVal)
        {
            clsFile clsF = new clsFile();
            clsCrypt clsCr = new clsCrypt();
            List<string> listStrLine = new List<string>();
            string err_num = "";
            try
            {
                clsF.CreateFileLineArray(strFilePatch, strFileName, ref listStrLine);
                foreach (string oneLine in listStrLine)
                {
                    string[] strArray;
                    strArray = oneLine.Split(':');
                    if (strArray[0] == "Server")
                    {
                        strServerName = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "UserDB")
                    {
                        strUserName = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "PassDB")
                    {
                        strPassword = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "DataBase")
                    {
                        strDataBaseName = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "UserSAP")
                    {
                        strUserSAP = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                    if (strArray[0] == "PassSAP")
                    {
                        strPassSAP = clsCr.EcryptString(strArray[1], ref err_num);
                    }
                }
            }
            catch (Exception ex)
            {
                cErr.SaveErrLog(ex.Message + ";" + CLASE_NAME);
            }
        }

        #endregion
    }
}
