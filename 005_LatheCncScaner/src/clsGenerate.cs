/*
 * Looks up one row by key from each of two database tables, a user by sign and a service by ID,
 * and hands the columns back through ref parameters. Each method returns a bool that tells whether
 * a row was read. Both methods run a parameterised query on the connection held by clsConnect and
 * log SQL errors through clsError, tagged with the class and method name.
 */
using System.Windows.Forms;

namespace LatheCncScaner
{
	/// <summary>
	/// Summary description for clsGenerate.
	/// </summary>
	
	internal class clsGenerate
	{
		#region "private"
		private const string CLASS_NAME = "clsGenerate";
		private clsConnect oConect;
		private clsError cErr;
		private clsPublicSQL cSQL;
		private frmGenerate oForm;
		#endregion
		public clsGenerate(frmGenerate Form)
		{
			oForm    = Form;
			oConect  = new clsConnect();
			cErr     = new clsError();
			cSQL     = new clsPublicSQL();
		}
		/// <summary>
		/// Fills the four ref strings from the user row whose UserSign matches. If several rows
		/// come back, the last one read wins. If none come back, the ref values stay as the caller
		/// set them and false is returned; frmLogUser relies on this by presetting strUserActive to
		/// "N".
		/// </summary>
		public bool GetUserData(int  intUserSign,
			ref string strUserLog,ref string strUserName,
			ref string strUserPass,ref string strUserActive)
		
		{
            System.Data.SqlClient.SqlCommand cmd;
			System.Data.SqlClient.SqlDataReader drd = null;
			bool blnStatus=false;
			try
			{
				string strSql = "select UserLog,UserName,UserPass,UserActive from zenvitix_cnc_user(nolock) where UserSign = @UserSign";
                cmd = new System.Data.SqlClient.SqlCommand(strSql, oConect.Connection);
                cmd.Parameters.AddWithValue("@UserSign", intUserSign);
				drd = cmd.ExecuteReader();
				while (drd.Read())
				{
					strUserLog  = drd["UserLog"].ToString();
					strUserName = drd["UserName"].ToString();
					strUserPass = drd["UserPass"].ToString();					
					strUserActive = drd["UserActive"].ToString();
					blnStatus=true;
				}
				drd.Close();
			}
            catch (System.Data.SqlClient.SqlException ex)
			{
				// Only SqlException is caught. The log line is the message, class name and method
				// name joined by colons. The reader is closed here because the Close inside the
				// try block was skipped.
				cErr.SaveErrLog(ex.Message+":"+CLASS_NAME+":GetUserData");
				if (drd != null) drd.Close();
				blnStatus=false;
			}
			return blnStatus;
		}
		/// <summary>
		/// Same pattern as GetUserData, for one service row keyed by ServID.
		/// </summary>
		public bool GetServiceData(int  intServID,ref string strServCode,
			ref string strServName,ref string strServDesc)
		
		{
            System.Data.SqlClient.SqlCommand cmd;
            System.Data.SqlClient.SqlDataReader drd = null;
			bool blnStatus=false;
			try
			{
				string strSql = "select ServCode,ServName,ServDesc from zenvitix_cnc_service(nolock)"+
					" where ServID = @ServID";

                cmd = new System.Data.SqlClient.SqlCommand(strSql, oConect.Connection);
                cmd.Parameters.AddWithValue("@ServID", intServID);
				drd = cmd.ExecuteReader();
				while (drd.Read())
				{
					strServCode = drd["ServCode"].ToString();
					strServName = drd["ServName"].ToString();
					strServDesc = drd["ServDesc"].ToString();
					blnStatus=true;
				}
				drd.Close();
			}
            catch (System.Data.SqlClient.SqlException ex)
			{
				cErr.SaveErrLog(ex.Message+":"+CLASS_NAME+":GetServiceData");
				if (drd != null) drd.Close();
				blnStatus=false;
			}
			return blnStatus;
		}
	}
}
