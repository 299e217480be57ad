/*
 * Writes timestamped error lines to a log file next to the executable, and shows message boxes for
 * the rest of the installer.
 */
using System;
using Microsoft.Win32;
using Scripting;
using System.Windows.Forms;

namespace InstalatorReg
{
	/// <summary>
	/// Description of clsError.
	/// </summary>
	class clsError
	{
		
		#region "SaveErrLog"
        public void SaveErrLog(string  strMessage)
        {
            
            string appPath = Application.ExecutablePath;
            string startPath = Application.StartupPath;
            // Cuts the executable name off its full path and appends the log file name, so
            // C:\App\Setup.exe becomes C:\App\ErrLog.ini.
            int intPosition = appPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            appPath = appPath.Substring(0, intPosition) + "\\ErrLog.ini";
            FileSystemObject fso = new FileSystemObject();
            TextStream ff;
            // The create flag makes the first call create the file, and later calls append to it.
            // TristateFalse opens the file as ASCII.
            ff = fso.OpenTextFile(appPath, IOMode.ForAppending, true, Tristate.TristateFalse);
            ff.WriteLine( DateTime.Now.ToString()  + ":"+strMessage);
            ff.Close();
        }
        #endregion
        #region "ShowMessageBox"
        public void ShowMessageBox(string strMessage,string strClasName,MessageBoxIcon msgIcon)
        {
            MessageBox.Show(null, strMessage, strClasName, MessageBoxButtons.OK, msgIcon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

        }
        #endregion

    }
}
