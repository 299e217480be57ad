/*
 * Reads and writes string values under one per-user registry key, and builds a hardware identifier
 * from BIOS properties queried through WMI. Registry methods log failures through clsError and
 * return an empty string or false instead of throwing. Each BIOS getter runs its own query and
 * returns "None" when no row comes back. It returns "ERROR" when reading the property throws.
 * GetHardwareKey joins the three BIOS results with "+".
 */
using System;
using Microsoft.Win32;
using System.Management;


namespace LatheCncScaner
{
    class clsAppIni
    {
        #region Ustawienia_FOrmularza

        #region define Const
        #endregion

        #region define Variables
        #endregion

        #region public Procedure
        #endregion

        #region private Procedure
        #endregion

        #region Event
        #endregion

        #endregion Ustawienia_FOrmularza

        #region Ustawienia_Klasz

        private const string CLASS_NAME = "clsAppIni";

        clsError cErr;
        clsPublicSQL cSQL;

        public clsAppIni()
        {
            //Obiekt klasy clsError
            cErr = new clsError();
            //Obiekt klasy clsPublicSQL
            cSQL = new clsPublicSQL();
        }
        #endregion Ustawienia_Klasz

        #region Const_Variables
        /// <summary>
        /// Last segment of the registry path used by both registry methods, so reads and writes
        /// reach the same key.
        /// </summary>
        private const string APP_NAME = "LatheCncScaner";
        #endregion Const_Variables

        #region public Procedure

        /// <summary>
        /// Returns an empty string in three cases: when the subkey or the named value is missing,
        /// or when any exception is raised. A value stored as a non-string type, such as a DWORD,
        /// makes the cast throw, so it is logged and returned as an empty string too.
        /// </summary>
        public string GetRejestrValue(string strKeyReg)
        {
            string strReturn = "";
            try
            {
                RegistryKey OurKey;
                //Otwiera obiekt RegistryKey dla komputera
                RegistryKey rk = Registry.CurrentUser;
                string strPath = "Software\\Ralnomex\\" + APP_NAME;
                //Otwiera obiekt RegistryKey dla wskazanego podklucza
                OurKey = rk.OpenSubKey(strPath);
                // OpenSubKey opens the key read-only and returns null when the path does not
                // exist.
                if (OurKey != null)
                {
                    strReturn = (string)OurKey.GetValue(strKeyReg);
                    OurKey.Close();
                }
                //Nie powiodło się wczytanie z rejestru wtedy do zmiennej
                //przypisuje wartość pustą
                if (strReturn == null)
                    strReturn = "";

            }
            catch (Exception ex)
            {
                strReturn = "";
                cErr.SaveErrLog(ex.Message +" ; GetRejestrValue ; " + CLASS_NAME);
            }
            return strReturn;
        }
        /// <summary>
        /// CreateSubKey opens the path if it exists or creates it, writable in both cases. Passing
        /// a string to SetValue stores it as a string value. Any exception is logged together with
        /// the value name and value, and the method returns false.
        /// </summary>
        public Boolean SaveRejestrValue(string strSubKey, string strValueReg)
        {
            bool bValue = true;
            try
            {
                RegistryKey OurKey;
                //Otwiera obiekt RegistryKey dla komputera
                RegistryKey rk = Registry.CurrentUser;
                string strPath = "Software\\Ralnomex\\" + APP_NAME;
                //Otwiera obiekt RegistryKey dla wskazanego podklucza
                OurKey = rk.CreateSubKey(strPath);
                OurKey.SetValue(strSubKey, strValueReg);
                OurKey.Close();
            }
            catch (Exception ex)
            {
                bValue = false;
                cErr.SaveErrLog(ex.Message + ":SaveRejestrValue:" + strSubKey + ":" + strValueReg + ":" + CLASS_NAME);
            }
            return bValue;
        }
        /// <summary>
        /// Each part comes from a separate WMI query, so one call runs three queries. For example,
        /// "ABC123", "Maker" and "BIOS Caption" give "ABC123+Maker+BIOS Caption". Trim removes only
        /// outer whitespace.
        /// </summary>
        public string GetHardwareKey()
        {

            string sSerial = "";

            sSerial = GetBiosNumber() + "+" + GetBIOSmaker() + "+" +
                        GetBIOScaption();

            return sSerial.Trim();
        }

        #endregion public Procedure

        #region private Procedure

        #region Bios

        /// <summary>
        /// If several Win32_BIOS rows return, the last one wins. A null property makes ToString
        /// throw, which yields "ERROR". The try covers only the property read, so a failing query
        /// or enumeration throws to the caller.
        /// </summary>
        public string GetBiosNumber()
        {
            string sNumber = "None";

            ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher("root\\CIMV2",
                        "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject share in searcher.Get())
            {
                try
                {
                    sNumber = share.GetPropertyValue(
                        "SerialNumber").ToString();
                }
                catch { sNumber = "ERROR"; }
            }
            return sNumber;
        }
        /// <summary>
        /// Same query and fallbacks as GetBiosNumber, reading the Manufacturer property.
        /// </summary>
        public string GetBIOSmaker()
        {
            string sNumber = "None";

            ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher("root\\CIMV2",
                        "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject share in searcher.Get())
            {
                try
                {
                    sNumber = share.GetPropertyValue(
                        "Manufacturer").ToString();
                }
                catch { sNumber = "ERROR"; }
            }
            return sNumber;
        }
        /// <summary>
        /// Same query and fallbacks as GetBiosNumber, reading the Caption property.
        /// </summary>
        public string GetBIOScaption()
        {
            string sNumber = "None";

            ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher("root\\CIMV2",
                        "SELECT * FROM Win32_BIOS");
            foreach (ManagementObject share in searcher.Get())
            {
                try
                {
                    sNumber = share.GetPropertyValue(
                        "Caption").ToString();
                }
                catch { sNumber = "ERROR"; }
            }
            return sNumber;

        }


        #endregion Bios

        #endregion private Procedure
  
    }

}
