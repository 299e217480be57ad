using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

namespace LatheCncScaner
{
    /// <summary>
    /// Application and user parameters stored in the database
    /// </summary>
    class clsParamApp
    {
        //Look Class Name
        private const string CLASS_NAME = "clsParamApp";

        /// <summary>
        /// One connection object is shared by every method of this instance; each method opens a
        /// reader or command on it and expects no other reader to be open at the same time.
        /// </summary>
        private clsConnect oConect;

        private clsError cErr;
        private clsPublicSQL cSQL;

        //Create Constructor
        public clsParamApp()
        {
            oConect = new clsConnect();

            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        /// <summary>
        /// GetParamUser - reads one user parameter
        /// </summary>
        /// <param name="intUserSign">user sign</param>
        /// <param name="strParamName">parameter (column) name</param>
        /// <param name="strDefValue">default value</param>
        /// <returns>parameter value, the default when no row is found or on error</returns>
        public string GetParamUser(int intUserSign, string strParamName, string strDefValue)
        {
            string strTmp = strDefValue;
            SqlDataReader oRead = null;

            try
            {
                string strSQL = null;
                SqlCommand oCmd;

                // The column name is spliced into the SQL text as a bracketed identifier; doubling
                // any ']' keeps it inside the brackets. A null name becomes "[]", which the server
                // rejects, so the catch returns the default.
                strSQL = "select [" + (strParamName ?? "").Replace("]", "]]") + "]  from jop_cnc_param_user(nolock) where UserSign = " + intUserSign;

                oCmd = new SqlCommand(strSQL, oConect.Connection);
                oRead = oCmd.ExecuteReader();
                while (oRead.Read())
                {
                    // If several rows match the user sign, the last row read wins. With no rows,
                    // the default passed in is returned unchanged.
                    strTmp = Convert.ToString(oRead[strParamName]);

                }
            }
            catch (SqlException exc)
            {
                cErr.SaveErrLog(exc.Message + ":" + "clsParamApp" + ":" + "GetParamUser");
                strTmp = strDefValue;
            }
            finally
            {
                if (oRead != null) oRead.Close();
            }

            return strTmp;

        }

        /// <summary>
        /// SaveParamUser - saves one user parameter
        /// </summary>
        /// <param name="intUserSign">user sign</param>
        /// <param name="strParamName">parameter name</param>
        /// <param name="strParamValue">parameter value</param>
        /// <param name="strErrDesc">error description</param>
        /// <returns></returns>
        public bool SaveParamUser(int intUserSign, string strParamName, string strParamValue, ref string strErrDesc)
        {
            bool bolRet;
            int intExecRet = -1;

            SqlConnection prmConnection = oConect.Connection;
            //Command object
            SqlCommand prmCmd = new SqlCommand();

            // Starts as true and is cleared only by an exception or a negative return value.
            bolRet = true; //Status for Execution

            try
            {

                prmCmd.Connection = prmConnection;
                prmCmd.CommandType = CommandType.StoredProcedure;
                prmCmd.CommandText = "jop_cnc_save_param_app";

                // The return value parameter is added first on purpose: the code later reads it
                // back as Parameters[0], so inserting another parameter ahead of it would make the
                // cast read the wrong value.
                prmCmd.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4,
                    ParameterDirection.ReturnValue, 10, 0,
                    null, DataRowVersion.Current, false, null, "", "", ""));

                prmCmd.Parameters.Add("@UserSign", SqlDbType.Int).Value = intUserSign;

                prmCmd.Parameters.Add("@ParamName", SqlDbType.NVarChar, 30).Value = strParamName;

                prmCmd.Parameters.Add("@ParamValue", SqlDbType.NVarChar, 100).Value = strParamValue;


                // The output parameter must stay the last one added, because its value is read
                // back as Parameters[Count - 1].
                SqlParameter prmErrDesc = prmCmd.Parameters.Add("@ErrDesc", SqlDbType.NVarChar, 255);
                prmErrDesc.Direction = ParameterDirection.Output;

                prmCmd.ExecuteNonQuery();

                // The procedure's return value decides success; any negative value turns the
                // result into false even when no exception was thrown.
                intExecRet = (int)prmCmd.Parameters[0].Value;
                // If the procedure leaves @ErrDesc unset, its value is DBNull and this cast throws
                // an InvalidCastException, which the SqlException handler does not catch.
                strErrDesc = (string)prmCmd.Parameters[prmCmd.Parameters.Count - 1].Value;

                prmCmd = null;

            }
            catch (SqlException exc)
            {
                string strMsg = exc.Message;
                prmCmd = null;

                cErr.SaveErrLog(exc.Message + ":" + "clsParamApp" + ":" + "SaveParamUser");
                bolRet = false;
            }

            // intExecRet starts at -1, so a failure before the return value is read also yields
            // false here.
            if (intExecRet < 0) bolRet = false;

            return bolRet;
        }

        /// <summary>
        /// SavePlayEfectSong - saves the sound effect settings
        /// </summary>
        /// <param name="strSound_1">sound 1</param>
        /// <param name="strSound_2">sound 2</param>
        /// <param name="strSound_3">sound 3</param>
        /// <param name="intUserSign">user sign</param>
        /// <param name="strErrDesc">error description</param>
        /// <returns></returns>
        public bool SavePlayEfectSong(string strSound_1, string strSound_2, string strSound_3,
                                    int intUserSign, ref string strErrDesc)
        {
            // Starts as false, so an empty result set from the procedure counts as a failure with
            // strErrDesc left untouched.
            bool bolRet = false;
            SqlDataReader oRead = null;

            try
            {
                // Text values go through cSQL.TString before being concatenated into the exec
                // statement; the user sign is an int and is appended as plain digits.
                string strSQL = "exec jop_cnc_save_param_sound " + cSQL.TString(strSound_1) + "," +
                                                cSQL.TString(strSound_2) + "," +
                                                cSQL.TString(strSound_3) + "," +
                                                intUserSign;

                SqlCommand oCmd = new SqlCommand(strSQL, oConect.Connection);
                oRead = oCmd.ExecuteReader();
                while (oRead.Read())
                {

                    // The procedure reports its own outcome in an Err column; 0 means success and
                    // any other value copies ErrDesc back to the caller. With several rows, the
                    // last row decides the result.
                    if (Convert.ToInt32(oRead["Err"]) == 0)
                    {
                        bolRet = true;
                    }
                    else
                    {
                        strErrDesc = oRead["ErrDesc"].ToString();
                        bolRet = false;
                    }
                }
            }
            catch (SqlException exc)
            {

                cErr.SaveErrLog(exc.Message + ":" + "clsParamApp" + ":" + "SavePlayEfectSong");
                bolRet = false;
            }
            finally
            {
                if (oRead != null) oRead.Close();
            }

            return bolRet;
        }

        /// <summary>
        /// SaveParamPortRS232 - saves the serial port settings of a lathe
        /// </summary>
        /// <param name="intLatheNum">lathe number</param>
        /// <param name="strComNum">port name</param>
        /// <param name="intBaudRate">baud rate</param>
        /// <param name="strParity">parity</param>
        /// <param name="strBitStop">stop bits</param>
        /// <param name="intDataBist">data bits</param>
        /// <param name="strDtrEnable">DTR enable</param>
        /// <param name="strRtsEnable">RTS enable</param>
        /// <param name="strHandshake">handshake</param>
        /// <param name="intUserSign">user sign</param>
        /// <param name="strErrDesc">error description</param>
        /// <returns></returns>
        public bool SaveParamPortRS232(int intLatheNum, string strComNum, int intBaudRate, string strParity, string strBitStop, int intDataBist,
                                       string strDtrEnable, string strRtsEnable, string strHandshake, 
                                       int intUserSign, ref string strErrDesc)
        {
            bool bolRet = false;
            SqlDataReader oRead = null;

            try
            {
                // Argument order must match the parameter order of jop_cnc_save_param_rs232, since
                // the values are passed positionally, not by name.
                string strSQL = "exec jop_cnc_save_param_rs232 " + intLatheNum + "," +
                                                    cSQL.TString(strComNum) + "," +
                                                    intBaudRate + "," +
                                                    cSQL.TString(strParity) + "," +
                                                    cSQL.TString(strBitStop) + "," +
                                                    intDataBist + "," +
                                                    cSQL.TString(strDtrEnable) + "," +
                                                    cSQL.TString(strRtsEnable) + "," +
                                                    cSQL.TString(strHandshake) + "," +
                                                    intUserSign;

                SqlCommand oCmd = new SqlCommand(strSQL, oConect.Connection);
                oRead = oCmd.ExecuteReader();
                while (oRead.Read())
                {

                    // Same Err/ErrDesc convention as the other save procedures; the last row read
                    // decides the result.
                    if (Convert.ToInt32(oRead["Err"]) == 0)
                    {
                        bolRet = true;
                    }
                    else
                    {
                        strErrDesc = oRead["ErrDesc"].ToString();
                        bolRet = false;
                    }
                }
            }
            catch (SqlException exc)
            {

                cErr.SaveErrLog(exc.Message + ":" + "clsParamApp" + ":" + "SaveParamPortRS232");
                bolRet = false;
            }
            finally
            {
                if (oRead != null) oRead.Close();
            }

            return bolRet;
        }

        /// <summary>
        /// GetParamRs232 - reads the serial port settings of the user
        /// </summary>
        /// <param name="intUserSign">user sign</param>
        /// <param name="intLatheNum">lathe number</param>
        /// <param name="strComNum">port name</param>
        /// <param name="intBaudRate">baud rate</param>
        /// <param name="strParity">parity</param>
        /// <param name="strBitStop">stop bits</param>
        /// <param name="intDataBist">data bits</param>
        /// <param name="strDtrEnable">DTR enable</param>
        /// <param name="strRtsEnable">RTS enable</param>
        /// <param name="strHandshake">handshake</param>
        /// <returns></returns>
        public bool GetParamRs232(int intUserSign, ref int intLatheNum, ref string strComNum, ref int intBaudRate, ref string strParity, ref string strBitStop, ref int intDataBist,
                                       ref string strDtrEnable, ref string strRtsEnable, ref string strHandshake)
        {
            // Stays false when no row comes back or Err is nonzero, and in that case every ref
            // argument keeps the value the caller passed in.
            bool bolRet = false;
            SqlDataReader oRead = null;

            try
            {
                string strSQL = "exec jop_cnc_get_param_rs232 " + intUserSign;

                SqlCommand oCmd = new SqlCommand(strSQL, oConect.Connection);
                oRead = oCmd.ExecuteReader();
                while (oRead.Read())
                {

                    // Fields are copied only from rows with Err equal to 0; a later successful row
                    // overwrites values from an earlier one.
                    if (Convert.ToInt32(oRead["Err"]) == 0)
                    {
                        // Convert.ToInt32 throws on DBNull, so a null LatheNum, BaudRate or
                        // DataBist column raises an exception that this handler does not catch.
                        intLatheNum = Convert.ToInt32(oRead["LatheNum"]);
                        strComNum = Convert.ToString(oRead["ComNum"]);
                        intBaudRate = Convert.ToInt32(oRead["BaudRate"]);
                        strParity = Convert.ToString(oRead["Parity"]);
                        strBitStop = Convert.ToString(oRead["BitStop"]);
                        intDataBist = Convert.ToInt32(oRead["DataBist"]);
                        strDtrEnable = Convert.ToString(oRead["DtrEnable"]);
                        strRtsEnable = Convert.ToString(oRead["RtsEnable"]);
                        strHandshake = Convert.ToString(oRead["Handshake"]);

                        bolRet = true;
                    }
                }
            }
            catch (SqlException exc)
            {

                cErr.SaveErrLog(exc.Message + ":" + "clsParamApp" + ":" + "GetParamRs232");
                bolRet = false;
            }
            finally
            {
                if (oRead != null) oRead.Close();
            }

            return bolRet;
        }

        /// <summary>
        /// SaveParamUserApp - saves an application user
        /// </summary>
        /// <param name="intUserSign">user sign</param>
        /// <param name="strOperation">operation</param>
        /// <param name="strLogin">login</param>
        /// <param name="strUserName">user name</param>
        /// <param name="strUserActive">user active</param>
        /// <param name="intLatheNum">lathe number</param>
        /// <param name="intUserSignChange">sign of the changed user</param>
        /// <param name="strErrDesc">error description</param>
        /// <returns></returns>
        public bool SaveParamUserApp(int intUserSign, string strOperation, string strLogin, 
                                    string strUserName, string strUserActive, int intLatheNum, int intUserSignChange, ref string strErrDesc)
        {
            bool bolRet = false;
            SqlDataReader oRead = null;

            try
            {
                // Values are passed positionally, so this order (operation first, then user sign)
                // must match jop_cnc_save_param_user; note it differs from the other save calls,
                // where the user sign comes last.
                string strSQL = "exec jop_cnc_save_param_user " + cSQL.TString(strOperation) + "," +
                                                intUserSign + "," +
                                                cSQL.TString(strLogin) + "," +
                                                cSQL.TString(strUserName) + "," +
                                                cSQL.TString(strUserActive) + "," +
                                                intLatheNum + "," +
                                                intUserSignChange;

                SqlCommand oCmd = new SqlCommand(strSQL, oConect.Connection);
                oRead = oCmd.ExecuteReader();
                while (oRead.Read())
                {

                    // As in the other save methods, Err equal to 0 is success and an empty result
                    // set leaves the method returning false.
                    if (Convert.ToInt32(oRead["Err"]) == 0)
                    {
                        bolRet = true;
                    }
                    else
                    {
                        strErrDesc = oRead["ErrDesc"].ToString();
                        bolRet = false;
                    }
                }
            }
            catch (SqlException exc)
            {

                // Only SqlException is logged; other exceptions, such as conversion errors on the
                // Err column, propagate to the caller.
                cErr.SaveErrLog(exc.Message + ":" + "clsParamApp" + ":" + "SaveParamUserApp");
                bolRet = false;
            }
            finally
            {
                if (oRead != null) oRead.Close();
            }

            return bolRet;
        }
    }
}
