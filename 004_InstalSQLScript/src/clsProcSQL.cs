using System;
using InstalSQLScript;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace InstalSQLScript
{
    class clsProcSQL
    {
        private const string CLASS_NAME = "clsProcSQL";
        private clsConnect oConect;
        private clsError cErr;
        private clsPublicSQL cSQL;

        public clsProcSQL()
        {
            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        //****************************************************************
        //* Descripcion:  Metodo que ejecuta una sentencia del tipo 
        //*               Insert,Update,delete  en la base de datos
        //* Parametros:   strSQL(Entrada), Sentencia a ejecutar.
        //* Retornos:     Si la sentencia se ejecuto correctamente retorna
        //*               true caso contrario false.
        //***************************************************************
        public bool ExecuteSQLString(string strSQL)
        {
            bool blnResult = false;
            SqlCommand objCommand;
            SqlDataReader objReader;

            // Only SqlException is caught; any other exception from creating or running the
            // command reaches the caller.
            try
            {
                objCommand = new SqlCommand(strSQL, oConect.Connection);
                // A reader is opened and closed without reading rows, so the call counts as
                // success once the batch is accepted, whatever it returns.
                objReader = objCommand.ExecuteReader();
                objReader.Close();
                blnResult = true;
            }
            catch (SqlException oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsProcSQL:ExecuteSQLString");
                // The statement text is logged next to the message so the failing script line can
                // be found in the error log.
                cErr.SaveErrLog(strSQL + ":clsProcSQL:ExecuteSQLString");
                blnResult = false;
            }


            return blnResult;
        }

        //****************************************************************
        //* Descripcion:  Metodo que ejecuta una sentencia del tipo 
        //*               Insert,Update,delete  en la base de datos.La siguiente
        //*               funcion asume que la q se envia es un store procedure
        //*               y que va retornar un valor Return
        //* Parametros:   strSQL(Entrada), Sentencia a ejecutar.
        //* Retornos:     Si la sentencia se ejecuto correctamente retorna
        //*               true caso contrario false.
        //***************************************************************
        public bool ExecuteSQLStringRetValue(string strSQL)
        {
            // Starts as success, so a result with no rows leaves intRetVal at 0 and still returns
            // true.
            bool blnResult = true;
            SqlCommand objCommand;
            SqlDataReader objReader = null;
            int intRetVal = 0;
            try
            {
                objCommand = new SqlCommand(strSQL, oConect.Connection);
                objReader = objCommand.ExecuteReader();

                // Every row overwrites intRetVal, so only the Status of the last row decides the
                // outcome. For rows with Status 5 then 0 the method returns true.
                while (objReader.Read())
                {
                    // Needs a numeric column named Status in the result; if it is missing or not a
                    // number, the exception is logged below and the call returns false.
                    intRetVal = Convert.ToInt32(objReader["Status"].ToString());
                }
                // Any nonzero status, negative or positive, counts as failure.
                if (intRetVal != 0)
                {
                    blnResult = false;
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsProcSQL:ExecuteSQLStringRetValue");
                blnResult = false;
            }
            finally
            {
                if (objReader != null) objReader.Close();
            }

            return blnResult;
        }
    }
}
