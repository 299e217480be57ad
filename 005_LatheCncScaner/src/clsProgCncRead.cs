/*
 * Saves a lathe program record by running the stored procedure jop_adn_item_cnc_save on the
 * connection held by clsConnect and reading back its result rows. SaveProgram sends the text
 * fields as named parameters and puts the numeric fields straight into the command text. Each
 * result row either carries a nonzero Err with an ErrDesc, or a ProgNumNew. Exceptions are caught,
 * logged through clsError with the method and class name, and returned as false along with the
 * exception message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace LatheCncScaner
{
    class clsProgCncRead
    {
        //Object -
        private const string CLASS_NAME = "clsProgCncRead";
        /// <summary>
        /// Writes the error log entry in the catch block of SaveProgram.
        /// </summary>
        private clsError cErr;
        //***************************************************
        private clsConnect oConect;
        private clsPublicSQL cSQL;
        private frmProgCncRead oForm;
        /// <summary>
        /// The form is only stored and SaveProgram never reads it, so callers such as
        /// frmProgCncItemDetal pass null.
        /// </summary>
        public clsProgCncRead(frmProgCncRead Form)
        {
            oForm = Form;
            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        //******* method ********************************************************

        public bool SaveProgram(string strOperation, string strItemCode, int intProgNum, int intProgLathe, string strProgText, string strProgDesc,
                    string strProgNote, string strProgDef, string strActive, string strFileDisk, int intUserSign,
                      string strCreateFrom, int intLatheNumAdd, ref int intProgNumNew, ref string strErrDesc)
        {
            // Starts as true, so if the procedure returns no rows the method reports success and
            // leaves intProgNumNew unchanged.
            bool blnReturn = true;
            SqlDataReader dr = null;
            try
            {
                // The procedure takes its arguments by position, so this order has to match it.
                // The integers go in as literal text; for example, intProgNum -1 becomes "-1" in
                // the command.
                string strSQL = "exec jop_adn_item_cnc_save "
                    + "@Operation,@ItemCode," + intProgNum + "," + intProgLathe + ",@ProgText,"
                    + "@ProgDesc,@ProgNote,@ProgDef,@Active,@FileDisk,"
                    + intUserSign + ","
                    + "@CreateFrom," + intLatheNumAdd;
                
                SqlCommand cmd = new SqlCommand(strSQL, oConect.Connection);
                // A null string is sent as DBNull, so the procedure receives SQL NULL for that
                // argument.
                cmd.Parameters.AddWithValue("@Operation", (object)strOperation ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ItemCode", (object)strItemCode ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ProgText", (object)strProgText ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ProgDesc", (object)strProgDesc ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ProgNote", (object)strProgNote ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ProgDef", (object)strProgDef ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Active", (object)strActive ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@FileDisk", (object)strFileDisk ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CreateFrom", (object)strCreateFrom ?? DBNull.Value);
                dr = cmd.ExecuteReader();
                // Every row overwrites blnReturn, so when there are several rows the last one
                // decides the result.
                while (dr.Read())
                {
                    //-- wg err ---
                    if (Convert.ToInt32(dr["Err"].ToString()) != 0)
                    {
                        strErrDesc = dr["ErrDesc"].ToString();
                        blnReturn = false;
                    }
                    else
                    {
                        // The ref output is set only by a success row.
                        intProgNumNew = Convert.ToInt32(dr["ProgNumNew"].ToString());
                        blnReturn = true;
                    }
                }
                dr.Close();
            }
            catch (Exception exp)
            {
                blnReturn = false;
                strErrDesc = exp.Message;
                cErr.SaveErrLog(exp.Message + ":SaveProgram:" + CLASS_NAME);
                // This path closes the reader only if it was opened. The connection belongs to
                // oConect and is not closed here.
                if (dr != null) dr.Close();
            }
            return blnReturn;
        }

    }
}
