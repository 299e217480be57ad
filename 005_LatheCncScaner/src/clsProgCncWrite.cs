/*
 * Reads and confirms database data for writing CNC programs. Every method runs a command on the
 * connection of the clsConnect created in the constructor and copies the results into ref
 * parameters. Success is reported as a bool, or as a nonzero entry for GetDocEntryFromDocNum. A
 * SqlException is logged through clsError.SaveErrLog with the class and method name appended and
 * becomes a false or 0 result, while other exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Scripting;

namespace LatheCncScaner
{
    class clsProgCncWrite
    {
        private const string CLASS_NAME = "clsProgCncWrite";

        private clsConnect oConect;
        private clsError cErr;
        private clsPublicSQL cSQL;

        private frmProgCncWrite oForm;

        public clsProgCncWrite(frmProgCncWrite Form)
        {
            oForm = Form;

            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        public Boolean GetDataProgram(String strItemCode, int intProgNum, int intLatheNum, int intUserSign, ref String strProgText, 
                                        ref String strProgDesc, ref String strProgNote, ref String strProgDef, ref String strProgDate, 
                                        ref int intProgNumDef, ref String strActive, ref String strErrDesc)
        {
            SqlCommand sqlComm;
            SqlDataReader sqlDrdr;

            Boolean blnIsOk = false;


            try
            {
                String strSQL;

                // Only the item code is sent as a parameter; the three integers are written
                // straight into the command text, in the order program number, lathe number, user
                // sign.
                strSQL = "exec jop_cnc_prog_getdata @ItemCode," + intProgNum + "," + intLatheNum.ToString() + ","
                        + intUserSign;

                sqlComm = new SqlCommand(strSQL, oConect.Connection);
                // A null item code is sent as DBNull instead of leaving the parameter without a
                // value.
                sqlComm.Parameters.AddWithValue("@ItemCode", (object)strItemCode ?? DBNull.Value);

                sqlDrdr = sqlComm.ExecuteReader();

                // Each row overwrites the outputs, so with several rows the last one decides; no
                // rows leaves every ref argument unchanged and returns false.
                while(sqlDrdr.Read())
                {
                    // A nonzero Err column marks an error row: only strErrDesc is set, and the
                    // program fields keep the values they came in with.
                    if (Convert.ToInt32(sqlDrdr["Err"].ToString()) != 0)
                    {
                        strErrDesc = sqlDrdr["ErrDesc"].ToString();
                        blnIsOk = false;
                    }
                    else
                    {
                        strProgText = sqlDrdr["ProgText"].ToString();
                        strProgDesc = sqlDrdr["ProgDesc"].ToString();
                        strProgNote = sqlDrdr["ProgNote"].ToString();
                        strProgDef = sqlDrdr["ProgDef"].ToString();
                        strProgDate = sqlDrdr["ProgDate"].ToString();
                        // Convert.ToInt32 throws if ProgNumDef is NULL, and that exception is not
                        // a SqlException, so the catch below does not handle it.
                        intProgNumDef = Convert.ToInt32(sqlDrdr["ProgNumDef"]);
                        strActive = sqlDrdr["Active"].ToString();

                        blnIsOk = true;
                    }
                }
                sqlDrdr.Close();
            }
            catch (SqlException e)
            {
                blnIsOk = false;
                cErr.SaveErrLog(e.Message + ":clsProgCncWrite:GetDataProgram");
            }

            return blnIsOk;
        }

        public int GetDocEntryFromDocNum(int intDocNumProd, int intTransType)
        {
            int intRet = 0;

            String strSQL = "";

            try
            {
                // Only the production-order type builds a query; for any other type strSQL stays
                // empty.
                switch (intTransType)
                {
                    case clsPublicVariables.cintTransTypeProdOrd:
                        strSQL = "select DocEntry from OWOR(nolock) where DocNum = " + intDocNumProd.ToString();
                        break;
                }

                SqlCommand sqlComm = new SqlCommand(strSQL, oConect.Connection);

                SqlDataReader sqlDrdr = sqlComm.ExecuteReader();

                // The last DocEntry read is the one returned; with no matching row the result
                // stays 0, the same value returned after a SqlException.
                while (sqlDrdr.Read())
                {
                    intRet = Convert.ToInt32(sqlDrdr["DocEntry"].ToString());
                }
                sqlDrdr.Close();
            }
            catch (SqlException e)
            {
                intRet = 0;
                cErr.SaveErrLog(e.Message + ":clsProgCncWrite:GetDocEntryFromDocNum");
            }

            return intRet;
        }

        public Boolean ConfirmDocNumProd(int intDocNumProd, int intUserSign, ref String strErrDesc)
        {
            Boolean blnIsOk = true;

            int intRet = -1;

            SqlConnection myConnection;
            SqlCommand myCommand;
            SqlParameter myParameter;

            myConnection = oConect.Connection;

            myCommand = new SqlCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandText = "jop_cnc_confirm_docnum_prod";
            // Slot 0 receives the procedure's return value, which is read back after execution as
            // the success code.
            myCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4,
                                                        ParameterDirection.ReturnValue, 10, 0, null,
                                                        DataRowVersion.Current, false, null, "", "",
                                                        ""));
            myCommand.Parameters.Add("@DocNumProd", SqlDbType.Int).Value = intDocNumProd;
            myCommand.Parameters.Add("@UserSign", SqlDbType.Int).Value = intUserSign;



            // @ErrDesc must stay the last parameter added, because it is read back by the index
            // Count - 1.
            myParameter = myCommand.Parameters.Add("@ErrDesc", System.Data.SqlDbType.NVarChar, 255);
            myParameter.Direction = ParameterDirection.Output;

            try
            {
                myCommand.ExecuteNonQuery();

                // For example, a return value of 0 keeps blnIsOk true while -1 makes it false
                // below; either way strErrDesc carries the procedure's message.
                intRet = (int)myCommand.Parameters[0].Value;
                strErrDesc = (String)myCommand.Parameters[(myCommand.Parameters.Count - 1)].Value;

                myCommand = null;
            }
            catch (SqlException e)
            {
                myCommand = null;
                cErr.SaveErrLog(e.Message + ":clsProgCncWrite:ConfirmDocNumProd");
                blnIsOk = false;
                strErrDesc = e.Message;
            }

            // After a SqlException intRet is still -1, so this check also gives false, and
            // strErrDesc then holds the exception message.
            if (intRet < 0)
            {
                blnIsOk = false;
            }

            return blnIsOk;
        }

        public Boolean GetDataDocProd(int intDocEntryProd, ref int intDocNum, ref String strCardCode, ref String strCardName, 
                                        ref String strItemCode, ref String strItemName)
        {
            SqlCommand sqlComm;
            SqlDataReader sqlDrdr;

            Boolean blnIsOk = false;

            try
            {
                // The DocEntry is written into the command text as a number; the procedure's row
                // supplies the DocNum, card and item fields.
                String strSQL = "exec jop_cnc_prod_data " + intDocEntryProd.ToString();
                sqlComm = new SqlCommand(strSQL, oConect.Connection);

                sqlDrdr = sqlComm.ExecuteReader();
                // The result becomes true once any row is read, and the last row's values are the
                // ones left in the ref arguments.
                while (sqlDrdr.Read())
                {
                    intDocNum = Convert.ToInt32(sqlDrdr["DocNum"].ToString());
                    strCardCode = sqlDrdr["CardCode"].ToString();
                    strCardName = sqlDrdr["CardName"].ToString();
                    strItemCode = sqlDrdr["ItemCode"].ToString();
                    strItemName = sqlDrdr["ItemName"].ToString();

                    blnIsOk = true;
                }
                sqlDrdr.Close();
            }
            catch (SqlException e)
            {
                blnIsOk = false;
                cErr.SaveErrLog(e.Message + ":clsProgCncWrite:GetDataDocProd");
            }

            return blnIsOk;
        }

        public Boolean GetDataProgramChange(int intRecId, ref String strProgText)
        {
            Boolean blnIsOk = false;

            SqlCommand sqlComm;
            SqlDataReader sqlDrdr;

            String strSQL = "";

            try
            {

                // Reads the program text stored for a single change record, chosen by its RecId.
                strSQL = "select ProgText from jop_adn_item_cnc_prog_change(nolock) where RecId = " + intRecId.ToString();

                sqlComm = new SqlCommand(strSQL, oConect.Connection);

                sqlDrdr = sqlComm.ExecuteReader();

                while (sqlDrdr.Read())
                {
                    strProgText = sqlDrdr["ProgText"].ToString();
                    blnIsOk = true;

                }
                sqlDrdr.Close();
            }
            catch (SqlException e)
            {
                // On a SqlException the text is cleared here rather than left as it came in.
                blnIsOk = false;
                strProgText = "";
                cErr.SaveErrLog(e.Message + ":clsProgCncWrite:GetDataProgramChange");
            }

            return blnIsOk;
        }
    }
}
