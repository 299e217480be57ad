/*
 * Wraps file and folder work on the COM Scripting FileSystemObject and on System.IO. Paths are
 * joined by CheckShleshPath, which puts a trailing backslash on the folder before the file name is
 * added. The methods catch failures from their file work, write the message to the shared clsError
 * log, and return false, an empty string or nothing. GetFileNameListFilter gathers the name,
 * creation time, size and Base64 content of matching files, and DeleteFileAllFolder uses it to
 * remove the bitmaps in a folder.
 */
using System;

namespace LatheCncScaner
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

		/// <summary>
		/// A missing file and an error both give false; only the error is logged.
		/// </summary>
		public bool FileExist(string strPathName, string strFileName)
		{
			bool blnZwrot = false;
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			string strPath = CheckShleshPath(strPathName) + strFileName;
			try
			{			
				if (objFs.FileExists(strPath))  {
					blnZwrot = true;
				}
				else  {
					blnZwrot = false;
				}
			}
			catch (Exception exc)
			{			
                cErr.SaveErrLog(exc.Message + ":clsFile");
 				blnZwrot = false;
			}
			return blnZwrot;
		}

		public bool FileExistWithPatch(string strFullFileName)
        {
			bool blnZwrot = false;
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			try
			{			
				if (objFs.FileExists(strFullFileName))  {
					blnZwrot = true;
				}
				else  {
					blnZwrot = false;
				}
			}
			catch (Exception exc)
			{			
                cErr.SaveErrLog(exc.Message + ":clsFile");
 				blnZwrot = false;
			}
			return blnZwrot;
        }

       /// <summary>
       /// Adds one backslash when the last character is not one: "C:\Data" becomes "C:\Data\",
       /// while "C:\Data\" is kept as it is. An empty string makes Substring throw, which is
       /// logged, and the input is returned unchanged.
       /// </summary>
       public string CheckShleshPath(string strPathName)
		{
			string strZwrot = strPathName;
			try
			{
				if (strPathName.Substring(strPathName.Length-1,1) != "\\") 
                   {
					strZwrot = strPathName + "\\";
				}
			}
			catch (Exception exc)
			{
				strZwrot = strPathName;
                cErr.SaveErrLog(exc.Message + ":clsFile");
			}
			return strZwrot;
		}

       /// <summary>
       /// Appends each line of the file to the caller's list without clearing it first. A missing
       /// file returns false and leaves the list as it was, while an error partway through keeps
       /// the lines already added.
       /// </summary>
       public bool CreateFileLineArray(string strPathName,  string strFileName, ref System.Collections.Generic.List<string> lstFileLine)
        {
			bool blnZwrot = false;
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			try
			{
				Scripting.TextStream myFile;
				string strPath = CheckShleshPath(strPathName) + strFileName;
				string strTextLine = "";
				
				if (FileExist(strPathName, strFileName))
				{
					myFile = objFs.OpenTextFile(strPath, Scripting.IOMode.ForReading, false, Scripting.Tristate.TristateFalse);
					while (!(myFile.AtEndOfStream)) 
					{
						strTextLine = myFile.ReadLine();					
						lstFileLine.Add(strTextLine);
					}
					myFile.Close();
					blnZwrot = true;
				}
				else  {
					blnZwrot = false;
				}

			}
			catch (Exception exc)
			{			
                cErr.SaveErrLog(exc.Message + ":clsFile");
 				blnZwrot = false;
			}
			return blnZwrot;
        }

       /// <summary>
       /// Copies the file under the same name into the destination folder. A missing source file or
       /// destination folder returns false without a log entry. Errors from CopyFile, such as an
       /// existing target with overwrite off, are logged and give false.
       /// </summary>
       public bool CopyFileToArch(string strPathFileSorce, string strPathFileDest, string strFileName, 
			bool blnOverWriteFile)
		{

			bool blnZwrot = true;
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			string strFileNameFullPathSorce = CheckShleshPath(strPathFileSorce) + strFileName;
			string strFileNameFullPathDest = CheckShleshPath(strPathFileDest) + strFileName;
			try
			{
				if (objFs.FileExists(strFileNameFullPathSorce))
				{
					// Tests the folder as given, not the slashed form that was used to build the
					// target path.
					if (objFs.FolderExists(strPathFileDest))
						objFs.CopyFile(strFileNameFullPathSorce, strFileNameFullPathDest, blnOverWriteFile);
					else  {
						blnZwrot = false;
					}
				}
				else  {
					blnZwrot = false;
				}
			}
			catch (Exception exc)
			{			
                cErr.SaveErrLog(exc.Message + ":clsFile");
 				blnZwrot = false;
			}
			return blnZwrot;
		}

      /// <summary>
      /// Deletes without forcing read-only files. A missing file or any other failure is only
      /// logged, and the caller gets no signal.
      /// </summary>
      public void DeleteFile(string strPathName,  string strFileName)
        {
			try
			{
			  Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			  string strPath = CheckShleshPath(strPathName) + strFileName;
			  objFs.DeleteFile(strPath, false);
			}
			catch (Exception exc)
			{			
                cErr.SaveErrLog(exc.Message + ":clsFile");
			}
        }

       /// <summary>
       /// Takes a full path and returns the whole file as Base64, or "" when the file is missing or
       /// reading fails.
       /// </summary>
       public string GetContent(string strFileName)
        {
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			string strZwrot = "";
			try
			{
			if (objFs.FileExists(strFileName))
				{
					System.IO.DirectoryInfo myDirInfo = new System.IO.DirectoryInfo(strFileName);
					// FileShare.ReadWrite lets the file be read while another process has it open
					// for writing.
					System.IO.FileStream myFile = new System.IO.FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

					byte[] myBuffer = new byte[myFile.Length];
					myFile.Read(myBuffer, 0, (int)myFile.Length);
					strZwrot = System.Convert.ToBase64String(myBuffer);
					myFile.Close();

				}

			}
			catch (Exception exc)
			{
               cErr.SaveErrLog(exc.Message + ":GetContent:clsFile");
 				strZwrot = "";
			}
			return strZwrot;
        }

       /// <summary>
       /// Starts from true and turns false both when the folder is absent and when the check
       /// throws.
       /// </summary>
       public bool FolderExists(string  strPatchFolder)
        {
			bool blnZwrot = true;
			try
			{
			
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			if (!objFs.FolderExists(strPatchFolder))
			{
				blnZwrot = false;
			}

			}
			catch (Exception exc)
			{
               cErr.SaveErrLog(exc.Message + ":FolderExists:clsFile");
 				blnZwrot = false;
			}
			return blnZwrot;
        }

       /// <summary>
       /// Returns true only if CreateFolder raised nothing; any failure, such as an existing
       /// folder, is logged and gives false.
       /// </summary>
       public bool CreateFolder(string  strPatchFolder)
        {
			bool blnZwrot = true;
			try
			{
			Scripting.FileSystemObject objFs = new Scripting.FileSystemObjectClass();
			objFs.CreateFolder(strPatchFolder);
			}
			catch (Exception exc)
			{
               cErr.SaveErrLog(exc.Message + ":CreateFolder:clsFile");
 				blnZwrot = false;
			}
			return blnZwrot;
        }
 
      /// <summary>
      /// Writes the list, one entry per line, to a file beside the executable, creating the file or
      /// overwriting what was there.
      /// </summary>
      public  bool SavaParamApp(string strFileName, ref System.Collections.Generic.List<string> lstListParam)
        {
			bool blnZwrot = true;
			string strFilePath = System.Windows.Forms.Application.ExecutablePath;
			string strStartupPath = System.Windows.Forms.Application.StartupPath;
			int intEnd;
			try
			{
			   intEnd = strFilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			   // Cuts the executable's name off its path: "C:\App\x.exe" with "param.txt" gives
			   // "C:\App\param.txt".
			   strFilePath = strFilePath.Substring(0, intEnd) + "\\" + strFileName;
	      
			   // Create an instance of the FileSystemObject.
			   Scripting.FileSystemObject objSys = new Scripting.FileSystemObjectClass();
			   // Get a reference to the file for writing.
			   Scripting.TextStream objTxt = objSys.OpenTextFile(strFilePath, Scripting.IOMode.ForWriting, true, Scripting.Tristate.TristateFalse);
			   
			   // Write a line of text.
			   for (int i = 0; i < lstListParam.Count; i++)  {
					objTxt.WriteLine(lstListParam[i]);
				}
			   objTxt.Close();
			   
			}
			catch (Exception exc)
			{
               cErr.SaveErrLog(exc.Message + ":clsFile");
               blnZwrot = false;
			}
			return blnZwrot;
	    }
 

    /// <summary>
    /// Adds one four-string entry per matching file to the caller's list without clearing it first:
    /// name, creation time as text, size in bytes and Base64 content.
    /// </summary>
    public bool GetFileNameListFilter(string strPath, string strAmplification, ref System.Collections.Generic.List<string[]> lstFileName)
        {
            bool blnZwrot = true;
            string[] strLine = new string[4];
            string strExte = "";
            // "dif" and "all" take every file; any other value is used as an extension, so "bmp"
            // searches "*.bmp".
            if (strAmplification == "dif" || strAmplification == "all") {
                strExte = "*";
            }
            else  {
                strExte = "*." + strAmplification;
            }

            try
            {
                System.IO.DirectoryInfo objDI = new System.IO.DirectoryInfo(strPath);
                System.IO.FileInfo[] objFiles = objDI.GetFiles(strExte);
                foreach (System.IO.FileInfo objFile in objFiles) 
                 {
                   
                    // A fresh array is made for each file, because the list keeps references and
                    // reusing one array would make every entry the same.
                    strLine = new string[4];
                    strLine[0] = objFile.Name;
                    strLine[1] = objFile.CreationTime.ToString();
                    strLine[2] = objFile.Length.ToString();
                   
					System.IO.FileStream myFile = new System.IO.FileStream(objFile.FullName.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
					byte[] myBuffer = new byte[myFile.Length];
					myFile.Read(myBuffer, 0, (int)myFile.Length);
					strLine[3] = System.Convert.ToBase64String(myBuffer);
					myFile.Close();

                    if (strAmplification == "dif") {
                        // "dif" drops files whose extension is exactly ".csv"; the comparison is
                        // case-sensitive, so ".CSV" files stay.
                        if (objFile.Extension != ".csv") {
                            lstFileName.Add(strLine);
                        }
                    }
                    else  {
                        lstFileName.Add(strLine);
                    }
                 }
            }
            catch (Exception exc)
            {
                cErr.SaveErrLog(exc.Message + ":clsFile");
                blnZwrot = false;
            }
            return blnZwrot;
        }
        
    /// <summary>
    /// Deletes the .bmp files found in the folder one by one. If the listing fails, nothing is
    /// deleted, not even files that were already listed.
    /// </summary>
    public void DeleteFileAllFolder(string strPathBarCodeBitmap)
        {
            System.Collections.Generic.List<string[]> lstFileName = new System.Collections.Generic.List<string[]>();
            
            try  {
                  if (GetFileNameListFilter(strPathBarCodeBitmap, "bmp", ref lstFileName)) {
                        if (lstFileName.Count > 0) {
                           for (int i = 0; i < lstFileName.Count; i++) {
								string strFileName = lstFileName[i][0];
								DeleteFile(strPathBarCodeBitmap, strFileName );
                           }
                        }
                   }
            }
			catch (Exception exc)
			{			
                cErr.SaveErrLog(exc.Message + ":DeleteFileAllFolder:clsFile");
			}
        }

   }
}
