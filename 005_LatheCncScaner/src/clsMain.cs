/*
 * Holds the start-up licence check and several settings reads. TestLicenceOnApplication compares a
 * value stored in the registry with the product name and hardware key, weighs two end dates from
 * clsPublicVariables, and calls SetLicencyClient to rewrite the stored date entry when needed. The
 * other methods each run one query through the shared main connection of clsConnect: the sound
 * file names, a per-host user parameter, the service and login bar codes, and the shortest item
 * bar code length. On a SqlException they log through clsError and return a default or false.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace LatheCncScaner
{
    class clsMain
    {
        #region CONST
        private const string CLASS_NAME = "clsMain";
        #endregion

        #region FIELD

        private clsConnect oConect;
        private clsError cErr;
        private clsPublicSQL cSQL;
        private clsAppIni cAppIni;
        private clsCrypt cCrypt;
        #endregion

        /// <summary>
        /// clsMain
        /// </summary>
        public clsMain()
        {
            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
            cAppIni = new clsAppIni();
            cCrypt = new clsCrypt();
        }

        #region PUBLIC METHED
        /// <summary>
        /// Test Klucza
        /// </summary>
        /// <returns></returns>
        public bool TestLicenceOnApplication(bool blnDebug, string strProductName, ref string strMessage)
        {
            //1.
            bool blnRetVal = true;
            //2.
            string strErr = "";
            string strKeyAppPart = "";
            string strRestKeyAppPart = "";
            string strHardwareKey = "";
            string strProcessorType = "";
            string strKeyAppItem = "";
            string strSaveKey = "";
            string strHashKey = "";
            clsCrypt cAppCrypt = new clsCrypt();
            clsAppIni cAppIni = new clsAppIni();
            clsPublicSQL cAppSQL = new clsPublicSQL();

            // The expected key text is the product name, then "+", then the hardware key from
            // clsAppIni; product "P" with hardware key "H" gives "P+H".
            strHardwareKey = cAppIni.GetHardwareKey();
            strProcessorType = strProductName;
            strKeyAppItem = strProcessorType + "+" + strHardwareKey;
            //3.
            strSaveKey = cAppIni.GetRejestrValue("AppKey");
            // The stored AppKey value is passed through EcryptString, and only the part of that
            // result after its first 18 characters is compared below.
            strHashKey = cAppCrypt.EcryptString(strSaveKey, ref strErr);
            //4.
            if (strSaveKey != "" && strSaveKey.Length > 18)
            {
                // This runs only when the stored value is longer than 18 characters. Otherwise
                // strRestKeyAppPart stays empty and can never equal strKeyAppItem, which always
                // holds at least the "+". Trim drops surrounding whitespace before the comparison.
                strKeyAppPart = cAppSQL.Left(strHashKey, 18);
                strRestKeyAppPart = strHashKey.Substring(18).Trim();
            }
            //5.
            DateTime dtmNow = DateTime.Now;
            // Both dates are parsed with the current culture. Text that does not parse throws
            // FormatException out of this method, because nothing here catches it.
            DateTime dtmDataUseProVersion = Convert.ToDateTime(clsPublicVariables.gstrEndDataUseProgramerVersion);
            DateTime dtmDataUseVersion = Convert.ToDateTime(clsPublicVariables.gstrAppDateEndToUseClient);

            TimeSpan tsDataUseProgramerVersion = dtmDataUseProVersion.Subtract(dtmNow);
            TimeSpan tsDataUseClientVersion = dtmDataUseVersion.Subtract(dtmNow);

            // TimeSpan.Days keeps whole days and truncates toward zero. For example, 1.9 days left
            // gives 1, and an end date passed 0.5 days ago gives 0, so a count turns negative only
            // after a full day has passed.
            int intTsDataUseProgramerVersion = tsDataUseProgramerVersion.Days;
            int intTsDataUseClientVersion = tsDataUseClientVersion.Days;

            // When the client end date lies further off than the demo allowance, the stored date
            // entry is rewritten. With an allowance of 30 and 45 days left, 45 > 30, so
            // SetLicencyClient(31, true) writes a date 31 days from now.
            if (intTsDataUseClientVersion > clsPublicVariables.gintDayDemoWersion)
            {
                SetLicencyClient(Convert.ToInt32(clsPublicVariables.gintDayDemoWersion) + 1, true);
            }
            //6.
            if (strKeyAppItem != strRestKeyAppPart)
            {
                // A matching key skips this whole block and returns true with strMessage
                // unchanged. On a mismatch in debug mode the message shows the days left on the
                // programmer date, and the result is false if either count is negative; an expired
                // client date also replaces the message.
                if (blnDebug)
                {
                    if (intTsDataUseProgramerVersion < 0)
                    {
                        strMessage = " :  Wersja Produkcyjna - Ilość Dni Używania : " + intTsDataUseProgramerVersion.ToString();
                    }
                    else
                    {
                        strMessage = " :  Wersja Produkcyjna - Ilość Dni Używania : " + intTsDataUseProgramerVersion.ToString();
                    }
                    blnRetVal = true;
                    if (intTsDataUseClientVersion < 0)
                    {
                        strMessage = "Wygasła licencja wersji demonstracyjnej";
                        blnRetVal = false;
                    }
                    if (intTsDataUseProgramerVersion < 0)
                    {
                        blnRetVal = false;
                    }
                }
                else
                {
                    // Outside debug mode a mismatch fails unless gblnDemoVersion is set.
                    strMessage = "Brak rejestracji aplikacji ";
                    blnRetVal = false;
                    if (!clsPublicVariables.gblnDemoVersion)
                    {
                        strMessage = "Brak rejestracji aplikacji ";
                        blnRetVal = false;
                    }
                    // With the demo flag set, the client day count is shown and logged, and the
                    // result is true while both counts are zero or more. An expired programmer
                    // date replaces the message with the expiry text and logs it.
                    if (clsPublicVariables.gblnDemoVersion)
                    {
                        if (intTsDataUseClientVersion < 0)
                        {
                            strMessage = "Wersja demo : Ilość dni używania aplikacji : " + intTsDataUseClientVersion.ToString();
                            cErr.SaveErrLog(strMessage);
                        }
                        else
                        {
                            strMessage = "Wersja demo : Ilość dni używania aplikacji : " + intTsDataUseClientVersion.ToString();
                            cErr.SaveErrLog(strMessage);
                        }
                        blnRetVal = true;
                        if (intTsDataUseClientVersion < 0)
                        {
                            blnRetVal = false;
                        }
                        if (intTsDataUseProgramerVersion < 0)
                        {
                            strMessage = "Wygasła licencja wersji demonstracyjnej";
                            cErr.SaveErrLog(strMessage);
                            blnRetVal = false;
                        }
                    }
                }
            }
            return blnRetVal;
        }

        /// <summary>
        /// Pobranie danych z zenvitix_cnc_param_sound
        /// </summary>
        public bool GetParamSound(ref string strSoundCplDocOk, ref string strSoundWarning, ref string strSoundWarningExtra)
        {
            int intSoundId = 0;
            bool blnRetVal = false;

            SqlDataReader dtrReader = null;
            try
            {
                //1.
                SqlCommand oCommand;
                //2.
                string strSQLString = @"select SoundId,SoundFile from zenvitix_cnc_param_sound(nolock)";
                //3.
                oCommand = new SqlCommand(strSQLString, oConect.Connection);
                dtrReader = oCommand.ExecuteReader();
                // SoundId 1, 2 and 3 fill the three ref arguments in that order. Rows with other
                // ids are skipped but still make the result true. If an id appears twice the last
                // row wins, and an id with no row leaves its argument as the caller passed it.
                while (dtrReader.Read())
                {
                    blnRetVal = true;
                    intSoundId = Convert.ToInt32(dtrReader["SoundId"]);
                    switch (intSoundId)
                    {
                        case 1:
                            strSoundCplDocOk = Convert.ToString(dtrReader["SoundFile"]);
                            break;
                        case 2:
                            strSoundWarning = Convert.ToString(dtrReader["SoundFile"]);
                            break;
                        case 3:
                            strSoundWarningExtra = Convert.ToString(dtrReader["SoundFile"]);
                            break;
                    }
                    blnRetVal = true;
                }
            }
            catch (SqlException eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsMain:GetParamSound");
                blnRetVal = false;
            }
            finally
            {
                // The finally block closes the reader on every path, including after a caught
                // SqlException.
                if (dtrReader != null) dtrReader.Close();
            }
            return blnRetVal;
        }

        /// <summary>
        /// Pobranie danych z zenvitix_cnc_param_user
        /// </summary>
        public string GetParamUser(int intUserSign, string strParamName, string strDefValue)
        {
            // The default is returned when no row matches, and also after a SqlException, such as
            // the one raised for a column name that does not exist.
            string strRetVal = strDefValue;
            SqlDataReader dtrReader = null;
            try
            {
                //1.
                SqlCommand oCommand;
                //2.
                string strSQLString = "select [" + (strParamName ?? "").Replace("]", "]]") + "]  from zenvitix_cnc_param_user(nolock) where HostName = Host_Name() AND UserSign = " + intUserSign.ToString();
                //3.
                oCommand = new SqlCommand(strSQLString, oConect.Connection);
                // The column name is written into the SQL text in brackets with each ] doubled, so
                // "A]B" becomes [A]]B] and stays a single identifier. Rows are limited to the
                // session's HOST_NAME() and the given user number.
                dtrReader = oCommand.ExecuteReader();
                while (dtrReader.Read())
                {
                    // The reader is indexed by the unescaped name, which is the result column's
                    // name. A NULL value becomes an empty string rather than the default, and with
                    // several rows the last one wins.
                    strRetVal = Convert.ToString(dtrReader[strParamName]);
                }
            }
            catch (SqlException eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsMain:GetParamUser");
                strRetVal = strDefValue;
            }
            finally
            {
                if (dtrReader != null) dtrReader.Close();
            }
            return strRetVal;
        }

        /// <summary>
        /// Pobranie danych z zenvitix_cnc_service
        /// </summary>
        public bool GetServiceListBarCode(ref List<string[]> lstServiceBarCode)
        {
            bool blnRetVal = false;
            SqlDataReader dtrReader = null;
            try
            {
                //1.
                SqlCommand oCommand;
                //2.
                string strSQLString = "select Substring(ServCode,3,len(ServCode) - 2) as BarCode,ServName,'Service' as Status from zenvitix_cnc_service (nolock) ";
                strSQLString += " UNION ALL ";
                strSQLString += " select ('1' + Right('0' + Convert(nvarchar(2),UserSign),2) + UserPass + '10') as BarCode,UserName as ServName,'Login' as Status  from zenvitix_cnc_user(nolock)";
                //3.
                oCommand = new SqlCommand(strSQLString, oConect.Connection);
                // Service rows give their ServCode without its first two characters: for "SV1234",
                // SUBSTRING from position 3 for LEN-2 = 4 characters yields "1234". Login rows
                // join "1", the user number padded to two digits, the UserPass value and "10", so
                // user 7 with "4321" gives "107432110".
                dtrReader = oCommand.ExecuteReader();
                while (dtrReader.Read())
                {
                    // Each entry holds the bar code, the name, and then "Service" or "Login".
                    // Entries are appended to the caller's list without clearing it, and the
                    // result becomes true once any row is read.
                    string[] strRetVal = new string[3];
                    strRetVal[0] = Convert.ToString(dtrReader["BarCode"]);
                    strRetVal[1] = Convert.ToString(dtrReader["ServName"]);
                    strRetVal[2] = Convert.ToString(dtrReader["Status"]);
                    lstServiceBarCode.Add(strRetVal);
                    blnRetVal = true;
                }
            }
            catch (SqlException eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsMain:GetServiceListBarCode");
                blnRetVal = false;
            }
            finally
            {
                if (dtrReader != null) dtrReader.Close();
            }
            return blnRetVal;
        }

        /// <summary>
        /// Min długość kodu kreskowego
        /// </summary>
        /// <returns></returns>
        public int GetMinBarCodeLenght()
        {
            int intRetVal = -1;
            SqlDataReader dtrReader = null;
            try
            {
                //1.
                SqlCommand oCommand;
                //2.
                string strSQLString = @"select  Min(len(CodeBars)) as MinBarCodeLenght from OITM(nolock)";
                //3.
                oCommand = new SqlCommand(strSQLString, oConect.Connection);
                dtrReader = oCommand.ExecuteReader();
                while (dtrReader.Read())
                {
                    // MIN returns NULL when OITM has no rows or no non-null CodeBars, which leaves
                    // -1. The same -1 comes back after a SqlException. LEN does not count trailing
                    // spaces.
                    if (dtrReader["MinBarCodeLenght"] != DBNull.Value)
                    {
                        intRetVal = Convert.ToInt32(dtrReader["MinBarCodeLenght"]);
                    }
                }
            }
            catch (SqlException eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsMain:GetMinBarCodeLenght");
                intRetVal = -1;
            }
            finally
            {
                if (dtrReader != null) dtrReader.Close();
            }
            return intRetVal;
        }

        /// <summary>
        /// clsMain:SetLicencyClient
        /// </summary>
        public void SetLicencyClient(int intDayLic, bool blnNewSign)
        {
            string strValue = "";
            string strFakeValue = "";
            if (!blnNewSign)
            {
                // The registry name is "DNE" plus the version with its dots removed, so version
                // "1.2.3" uses "DNE123" and each version keeps its own entry.
                strValue = cAppIni.GetRejestrValue("DNE" + clsPublicVariables.gstrVersion.Replace(".", ""));
                //Blokada na wartość pustą - sterowanie dostepem
                if (strValue == "")
                {
                    //Blokada na fałszywe  wartości
                    strFakeValue = "";
                    // Only when the entry is empty is the EcryptString result of that value tested
                    // with IsDate; a non-date leads to a default entry being written. An entry
                    // that already holds text is left as it is.
                    if (!cSQL.IsDate(cCrypt.EcryptString(strValue, ref strFakeValue)))
                    {
                        //Default
                        cAppIni.SaveRejestrValue("DNE" + clsPublicVariables.gstrVersion.Replace(".", ""), cCrypt.DecryptString(Convert.ToDateTime(System.DateTime.Now.AddDays(intDayLic).ToString()).ToString()));
                    }
                }
            }
            if (blnNewSign)
            {
                // With blnNewSign set, the entry is overwritten unconditionally. The date
                // intDayLic days from now is formatted in the current culture, parsed back and
                // formatted again, then passed through DecryptString before it is stored.
                cAppIni.SaveRejestrValue("DNE" + clsPublicVariables.gstrVersion.Replace(".", ""), cCrypt.DecryptString(Convert.ToDateTime(System.DateTime.Now.AddDays(intDayLic).ToString()).ToString()));
            }
        }
        #endregion
    }
}
