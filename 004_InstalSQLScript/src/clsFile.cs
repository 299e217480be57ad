using System;
using System.Collections.Generic;
using System.Text;
using Scripting;
using InstalSQLScript;
using System.Windows.Forms;
using System.IO;

namespace InstalSQLScript
{
    class clsFile
    {

        private const string CLASE_NAME = "clsFile";
        /// <summary>
        /// Static, so each new clsFile replaces the logger shared by all instances.
        /// </summary>
        private static clsError cErr;
        
        public clsFile()
        {
            cErr = new clsError();
        }

        //************************************************************
        //* Descripcion:   Metodo que valida  si existe archivo
        //* Parametros:    strPathName, Ruta donde se guardo el archivo
        //*                strFileName, nombre del archivo
        //* Retornos:      True si el archivo ya existe caso contrario false
        //************************************************************
        public bool FileExist(string strPathName, string strFileName)
        {
            bool blnResult = false;
            FileSystemObject oFS = new FileSystemObject();
            // The path is built before the try block, so an exception in CheckShleshPath is logged
            // there and not here.
            string strPath = CheckShleshPath(strPathName) + strFileName;
            try
            {
                if (oFS.FileExists(strPath) == true)
                {
                    blnResult = true;
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsFile");
                blnResult = false;
            }

            return blnResult;
        }

        //************************************************************
        //* Descripcion:   Metodo que concatena \ si no se la pasa en la ruta
        //* Parametros:    strPathName, Ruta donde se guardo el archivo
        //* Retornos:      Devuelve la ruta correcta con la \ si es q no se la pasa
        //************************************************************
        public string CheckShleshPath(string strPathName)
        {
            string strResult = strPathName;
            try
            {
                // An empty path makes Substring throw; the catch then returns the path unchanged,
                // so an empty folder yields just the file name and resolves against the current
                // directory.
                if (strPathName.Substring(strPathName.Length - 1, 1) != System.IO.Path.DirectorySeparatorChar.ToString())
                {
                    strResult = strPathName + System.IO.Path.DirectorySeparatorChar;
                }
            }
            catch (Exception oErr)
            {
                strResult = strPathName;
                cErr.SaveErrLog(oErr.Message + ":clsFile");
            }

            return strResult;
        }

        //************************************************************
        //* Descripcion:   Metodo que crea un array de liena de archivo
        //* Parametros:    strPathName, Ruta donde se guardo el archivo
        //*                strFileName, Nombre del archivo
        //*                lstFileLine, Arreglo en donde se guardaran las sentencias
        //* Retornos:      True si pudo pasar cada linea al array caso contrario false
        //************************************************************
        public bool CreateFileLineArray(string strPathName, string strFileName, ref List<string> lstFileLine)
        {
            bool blnResult = false;
            FileSystemObject objFs = new FileSystemObject();

            try
            {
                TextStream objTs;
                string strPath = CheckShleshPath(strPathName) + strFileName;
                string strFileLine = "";

                //Valida existo del archivo
                if (FileExist(strPathName, strFileName) == true)
                {
                    // Opened as ASCII (TristateFalse), so a Unicode script such as one written by
                    // SavaFile reads back as raw bytes, not text.
                    objTs = objFs.OpenTextFile(strPath, IOMode.ForReading, false, Tristate.TristateFalse);
                    
                    while (objTs.AtEndOfStream == false)
                    {
                        strFileLine = objTs.ReadLine();
                        // Lines are appended, not replaced, so a list passed in again keeps its
                        // earlier lines ahead of the new ones.
                        lstFileLine.Add(strFileLine);
                    }

                    // Reached only when every line was read; an exception while reading leaves the
                    // stream open until the COM object is released.
                    objTs.Close();

                    blnResult = true;
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsFile");
                blnResult = false;
            }
            return blnResult;
        }

        //************************************************************
        //* Descripcion:   Metodo que copia un archivo a un directorio de archivado
        //* Parametros:    strPathFileSorce, Ruta origen donde se guardo el archivo
        //*                strPathFileDest, Ruta destino donde mover el archivo
        //*                strFileName, nombre del archivo
        //*                blnOverWriteFile, cuando el archivo destino ya existe true lo sobreescribe.
        //* Retornos:      True si se pudo copiar el archivo caso contrario false.
        //************************************************************
        public bool CopyFileToArch(string strPathFileSorce, string strPathFileDest, string strFileName, bool blnOverWriteFile)
        {
            bool blnResult = true;
            FileSystemObject objFs = new FileSystemObject();
            string strPath = CheckShleshPath(strPathFileSorce) + strFileName;
            string strPathDest = CheckShleshPath(strPathFileDest) + strFileName;
            try
            {
                //Valido existencia del archivo a copiar
                if (objFs.FileExists(strPath) == true)
                {
                    //Valido la existencia de la ruta destino de copiado
                    if (objFs.FolderExists(strPathFileDest) == true)
                    {
                        // If blnOverWriteFile is false and the target exists, CopyFile throws and
                        // the catch turns it into a logged false.
                        objFs.CopyFile(strPath, strPathDest, blnOverWriteFile);
                    }
                    else
                    {
                        blnResult = false;
                    }
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsFile");
                blnResult = false;
            }

            return blnResult;
        }

        //************************************************************
        //* Descripcion:   Metodo que eliminar archivo
        //* Parametros:    strPathName, Ruta del archivo a eliminar
        //*                strFileName, nombre del archivo a eliminar
        //************************************************************
        public void DeleteFile(string strPathName, string strFileName)
        {
            try
            {
                FileSystemObject objFs = new FileSystemObject();
                string strPath = CheckShleshPath(strPathName) + strFileName;
                // force is false, so read-only files are not deleted; the error is logged and the
                // caller is not told.
                objFs.DeleteFile(strPath, false);
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsFile");
            }
        }

        //************************************************************
        //* Descripcion:   Esta funcion obtiene codificado en BASE64
        //*                el contenido de un archivo
        //* Parametros:    strFileName, nombre de la ruta y con el el nombre del archivo.
        //* Retornos:      String codificado en BASE64 caso de que hallan datos.
        //************************************************************
        public string GetContent(string strFileName)
        {
            FileSystemObject objFs = new FileSystemObject();
            string strContentString = "";

            try
            {
                if (objFs.FileExists(strFileName))
                {
                    // f is never used; strFileName is a full path here, not folder plus name like
                    // the other methods.
                    DirectoryInfo f = new DirectoryInfo(strFileName);
                    // Opened for reading only, sharing it with other readers; a file locked by
                    // another writer throws and returns an empty string.
                    FileStream streamMe = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                    byte[] content = new byte[streamMe.Length];
                    // A single Read call may return fewer bytes than requested and its count is
                    // ignored; the cast to int also limits the size to 2 GB.
                    streamMe.Read(content, 0, (int)streamMe.Length);
                    // Base64 grows the data by a third, rounded up to 4 characters: 10 bytes
                    // become 16 characters.
                    strContentString = Convert.ToBase64String(content);
                    streamMe.Close();
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":GetContent:clsFile");
                strContentString = "";
            }

            return strContentString;
        }

        //************************************************************
        //* Descripcion:   Metodo que valida  si existe la carpeta
        //* Parametros:    strPatchFolder, ruta completa de comprobacion
        //* Retornos:      True si la carpeta existe caso contrario false.
        //************************************************************
        public bool FolderExists(string strPatchFolder)
        {
            // Starts true; it becomes false when the folder is missing or when the check throws.
            bool blnResult = true;

            try
            {
                FileSystemObject objFs = new FileSystemObject();
                if (objFs.FolderExists(strPatchFolder) == false)
                {
                    blnResult = false;
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsFile");
                blnResult = false;
            }

            return blnResult;
        }

        //******************************************************************************
        //* Descripcion:   Esta funcion guarda en archivo los parameros utilizados para
        //*                ejecutar la aplicacion.
        //* Input Param:   strFileName, archivo donde se guardaran los datos.
        //*                lstListParam, datos con los parametros.
        //* Retornos:      True si se guardo caso contrario false.
        //******************************************************************************
        public bool SavaParamApp(string strFileName, ref List<string> lstListParam)
        {
            bool blnResult = true;
            string strPathFile = System.Windows.Forms.Application.ExecutablePath;
            string strPathApp = System.Windows.Forms.Application.StartupPath;

            try
            {
                // Cuts the executable path at its last backslash to get the program folder, so the
                // file always lands next to the exe whatever folder the caller means.
                int intPos = strPathFile.LastIndexOf(@"\");
                strPathFile = strPathFile.Substring(0, intPos) + @"\" + strFileName;
                FileSystemObject objFs = new FileSystemObject();
                // ForWriting with create=true replaces any earlier parameter file; lines are
                // written as ASCII.
                TextStream objTextStream = objFs.OpenTextFile(strPathFile, IOMode.ForWriting, true, Tristate.TristateFalse);
                try
                {
                    for (int i = 0; i < lstListParam.Count; i++)
                    {
                        objTextStream.WriteLine(lstListParam[i]);
                    }
                }
                finally
                {
                    objTextStream.Close();
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":clsFile");
                blnResult = false;
            }

            return blnResult;
        }

        //***************************************************************************************
        //* Descripcion    : Funcion que lee el contenido de un archivo lo mete en una cadena
        //* Input Param    : strPathName con la ruta en donde se almacena el archivo
        //*                : strFileName con el nombre del archivo.
        //* Retorno        : Cadena con el contenido del archivo
        //* Rutinas que invoca : FileExist(), CheckShleshPath()
        //****************************************************************************************
        public string ReadFile(string strPathName, string strFileName)
        {
            FileSystemObject objFs = new FileSystemObject();
            TextStream objTs;

            string strReadFile = "";

            try
            {
                string strPath = CheckShleshPath(strPathName) + strFileName;
                //Valida existo del archivo
                if (FileExist(strPathName, strFileName) == true)
                {
                    //Metemos el contenido de archivo en la cadena
                    objTs = objFs.OpenTextFile(strPath, IOMode.ForReading, false, Tristate.TristateUseDefault);
                    // ReadAll consumes the whole stream, so this loop runs at most once; an empty
                    // file leaves the result as "".
                    while (objTs.AtEndOfStream == false)
                    {
                        strReadFile = objTs.ReadAll();
                    }

                    objTs.Close();
                }
                else
                {
                    strReadFile = "";
                }
            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":ReadFile:clsFile");
                strReadFile = "";
            }

            //Retonramos la cadena
            return strReadFile;
        }

        //************************************************************
        //* Descripcion:   Metodo que guardan strings en un  archivo
        //* Parametros:    strPathName, Ruta donde se guardo el archivo
        //*                strFileName, nombre del archivo
        //* Retornos:      True si se guardo el archivo caso contrario false.
        //************************************************************
        public bool SavaFile(string strPathName, string strFileName, string strStringSave)
        {
            bool blnResult=true;
            FileSystemObject objFs = new FileSystemObject();

            try
            {
                string strPathFile = CheckShleshPath(strPathName) + strFileName;

                // FileMode.Create truncates an existing file; FileShare.ReadWrite lets others open
                // it while it is written.
                using (FileStream MyFileStream = new FileStream(strPathFile, FileMode.Create,
                                         FileAccess.Write, FileShare.ReadWrite ))
                {
                    // Encoding.Unicode writes UTF-16 with a byte order mark, so the file reads back
                    // correctly through ReadFile but not through CreateFileLineArray.
                    StreamWriter _StreamWriter = new StreamWriter(MyFileStream, Encoding.Unicode);
                    _StreamWriter.Write(strStringSave);
                    _StreamWriter.Flush();
                    // Closing the writer also closes the underlying stream.
                    _StreamWriter.Close();
                }

            }
            catch (Exception oErr)
            {
                cErr.SaveErrLog(oErr.Message + ":SavaFile:clsFile");
                blnResult = false;
            }

            return blnResult;
        }

    }
}
