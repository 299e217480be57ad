/*
 * Wraps file and folder work for the installer: existence checks, line-by-line reading, copying,
 * deleting, folder creation and reading files as base64 text. Existence checks, copying, deleting
 * and folder creation go through the COM Scripting FileSystemObject, while byte reading uses
 * System.IO streams. Methods that take a folder and a file name join them through CheckShleshPath,
 * so a folder given with or without a trailing backslash gives the same path. Errors raised inside
 * each method's try block are written to the error log with the class name and reported as false,
 * an empty string or, for the void methods, nothing.
 */
using System;
using System.Collections.Generic;
using Scripting;
using System.IO;

namespace InstalatorReg
{
    class clsFile
    {
        #region Property's, den Vars

        /// <summary>
        /// Appended after a colon to each message logged here, so the log shows which class failed.
        /// </summary>
        private const string CLASE_NAME = "clsFile";
        /// <summary>
        /// Static, so all instances share one logger, and each constructor call replaces it with a
        /// new clsError.
        /// </summary>
        private static clsError cErr;

        #endregion

        #region Procedure's

        public clsFile()
        {
            cErr = new clsError();
        }

        /// <summary>
        /// Проверяет существование файла
        /// </summary>
        /// <param name="strPathName"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool FileExist(string strPathName, string strFileName)
        {
            bool result = false;

            FileSystemObject fso = new FileSystemObject();

            string strPathNameFile;

            // For example, dir and a.txt give dir\a.txt whether or not the folder already ends in
            // a backslash.
            strPathNameFile = this.CheckShleshPath(strPathName) + strFileName;

            try
            {
                // A failure of the COM check is logged and returns false, the same result as a
                // missing file.
                if (fso.FileExists(strPathNameFile))
                {
                      result = true;
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Проверяет существование файла
        /// </summary>
        /// <param name="strFullFileName"></param>
        /// <returns></returns>
        public bool FileExistWithPatch(string strFullFileName)
        {
            bool result = false;

            FileSystemObject fso = new FileSystemObject();

            try
            {
                // Takes an already joined full path, so no backslash is added; FileExists is false
                // for a folder path as well as for a missing file.
                if (fso.FileExists(strFullFileName))
                {
                    result = true;
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Проверяет путь на slesh
        /// </summary>
        /// <param name="strPathName"></param>
        public string CheckShleshPath(string strPathName)
        {
            string retPath = strPathName;
            try
            {
                // Compares the last character with a backslash. An empty string makes Substring
                // throw and a null path fails at Length; both are caught and the input comes back
                // unchanged.
                if (strPathName.Substring(strPathName.Length - 1, 1) != @"\")
                {
                    retPath = strPathName + @"\";
                }
            }
            catch (Exception err)
            {
                retPath = strPathName;
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
            }
            return retPath;
        }

        /// <summary>
        /// Создает масив строк из файла
        /// </summary>
        /// <param name="strPathName"></param>
        /// <param name="strFileName"></param>
        /// <param name="lstFileLine"></param>
        /// <returns></returns>
        public bool CreateFileLineArray(string strPathName, string strFileName, ref List<string> lstFileLine)
        {
            bool result = false;
            FileSystemObject fso = new FileSystemObject();

            try
            {
                TextStream ff;

                string strPathNameFile;
                // Joined here for opening, while FileExist joins the same two parts again through
                // CheckShleshPath, so both name the same file.
                strPathNameFile = this.CheckShleshPath(strPathName) + strFileName;

                string strText = "";

                if (this.FileExist(strPathName, strFileName))
                {
                    // Opens for reading without creating the file; TristateFalse reads it as ASCII
                    // text rather than Unicode.
                    ff = fso.OpenTextFile(strPathNameFile, Scripting.IOMode.ForReading, false, Scripting.Tristate.TristateFalse);

                    while (!ff.AtEndOfStream)
                    {
                        strText = ff.ReadLine();
                        // Lines are appended to the caller's list without clearing it, so repeated
                        // calls accumulate; if reading fails partway, the lines already read stay
                        // and false is returned.
                        lstFileLine.Add(strText);
                    }

                    ff.Close();
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Копирует файл
        /// </summary>
        /// <param name="strPathFileSorce"></param>
        /// <param name="strPathFileDest"></param>
        /// <param name="strFileName"></param>
        /// <param name="blnOverWriteFile"></param>
        /// <returns></returns>
        public bool CopyFileToArch(string strPathFileSorce, string strPathFileDest, string strFileName, bool blnOverWriteFile)
        {
            bool result = true;

            FileSystemObject fso = new FileSystemObject();

            string strSorceFile = this.CheckShleshPath(strPathFileSorce) + strFileName;
            string strDestFile = this.CheckShleshPath(strPathFileDest) + strFileName;

            try
            {
                if (fso.FileExists(strSorceFile))
                {
                    // The folder check uses the destination as given; a missing source file or
                    // destination folder returns false without a log entry.
                    if (fso.FolderExists(strPathFileDest))
                    {
                        // With blnOverWriteFile false and an existing destination file, CopyFile
                        // raises an error, which the catch turns into false.
                        fso.CopyFile(strSorceFile, strDestFile, blnOverWriteFile);
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Удаляет файл
        /// </summary>
        /// <param name="strPathName"></param>
        /// <param name="strFileName"></param>
        public void DeleteFile(string strPathName, string strFileName)
        {
            try
            {
                FileSystemObject fso = new FileSystemObject();
                string sourceFile = this.CheckShleshPath(strPathName) + strFileName;

                // With force set to false, read-only files are not removed; that error, like a
                // missing file, is only logged, so the caller gets no signal.
                fso.DeleteFile(sourceFile, false);
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
            }
        }

        /// <summary>
        /// Возвращает содержимое файла в base64
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public string GetContent(string strFileName)
        {
            Scripting.FileSystemObject FSO = new FileSystemObject();

            string strRetVal = "";

            try
            {
                // Expects a full path; a missing file returns an empty string without a log entry.
                if (FSO.FileExists(strFileName))
                {
                    DirectoryInfo myDir = new DirectoryInfo(strFileName);

                    System.IO.FileStream fstream = new System.IO.FileStream(strFileName, FileMode.Open, FileAccess.Read);
                    // The whole file goes into one buffer sized from the stream length and is
                    // encoded, so a 3-byte file yields 4 base64 characters and an empty file
                    // yields an empty string.
                    byte[] byteData = new byte[fstream.Length];
                    fstream.Read(byteData, 0, (int)fstream.Length);
                    strRetVal = Convert.ToBase64String(byteData);

                    fstream.Close();
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":GetContent:" + CLASE_NAME);
                strRetVal = "";
            }

            return strRetVal;
        }

        /// <summary>
        /// Проверяет есть ли папка
        /// </summary>
        /// <param name="strPatchFolder"></param>
        public bool FolderExists(string strPatchFolder)
        {
            bool boolRetVal = true;

            try
            {
                FileSystemObject fso = new FileSystemObject();

                // Errors also give false, so a failed check reads as a missing folder.
                if (!fso.FolderExists(strPatchFolder))
                {
                    boolRetVal = false;
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                boolRetVal = false;
            }

            return boolRetVal;
        }

        /// <summary>
        /// Проверяет есть ли папка и создает ель
        /// </summary>
        /// <param name="strPatchFolder"></param>
        public bool CreateFolder(string strPatchFolder)
        {
            bool blnRetVal = true;

            try
            {
                FileSystemObject fso = new FileSystemObject();

                // An existing folder counts as success with no change; only an exception from the
                // check or the creation gives false.
                if (!fso.FolderExists(strPatchFolder))
                {
                    fso.CreateFolder(strPatchFolder);
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                blnRetVal = false;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Получает список файлов папки по расширению (dif - только csv, all - все) с содержимым в base64
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strAmplification"></param>
        /// <returns></returns>
        public bool GetFileNameListFilter(string strPath, string strAmplification, ref List<string[]> lstFileName)
        {
            bool blnRetVal = true;
            string strSeach;
            byte[] byteData;
            // dif and all both use the pattern *, matching every file; any other value is an
            // extension without the dot, so bmp becomes *.bmp.
            if (strAmplification == "dif" || strAmplification == "all")
                strSeach = "*";
            else
                strSeach = "*." + strAmplification;

            try
            {
                DirectoryInfo myDir = new DirectoryInfo(strPath);
                FileInfo[] fileNames = myDir.GetFiles(strSeach);

                foreach (FileInfo fi in fileNames)
                {
                    // Each entry holds the file name, the creation time as current-culture text,
                    // the size in bytes, and the base64 content filled in below.
                    string[] s = { fi.Name, fi.CreationTime.ToString(), fi.Length.ToString(), ""};

                    // Each matched file is read in full before the csv test, so with dif non-csv
                    // files are read and then dropped.
                    System.IO.FileStream fstream = new System.IO.FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
                    byteData = new byte[fstream.Length];
                    fstream.Read(byteData, 0, (int)fstream.Length);
                    s[3] = Convert.ToBase64String(byteData);

                    fstream.Close();

                    if (strAmplification == "dif")
                    {
                        // The comparison is case-sensitive, so with dif a file ending in .CSV is
                        // left out.
                        if (fi.Extension == ".csv")
                        {
                            // Entries go into the caller's list without clearing it; after an
                            // exception the entries added so far remain and the method returns
                            // false.
                            lstFileName.Add(s);
                        }
                    }
                    else
                        lstFileName.Add(s);
                }
                
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":" + CLASE_NAME);
                blnRetVal = false;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Удаляет все файлы bmp в папке
        /// </summary>
        /// <param name="strPathBarCodeBitmap"></param>
        public void DeleteFileAllFolder(string strPathBarCodeBitmap)
        {
            List<string[]> lstDir = new List<string[]>();

            try
            {
                // Only the name column of the listing is used, though each bitmap is also read
                // into memory; if the listing returns false, nothing is deleted.
                if (this.GetFileNameListFilter(strPathBarCodeBitmap, "bmp", ref lstDir))
                {
                    if (lstDir.Count > 0)
                    {
                        for (int i = 0; i < lstDir.Count; i++)
                        {
                            string strFile = lstDir[i][0];
                            // DeleteFile logs its own failures without throwing, so one file that
                            // cannot be deleted does not stop the rest.
                            this.DeleteFile(strPathBarCodeBitmap, strFile);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":DeleteFileAllFolder:" + CLASE_NAME);
            }
        }

        #endregion

    }
}
