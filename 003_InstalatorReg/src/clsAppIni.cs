/*
 * Reads and writes string values under one fixed per-user registry key, and builds a hardware
 * identification string from the machine's WMI BIOS record. The registry path is written out
 * separately in GetRejestrValue and SaveRejestrValue, so both must be changed together or reads
 * and writes will use different keys. GetHardwareKey joins the results of the three BIOS methods,
 * and each of those runs its own WMI query. Write failures are logged through clsError instead of
 * being thrown, and callers learn of them only from the boolean result.
 */
using System;
using Microsoft.Win32;
using System.Management;


namespace InstalatorReg
{
    /// <summary>
    /// Description of clsAppIni.
    /// </summary>
    class clsAppIni
    {
        #region Variables
        private const string CLASS_NAME = "clsAppIni";
        private clsError cErr;
        private clsPublicSQL cSQL;

		#endregion

		#region Constructor
        public clsAppIni()
        {
            this.cErr = new clsError();
            this.cSQL = new clsPublicSQL();
        }

		#endregion

		#region Public Method
        //Zwraca wartośc klucza z Rejestru 
        #region "GetRejestrValue"
        public string GetRejestrValue(string strKeyReg)
        {
            // This stays empty when the key itself is missing, so callers cannot tell an unset
            // value from one saved as an empty string.
            string strReturn = "";
            RegistryKey key;
            RegistryKey baseReference = Registry.CurrentUser;
            string path = "Software\\Ralnomex\\LatheCncScaner";
            key = baseReference.OpenSubKey(path);
       
            if (key != null)
            {
                strReturn = (string)key.GetValue(strKeyReg);
                key.Close();
            }
            // GetValue gives null when the key exists but the value name does not, and this turns
            // it into an empty string, so callers never receive null.
            if (strReturn == null)
            {
                strReturn = "";
            }
            return strReturn;
        }
        #endregion

        #region "SaveRejestrValue"
        /// <summary>
        /// Every value is stored under HKCU\Software\Ralnomex\LatheCncScaner. CreateSubKey opens
        /// the key if it exists or creates it if not, so the first write creates the key and later
        /// writes reuse it.
        /// </summary>
        public bool SaveRejestrValue(string strSubKey, string strValueReg)
        {
            bool bErrStatus = true;
            RegistryKey key;
            try
            {
                RegistryKey baseReference = Registry.CurrentUser;
                string path = "Software\\Ralnomex\\LatheCncScaner";
                key = baseReference.CreateSubKey(path);
                key.SetValue(strSubKey, strValueReg);
                key.Close();
            }
            catch (Exception ex)
            {
                bErrStatus = false;
                // Any exception from opening or writing the key ends up here. The message is
                // joined with colons to the method name, value name, value and class name to form
                // one log line, and the false result tells the caller the write failed.
                cErr.SaveErrLog(ex.Message + ":" + "SaveRejestrValue:" + strSubKey + ":" + strValueReg + ":clsAppIni");
            }
            return bErrStatus;
        }
        #endregion
        #region"GetHardwareKey"
        public string GetHardwareKey()
        {
            string strKeyResult = "";
            string str1;
            // Joins serial number, manufacturer and caption with '+'. With no Win32_BIOS row each
            // part stays "None", giving "None+None+None". Trim removes whitespace only at the two
            // ends of the joined string, not around each part.
            str1 = GetBiosNumber() + "+" + GetBIOSmaker() + "+" + GetBIOScaption();
            strKeyResult = str1.Trim();
            return strKeyResult;
        }
        
        #endregion
        #region "GetBiosNumber"
        public string GetBiosNumber()
        {
            // "None" is kept only when the query returns no rows. With several rows, each one
            // overwrites the previous result, so the last row wins.
            string GetBiosNumberResult = "None";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject mo in searcher.Get())
            {
                try
                {
                    GetBiosNumberResult = mo.GetPropertyValue("SerialNumber").ToString();
                }
                catch 
                {
                    // A null property value makes ToString throw. Any exception sets "ERROR" for
                    // this row, and the loop still goes on to any later row.
                    GetBiosNumberResult = "ERROR";
                }
            }
            return GetBiosNumberResult;
        }
        #endregion
        #region "GetBIOSmaker"
        public string GetBIOSmaker()
        {
            // Follows the same pattern as GetBiosNumber: "None" for no rows, last row wins, and
            // "ERROR" when reading a row throws.
            string GetBIOSmakerResult = "None";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject mo in searcher.Get())
            {
                try
                {
                    GetBIOSmakerResult = mo.GetPropertyValue("Manufacturer").ToString();
                }
                catch 
                {
                    GetBIOSmakerResult = "ERROR";
                }
            }
            return GetBIOSmakerResult;
        }
        #endregion

        #region "GetBIOScaption"
        public string GetBIOScaption()
        {
            // Follows the same pattern as GetBiosNumber, reading the Caption property instead.
            string GetBIOScaptionResult = "None";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject mo in searcher.Get())
            {
                try
                {
                    GetBIOScaptionResult = mo.GetPropertyValue("Caption").ToString();
                }
                catch 
                {
                    GetBIOScaptionResult = "ERROR";
                }
            }
            return GetBIOScaptionResult;
        }
        #endregion
        #endregion

    }
}
