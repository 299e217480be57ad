/*
 * Holds the user-login form together with its own connection, error-logging and SQL helper
 * objects; only a constructor, which creates those helpers, is defined.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

namespace LatheCncScaner
{
    class clsLogUser
    {
        private const string CLASS_NAME = "clsLogUser";

        private clsConnect oConect;
        private clsError cErr;
        private clsPublicSQL cSQL;

        private frmLogUser oForm;

        public clsLogUser(frmLogUser Form)
        {
            oForm = Form;

            oConect = new clsConnect();
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }
    }
}
