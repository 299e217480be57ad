/*
 * Looks up an item's name by its code in the OITM table, using the shared main connection opened
 * by clsConnect.ConnectToDataBase, and reports whether any row was found.
 */
using System;
using System.Data.SqlClient;

namespace LatheCncScaner
{
    class clsItem
    {

        #region CONST
        private const string CLASS_NAME = "clsItem";
        #endregion

        #region FIELD
        private clsConnect oConect;
        private clsError cErr;
        private clsPublicSQL cSQL;
        #endregion

        public clsItem()
        {
            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        #region PUBLIC
        /// <summary>
        /// Pobiera dane na temat Product
        /// </summary>
        /// <param name="strItemCode"></param>
        /// <returns></returns>
        public bool GetItemName(string strItemCode, ref string strItemName)
        {
            bool blnRetVal = false;
            SqlCommand oCommand;
            SqlDataReader dtrReader = null;
            string strSQLString = "";
            //1.
            try
            {
                strSQLString = "select ItemName from OITM(nolock) where ItemCode = @ItemCode";
                //2.
                oCommand = new SqlCommand(strSQLString, oConect.Connection);
                // A null code is sent as DBNull. Since "ItemCode = NULL" is never true in SQL,
                // that case finds no row and returns false.
                oCommand.Parameters.AddWithValue("@ItemCode", (object)strItemCode ?? DBNull.Value);
                dtrReader = oCommand.ExecuteReader();
                // Each row overwrites strItemName, so with several matches the last one wins. With
                // no match the caller's value stays and the result stays false.
                while (dtrReader.Read())
                {
                    strItemName = dtrReader["ItemName"].ToString();
                    blnRetVal = true;
                }
                dtrReader.Close();
            }
            catch (SqlException eError)
            {
                // On a SqlException the reader is closed if it was opened, the error is logged,
                // and false is returned.
                blnRetVal = false;
                cErr.SaveErrLog(eError.Message + ":clsItem:GetDataItem");
                if (dtrReader != null) dtrReader.Close();
            }
            return blnRetVal;
        }
        #endregion
    }
}
