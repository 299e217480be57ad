/*
 * Runs the stored procedure zenvitix_cnc_move_prog_item on the shared main connection, passing an
 * item code and two one-character flags, and hands back the procedure's error text and output item
 * code. The procedure's return value decides the outcome: a negative value means failure, and a
 * positive one asks the caller to show a message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LatheCncScaner
{
    class clsProgCncItem
    {

        #region CONST
        private const string CLASS_NAME = "clsProgCncItem";
        #endregion

        #region FIELD
        private clsConnect oConect;
        private clsError cErr;
        private clsPublicSQL cSQL;
        #endregion

        private frmProgCncItem oForm;

        public clsProgCncItem(frmProgCncItem Form)
        {
            oForm = Form;
            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        #region PUBLIC
        /// <summary>
        /// Pobiera rekordy
        /// </summary>
        /// <param name="strItemCode"></param>
        /// <param name="strErrDesc"></param>
        /// <returns></returns>
        public bool GetSerchItems(string strItemCode, string strSerchStat, string strProgItem, ref string strItemCodeOut, ref string strErrDesc, ref bool blnShowMsg)
        {
            bool blnRetVal = true;
            int intRetVal = 0;
            SqlConnection oCnn = oConect.Connection;
            SqlCommand oCommand = new SqlCommand();
            try
            {
                oCommand.Connection = oCnn;
                oCommand.CommandType = CommandType.StoredProcedure;
                oCommand.CommandText = "zenvitix_cnc_move_prog_item";
                //1.
                oCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, 10, 0, null, DataRowVersion.Current, false, null, "", "", ""));
                //2.
                oCommand.Parameters.Add("@ItemCode", SqlDbType.NVarChar, 20).Value = strItemCode;
                oCommand.Parameters.Add("@SerchStat", SqlDbType.Char, 1).Value = strSerchStat;
                oCommand.Parameters.Add("@ProgItem", SqlDbType.Char, 1).Value = strProgItem;
                // Both outputs are declared with sizes of 500 and 20 characters, and the procedure
                // fills them in.
                SqlParameter oRetValErrDesc = oCommand.Parameters.Add("@ErrDesc", SqlDbType.NVarChar, 500);
                SqlParameter oRetValItemCodeOut = oCommand.Parameters.Add("@ItemCodeOut", SqlDbType.NVarChar, 20);
                //3.
                oRetValErrDesc.Direction = ParameterDirection.Output;
                oRetValItemCodeOut.Direction = ParameterDirection.Output;
                //4.
                oCommand.ExecuteNonQuery();
                //5.
                intRetVal = (int)oCommand.Parameters[0].Value;
                // Results are read by position, not by name, so the return value must stay the
                // first parameter added and the two outputs the last two. Both casts need non-null
                // outputs, because a NULL output comes back as DBNull.
                strErrDesc = (string)oCommand.Parameters[oCommand.Parameters.Count - 2].Value;
                strItemCodeOut = (string)oCommand.Parameters[oCommand.Parameters.Count - 1].Value;
                oCommand = null;
            }
            catch (SqlException eErr)
            {
                string strErr = eErr.Message;
                oCommand = null;
                // Setting -1 sends the failure through the check below to a false result, and
                // clearing blnShowMsg asks for no message; the exception text goes back in
                // strErrDesc.
                intRetVal = -1;
                strErrDesc = eErr.Message;
                blnShowMsg = false;
                cErr.SaveErrLog(eErr.Message + ":clsProgCncItem:GetSerchItems");
            }
            // A negative value gives false. A zero keeps true and leaves blnShowMsg as the caller
            // passed it. A positive value keeps true and sets blnShowMsg.
            if (intRetVal < 0)
            {
                blnRetVal = false;
            }
            if (intRetVal > 0)
            {
                blnShowMsg = true;
            }
            return blnRetVal;
        }
        #endregion
    }
}
