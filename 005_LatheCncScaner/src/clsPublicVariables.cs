/*
 * Holds application-wide settings and session state in static fields. The setters are instance
 * methods but write only static fields, so a value set through any instance is seen everywhere.
 * SetParamPatchAplicationFileLocal also makes sure a BarCodeGen subfolder exists under the local
 * path.
 */
using System.Windows.Forms;
using System.Management;

namespace LatheCncScaner
{   
    class clsPublicVariables
    {

     /// <summary>
     /// Starts empty and is shared by the whole program.
     /// </summary>
     public static System.Collections.Generic.List<string> glstDesplayResolution = new System.Collections.Generic.List<string>();


    #region "AllAplication"

        public static string gstrVersion;
        public static string gstrEndDataUseProgramerVersion;

        public static string gstrCompanyName;
        public static bool gblnDebug;
        public static string gstrDateCompilation;
        
        public static bool gblnInfoFormCryptActive;
        
        public static bool gblnDemoVersion;
        public static int gintDayDemoWersion;
        public static string gstrAppDateEndToUseClient;
        
        public static bool gblnSaveErrLogSerialPort;
        
        public static string gstrAppPatch;
        public static string gstrAppPatchFileLocal;
        
        public static string gstrAppFileConnect;
        
        #endregion
        
        
    #region "Login"
    
    public static int gintUserSign;
    public static string gstrUserName;
    public static int gintLatheNum;
    public static bool gblnLogUser;
    public static bool gblnCoonnectDB;
    public static bool gblnCoonnectRs232;
    public static string gstrLogScan;
    public static int gintLogoutTimeNotUseDef;
    public static string gstrDelBitmapGen;
    public static int gintTimeWaitNextCharScanMilSec;
    public static int gintMinLenghtBarCode;


    /// <summary>
    /// Null until SetServiceBarCode is called.
    /// </summary>
    public static System.Collections.Generic.List<string[]> glstServiceBarCode;

    // Transaction type of a production order (OWOR).
    public const int cintTransTypeProdOrd = 202;

    #endregion


    #region "Metody"

    public void SetParamPatchAplication(string strAppPatch)
       {
            gstrAppPatch = strAppPatch;
       }

      /// <summary>
      /// Stores the path even when the folder is missing. The BarCodeGen subfolder is created only
      /// if the base folder exists, and a failed creation is only logged inside clsFile.
      /// </summary>
      public void SetParamPatchAplicationFileLocal(string strAppPatch)
        {
             gstrAppPatchFileLocal = strAppPatch;
            clsFile cFile = new clsFile();
            if (cFile.FolderExists(strAppPatch))  {
                if (!cFile.FolderExists(strAppPatch+"\\BarCodeGen"))  {
                    cFile.CreateFolder(strAppPatch +"\\BarCodeGen");
                 }
            }
        }

      public void SetParamPatchFileCoonect(string strAppPatch)
      {
            gstrAppFileConnect = strAppPatch;
      }

      public void SetParamUserSign(int intUserSign, string strUserName)
      {
            gintUserSign = intUserSign;
            gstrUserName = strUserName;
      }

      /// <summary>
      /// Copies the startup parameters into the Login fields as given, with no check of their
      /// values.
      /// </summary>
      public void SetParamStartApp(string strLogScan, int intLogoutTimeNotUseDef, string strDelBitmapGen,
                                   int intTimeWaitNextCharScanMilSec, int intMinLenghtBarCode)
      {
           gstrLogScan = strLogScan;
           gintLogoutTimeNotUseDef = intLogoutTimeNotUseDef;
           gstrDelBitmapGen = strDelBitmapGen;
           gintTimeWaitNextCharScanMilSec = intTimeWaitNextCharScanMilSec;
           gintMinLenghtBarCode = intMinLenghtBarCode;
      }

      /// <summary>
      /// Only records the flag; nothing here opens or tests a connection.
      /// </summary>
      public void SetStatusConnectDB(bool blnCoonnectDB)
      {
           gblnCoonnectDB = blnCoonnectDB;        
      }

      public void SetStatusConnectRs232(bool blnCoonnectRs232)
      {
           gblnCoonnectRs232 = blnCoonnectRs232;
      }


      public void SetServiceBarCode(ref System.Collections.Generic.List<string[]> lstServiceBarCode)
      {
            // Keeps a reference to the caller's list, not a copy, so later changes to that list
            // are seen through glstServiceBarCode.
            glstServiceBarCode = lstServiceBarCode;
      }

      #endregion

    }

    // Seconds a message stays on frmMain's status bar (frmMain.ShowMessage).
    static class AllMessage
    {
        public const int msgInfo = 3;
        public const int msgError = 3;
    }
}
