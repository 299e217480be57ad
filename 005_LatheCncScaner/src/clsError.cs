/*
 * Writes diagnostic text to log files beside the executable and shows message boxes. SaveErrLog
 * and SaveErrLogDiApp add one timestamped line to a fixed file in the executable's folder.
 * SaveSerialLog and SaveBytyLog write into a subfolder named after the current date and create
 * that folder when it is missing. Every write opens its file through the Scripting
 * FileSystemObject in append mode with create enabled, writes, and closes it at once, so no handle
 * is kept between calls.
 */
using System;
using System.Windows.Forms;
using Scripting;

namespace LatheCncScaner
{
    class clsError
    {
        public void SaveErrLog(String strMessage)
        {
            String strFileName = Application.ExecutablePath;
            String strFolderName = Application.StartupPath;
            // This is the index of the last separator in the full executable path; a path with no
            // separator gives -1, and the Substring below would then throw.
            int i = strFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            // The log path is the executable's folder, found by cutting the path at its last
            // path separator, plus ErrLog.ini.
            strFileName = strFileName.Substring(0, i) + "\\ErrLog.ini";

            Scripting.FileSystemObject fs = new Scripting.FileSystemObjectClass();
            // The file is opened for appending as an ASCII (TristateFalse) stream and is created
            // if it does not exist, so earlier entries are kept.
            Scripting.TextStream TS = fs.OpenTextFile(strFileName, Scripting.IOMode.ForAppending, true, Scripting.Tristate.TristateFalse);

            // Each entry is the local time in the current culture's default format, a colon, and
            // then the message, one entry per line.
            TS.WriteLine(DateTime.Now.ToString() + ":" + strMessage);
            TS.Close();
        }

        /// <summary>
        /// Takes the same steps as SaveErrLog, but the entries go to ErrLogDiApp.ini, so the two
        /// logs stay separate.
        /// </summary>
        public void SaveErrLogDiApp(String strMessage)
        {
            String strFileName = Application.ExecutablePath;
            String strFolderName = Application.StartupPath;
            int i = strFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            strFileName = strFileName.Substring(0, i) + "\\ErrLogDiApp.ini";

            Scripting.FileSystemObject fs = new Scripting.FileSystemObjectClass();
            Scripting.TextStream TS = fs.OpenTextFile(strFileName, Scripting.IOMode.ForAppending, true, Scripting.Tristate.TristateFalse);

            TS.WriteLine(DateTime.Now.ToString() + ":" + strMessage);
            TS.Close();
        }

        public void SaveSerialLog(String strMessage)
        {
            clsPublicSQL cPubSQL = new clsPublicSQL();
            clsFile cFile = new clsFile();

            // La variable booleana indica has salvado el log guarda en disco en la seccion del puero serie
            if (clsPublicVariables.gblnSaveErrLogSerialPort == true)
            {
                String strFileName = Application.ExecutablePath;
                String strFolderName = Application.StartupPath;
                int i = strFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

                // The folder name is a date stamp built from the year, month and day, so one
                // folder collects a whole day's serial logs.
                String strFolderDate = cPubSQL.Right(System.DateTime.Now.Year.ToString(), 2) +
                                    cPubSQL.Right("0" + System.DateTime.Now.Month.ToString(), 2) +
                                    cPubSQL.Right("0" + System.DateTime.Now.Day.ToString(), 2);

                String strFolderPath = strFileName.Substring(0, i) + "\\" + strFolderDate;
                // The dated folder is created on the first write of the day, and later calls reuse
                // it.
                if (cFile.FolderExists(strFolderPath) == false)
                {
                    cFile.CreateFolder(strFolderPath);
                }


                strFileName = strFileName.Substring(0, i) + "\\" + "SerialPort.ini";
                // All of a day's serial messages are appended to the single SerialPort.ini inside
                // that day's folder.
                strFileName = strFolderPath + "\\\\" + "SerialPort.ini";

                Scripting.FileSystemObject fs = new Scripting.FileSystemObjectClass();
                Scripting.TextStream TS = fs.OpenTextFile(strFileName, Scripting.IOMode.ForAppending, true, Scripting.Tristate.TristateFalse);

                TS.WriteLine(DateTime.Now.ToString() + ":" + strMessage);
                TS.Close();
            }
        }

        // Salva los datos recibidos o enviados por el puerto serie
        public void SaveBytyLog(byte[] ComBuffer, String strReadOrWrite)
        {
            // An empty buffer writes nothing and creates neither the folder nor the file.
            if (ComBuffer.Length > 0)
            {
                clsPublicSQL cPubSQL = new clsPublicSQL();
                clsFile cFile = new clsFile();

                String strFileName = Application.ExecutablePath;
                String strFolderName = Application.StartupPath;
                int i = strFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

                // The file stamp is the date, an underscore, then the hour, minute, second and a
                // millisecond field, so calls in different seconds get separate files; a call that
                // produces an existing name appends to that file.
                String strNombreArchivo = cPubSQL.Right(System.DateTime.Now.Year.ToString(), 2)
                                       + cPubSQL.Right("0" + System.DateTime.Now.Month.ToString(), 2)
                                       + cPubSQL.Right("0" + System.DateTime.Now.Day.ToString(), 2) + "_"
                                       + cPubSQL.Right("0" + System.DateTime.Now.Hour.ToString(), 2)
                                       + cPubSQL.Right("0" + System.DateTime.Now.Minute.ToString(), 2)
                                       + cPubSQL.Right("0" + System.DateTime.Now.Second.ToString(), 2)
                                       + cPubSQL.Right("0" + System.DateTime.Now.Millisecond.ToString(), 2);


                String strFolderDate = cPubSQL.Right(System.DateTime.Now.Year.ToString(), 2) +
                                    cPubSQL.Right("0" + System.DateTime.Now.Month.ToString(), 2) +
                                    cPubSQL.Right("0" + System.DateTime.Now.Day.ToString(), 2);

                String strFolderPath = strFileName.Substring(0, i) + "\\" + strFolderDate;
                if (cFile.FolderExists(strFolderPath) == false)
                {
                    cFile.CreateFolder(strFolderPath);
                }


                // The name is the caller's read or write tag, an underscore, the stamp and .ini,
                // placed inside the day's folder.
                strFileName = strFolderPath + "\\" +  strReadOrWrite + "_" + strNombreArchivo + ".ini";

                Scripting.FileSystemObject fs = new Scripting.FileSystemObjectClass();
                Scripting.TextStream TS = fs.OpenTextFile(strFileName, Scripting.IOMode.ForAppending, true, Scripting.Tristate.TristateFalse);

                int intHex;
                int intDec;
                char charAsc;
                String strHex;

                // i is reused here; the separator index is no longer needed because every path was
                // built above.
                for (i = 0; i < ComBuffer.Length; i++)
                {
                    intHex = 0;
                    intDec = 0;
                    charAsc = 'X';
                    strHex = "";

                    intHex = ComBuffer[i];
                    // The hex is uppercase with no padding: byte 10 gives "A" and byte 255 gives
                    // "FF".
                    strHex = intHex.ToString("X");

                    intDec = Convert.ToInt32(strHex, 16);
                    // Parsing the hex back gives the byte's value, which is turned into a char;
                    // for example, byte 65 writes the line Byte:65:Hex:41:Asc:A.
                    charAsc = Convert.ToChar(intDec);


                    TS.WriteLine("Byte:" + ComBuffer[i].ToString() + ":Hex:" + strHex + ":Asc:" + charAsc);
                }

                TS.Close();
            }
        }

        public void ShowMessageBox(String strMessage, String strClasName, MessageBoxIcon msgIcon)
        {
            // No owner window is passed, the caption is the supplied class name, and the text is
            // right-aligned with a single OK button.
            MessageBox.Show(null, strMessage, strClasName, MessageBoxButtons.OK, msgIcon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
    }
}
