/*
 * Keeps the program's run settings in static fields so every part of the program reads one shared
 * copy. SetParamPatchAplication fills all thirteen fields at once. Until it runs, the flags stay
 * false and the file names stay empty.
 */
namespace InstalSQLScript
{
    class clsPublicVariable
    {
        /// <summary>
        /// This field has no initializer, unlike the others, so it is null rather than empty until
        /// it is set.
        /// </summary>
        public static string gstrApplicationPatch;
        public static bool gblnDebug = false;
        public static bool gblnCryptData = false;
        public static string gstrSeparatorProcedur = "";
        /// <summary>
        /// The nine file names form three groups of three, for the data, confirm and
        /// create-database scripts, with a plain, Crypt and Decrypt name in each group.
        /// </summary>
        public static string gstrSqlFileData = "";
        public static string gstrSqlFileDataCrypt = "";
        public static string gstrSqlFileDataDecrypt = "";
        public static string gstrSqlFileConfirm = "";
        public static string gstrSqlFileConfirmCrypt = "";
        public static string gstrSqlFileConfirmDecrypt = "";
        public static string gstrSqlFileCreateDataBase = "";
        public static string gstrSqlFileCreateDataBaseCrypt = "";
        public static string gstrSqlFileCreateDataBaseDecrypt = "";

        /// <summary>
        /// An instance property over a static field, so a value set through any instance is seen by
        /// every instance.
        /// </summary>
        public string ApplicationPatch
        {
          set 
          {
              gstrApplicationPatch = value;
          }
          get
          { 
              return gstrApplicationPatch;
          }
        }
        /// <summary>
        /// Overwrites every shared field, including a path set earlier through ApplicationPatch. A
        /// second call replaces all values instead of merging them.
        /// </summary>
        public void SetParamPatchAplication(string strApplicationPath, 
            bool blnDebug, bool blnCryptData, string strSeparatorProcedur,
            string strSqlFileData, string strSqlFileDataCrypt, string strSqlFileDataDecrypt,
            string strSqlFileConfirm, string strSqlFileConfirmCrypt, string strSqlFileConfirmDecrypt,
            string strSqlFileCreateDataBase, string strSqlFileCreateDataBaseCrypt, string strSqlFileCreateDataBaseDecrypt)
        {
            gstrApplicationPatch = strApplicationPath;
            gblnDebug = blnDebug;
            gblnCryptData = blnCryptData;
            gstrSeparatorProcedur = strSeparatorProcedur;
            gstrSqlFileData = strSqlFileData;
            gstrSqlFileDataCrypt = strSqlFileDataCrypt;
            gstrSqlFileDataDecrypt = strSqlFileDataDecrypt;
            gstrSqlFileConfirm = strSqlFileConfirm;
            gstrSqlFileConfirmCrypt = strSqlFileConfirmCrypt;
            gstrSqlFileConfirmDecrypt = strSqlFileConfirmDecrypt;
            gstrSqlFileCreateDataBase = strSqlFileCreateDataBase;
            gstrSqlFileCreateDataBaseCrypt = strSqlFileCreateDataBaseCrypt;
            gstrSqlFileCreateDataBaseDecrypt = strSqlFileCreateDataBaseDecrypt;
        }

    }
}
