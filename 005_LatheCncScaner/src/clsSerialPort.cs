/*
 * Opens and closes a working serial port and a separate test port, both configured from text
 * settings, and converts messages between strings and bytes. The ports and the helper objects sit
 * in static fields, so every clsSerialPort instance works on the same two ports. The conversion
 * helpers chain by their types: ListCharForString splits text into one-character strings,
 * AddListCharToWord appends them to a word list that may also hold STX, TAB, ETX and TOKEN,
 * TranslateWordSend turns that list into integer codes, and TranslateByte packs the codes into a
 * byte array. TranslateWordReceve turns received bytes back into text using the same table of
 * Polish letters.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace LatheCncScaner
{
    class clsSerialPort
    {
        #region CONST
        private const string CLASE_NAME = "clsSerialPort";
        #endregion
        #region FIELD
        /// <summary>
        /// These fields are static yet reassigned by every constructor call, so the most recently
        /// created instance supplies the objects that all instances use.
        /// </summary>
        private static clsError cErr;
        private static clsPublicSQL cSQL;
        /// <summary>
        /// Set only by OpenSerialPort, and null until its first call.
        /// </summary>
        private static SerialPort serialport;
        private static SerialPort serialporttest;
        #endregion

        #region PROPERTY
        public SerialPort SerialPort
        {
            get { return serialport; }
            set { serialport = value; }
        }

        public SerialPort SerialPortTest
        {
            get { return serialporttest; }
            set { serialporttest = value; }
        }
        #endregion

        public clsSerialPort()
        {
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

        #region PUBLIC METHOD
        /// <summary>
        /// Otwiera port
        /// </summary>
        /// <returns></returns>
        public bool OpenSerialPort(string strComNum, int intBaudRate,
                                   string strParity, string strBitStop, int intDataBits,
                                   string strDtrEnable, string strRtsEnable, string strHandshake,
                                   ref string strErrDesc)
        {
            bool blnRetVal = false;

            try
            {
                // Closing first frees the COM port, so reopening the same port name with new
                // settings is not refused because the old object still holds it.
                if (serialport != null) serialport.Close();   //the port opened before is released first
                serialport = new SerialPort();
                if (!serialport.IsOpen)
                {
                    //Konfiguracja parametrów
                    serialport.BaudRate = intBaudRate;
                    // Text values must match exactly, including case. Anything unknown falls back
                    // to no parity, one stop bit and no handshake.
                    switch (strParity)
                    {
                        case "None": serialport.Parity = Parity.None; break;
                        case "Even": serialport.Parity = Parity.Even; break;
                        case "Mark": serialport.Parity = Parity.Mark; break;
                        case "Odd": serialport.Parity = Parity.Odd; break;
                        case "Space": serialport.Parity = Parity.Space; break;
                        default: serialport.Parity = Parity.None; break;
                    }

                    switch (strBitStop)
                    {
                        case "None": serialport.StopBits = StopBits.One; break;   //SerialPort refuses StopBits.None
                        case "One": serialport.StopBits = StopBits.One; break;
                        case "OnePointFive": serialport.StopBits = StopBits.OnePointFive; break;
                        case "Two": serialport.StopBits = StopBits.Two; break;
                        default: serialport.StopBits = StopBits.One; break;
                    }
                    // DataBits accepts only 5 to 8. Any other value throws
                    // ArgumentOutOfRangeException, which lands in the catch and comes back in
                    // strErrDesc.
                    serialport.DataBits = intDataBits;

                    switch (strHandshake)
                    {
                        case "None": serialport.Handshake = Handshake.None; break;
                        case "RequestToSend": serialport.Handshake = Handshake.RequestToSend; break;
                        case "RequestToSendXOnXOff": serialport.Handshake = Handshake.RequestToSendXOnXOff; break;
                        case "XOnXOff": serialport.Handshake = Handshake.XOnXOff; break;
                        default: serialport.Handshake = Handshake.None; break;
                    }
                    // The DTR and RTS flags are read from text through cSQL.TBool.
                    serialport.DtrEnable = cSQL.TBool(strDtrEnable);
                    serialport.RtsEnable = cSQL.TBool(strRtsEnable);
                    // The port name is set last and Open is called only after all settings, so the
                    // port starts with this configuration.
                    serialport.PortName = strComNum;
                    serialport.Open();
                    if (serialport.IsOpen)
                    {
                        blnRetVal = true;
                    }
                }
                else
                {
                    blnRetVal = true;
                }
            }
            catch (Exception eError)
            {
                // Any exception, including one for a missing or busy port, becomes a false result,
                // with its message in strErrDesc and a log entry.
                strErrDesc = eError.Message;
                cErr.SaveErrLog(eError.Message + ":clsSerialPort:OpenSerialPort");
                blnRetVal = false;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Zamyka port 
        /// </summary>
        /// <returns></returns>
        public bool CloseSerialPort()
        {
            bool blnRetVal = false;
            try
            {
                // Before the first OpenSerialPort call the field is null, so reading IsOpen
                // throws; the exception is logged and the result is false. A port that is already
                // closed counts as success.
                if (serialport.IsOpen)
                {
                    serialport.Close();
                    if (!serialport.IsOpen)
                    {
                        blnRetVal = true;
                    }
                }
                else
                {
                    blnRetVal = true;
                }
            }
            catch (Exception eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsSerialPort:CloseSerialPort");
                blnRetVal = false;
            }
            return blnRetVal;
        }

        /// <summary>
        /// Otwiera port do testów ustawień parametrów 
        /// </summary>
        /// <returns></returns>
        public bool OpenSerialPortTest(string strComNum, int intBaudRate,
                                       string strParity, string strBitStop, int intDataBits,
                                       string strDtrEnable, string strRtsEnable, string strHandshake,
                                       ref string strErrDesc)
        {
            bool blnRetVal = false;
            // This method works like OpenSerialPort but uses the separate test field, so the
            // working port stays open while settings are tried.
            if (serialporttest != null) serialporttest.Close();   //the test port opened before is released first
            SerialPortTest = new SerialPort();
            try
            {
                if (!serialporttest.IsOpen)
                {
                    //Konfiguracja parametrów
                    serialporttest.BaudRate = intBaudRate;
                    switch (strParity)
                    {
                        case "None": serialporttest.Parity = Parity.None; break;
                        case "Even": serialporttest.Parity = Parity.Even; break;
                        case "Mark": serialporttest.Parity = Parity.Mark; break;
                        case "Odd": serialporttest.Parity = Parity.Odd; break;
                        case "Space": serialporttest.Parity = Parity.Space; break;
                        default: serialporttest.Parity = Parity.None; break;
                    }

                    switch (strBitStop)
                    {
                        case "None": serialporttest.StopBits = StopBits.One; break;   //SerialPort refuses StopBits.None
                        case "One": serialporttest.StopBits = StopBits.One; break;
                        case "OnePointFive": serialporttest.StopBits = StopBits.OnePointFive; break;
                        case "Two": serialporttest.StopBits = StopBits.Two; break;
                        default: serialporttest.StopBits = StopBits.One; break;
                    }
                    serialporttest.DataBits = intDataBits;

                    switch (strHandshake)
                    {
                        case "None": serialporttest.Handshake = Handshake.None; break;
                        case "RequestToSend": serialporttest.Handshake = Handshake.RequestToSend; break;
                        case "RequestToSendXOnXOff": serialporttest.Handshake = Handshake.RequestToSendXOnXOff; break;
                        case "XOnXOff": serialporttest.Handshake = Handshake.XOnXOff; break;
                        default: serialporttest.Handshake = Handshake.None; break;
                    }
                    serialporttest.DtrEnable = cSQL.TBool(strDtrEnable);
                    serialporttest.RtsEnable = cSQL.TBool(strRtsEnable);
                    
                    serialporttest.PortName = strComNum;
                    serialporttest.Open();
                    if (serialporttest.IsOpen)
                    {
                        blnRetVal = true;
                    }
                }
                else
                {
                    blnRetVal = true;
                }
            }
            catch (Exception eError)
            {
                strErrDesc = eError.Message;
                cErr.SaveErrLog(eError.Message + ":clsSerialPort:OpenSerialPortTest");
                blnRetVal = false;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Zamyka port do testów
        /// </summary>
        /// <returns></returns>
        public bool CloseSerialPortTest()
        {
            bool blnRetVal = false;
            try
            {
                // As in CloseSerialPort, a null field before the first OpenSerialPortTest call
                // leads to a logged exception and a false result.
                if (serialporttest.IsOpen)
                {
                    serialporttest.Close();
                    if (!serialporttest.IsOpen)
                    {
                        blnRetVal = true;
                    }
                }
                else
                {
                    blnRetVal = true;
                }
            }
            catch (Exception eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsSerialPort:CloseSerialPortTest");
                blnRetVal = false;
            }
            return blnRetVal;
        }

        /// <summary>
        /// Konwersja wiadomości na tablicę byte do wysyłki
        /// </summary>
        /// <param name="lstWord"></param>
        /// <param name="lstByte"></param>
        public void TranslateWordSend(ref List<string> lstWord, ref List<int> lstByte)
        {
            // Each entry adds at most one code. STX, TAB and ETX add the control values 0x02, 0x09
            // and 0x03, TOKEN adds nothing, and any other entry is converted as text.
            for (int intIndex = 0; intIndex < lstWord.Count; intIndex++)
            {
                string strWord = lstWord[intIndex];
                switch (strWord)
                {
                    case "STX":
                        //Start
                        lstByte.Add(0x02);
                        break;
                    case "TAB":
                        //Tab
                        lstByte.Add(0x09);
                        break;
                    case "TOKEN":
                        //Token
                        break;
                    case "ETX":
                        //Stop
                        lstByte.Add(0x03);
                        break;
                    default:
                        //zamiana na hex

                        string strHex = ConvertToHex(strWord);
                        //Uzupelnienie znakiem ANCII :
                        if (strWord == "ą" || strWord == "ę" || strWord == "ó" || strWord == "ć" || strWord == "ł" || strWord == "ń" || strWord == "ź" || strWord == "ż" || strWord == "ś")
                        {
                            // A Polish lower-case letter replaces its Unicode-based hex text with
                            // a fixed single-byte value from this table, and TranslateWordReceve
                            // maps the same values back.
                            if (strWord == "ą")
                            {
                                strHex = "86";
                            }
                            if (strWord == "ę")
                            {
                                strHex = "91";
                            }
                            if (strWord == "ó")
                            {
                                strHex = "A2";
                            }
                            if (strWord == "ć")
                            {
                                strHex = "8D";
                            }
                            if (strWord == "ł")
                            {
                                strHex = "92";
                            }
                            if (strWord == "ń")
                            {
                                strHex = "A4";
                            }
                            if (strWord == "ź")
                            {
                                strHex = "A6";
                            }
                            if (strWord == "ż")
                            {
                                strHex = "A7";
                            }
                            if (strWord == "ś")
                            {
                                strHex = "9E";
                            }

                        }
                        // The upper-case Polish letters get the same replacement, from their own
                        // values.
                        if (strWord == "Ą" || strWord == "Ę" || strWord == "Ó" || strWord == "Ć" || strWord == "Ł" || strWord == "Ń" || strWord == "Ź" || strWord == "Ż" || strWord == "Ś")
                        {
                            if (strWord == "Ą")
                            {
                                strHex = "8F";
                            }
                            if (strWord == "Ę")
                            {
                                strHex = "90";
                            }
                            if (strWord == "Ó")
                            {
                                strHex = "A3";
                            }
                            if (strWord == "Ć")
                            {
                                strHex = "95";
                            }
                            if (strWord == "Ł")
                            {
                                strHex = "9C";
                            }
                            if (strWord == "Ń")
                            {
                                strHex = "A5";
                            }
                            if (strWord == "Ź")
                            {
                                strHex = "A0";
                            }
                            if (strWord == "Ż")
                            {
                                strHex = "A1";
                            }
                            if (strWord == "Ś")
                            {
                                strHex = "98";
                            }

                        }
                        // Each hex digit becomes four bits, and the bit string is read back as a
                        // number, so "A" gives "41", then "01000001", then 65. An entry of several
                        // characters joins all their digits: "AB" gives 0x4142 = 16706, and
                        // TranslateByte keeps only its low byte 0x42, which is the last character.
                        string strValue = Hex2Bin20(strHex);
                        int intValue = ToDecimal(strValue);
                        lstByte.Add(intValue);
                        break;

                }
            }
        }

        /// <summary>
        /// Konwersja tablicy byte na wiadomość
        /// </summary>
        /// <param name="bteComBuffer"></param>
        /// <param name="strFullStringRet"></param>
        public void TranslateWordReceve(ref byte[] bteComBuffer, ref string strFullStringRet)
        {
            int intDec = 0;
            int intBitConvert = 0;
            char charBitConvert = 'X';
            string strHeksstring = "";
            List<string> lstWord = new List<string>();
            for (int intIndexAll = 0; intIndexAll < bteComBuffer.Length; intIndexAll++)
            {
                // Formatting the byte as hex and parsing it back gives the same number, so each
                // byte becomes the character with that code; for example, 0x41 becomes "A".
                intDec = bteComBuffer[intIndexAll];
                strHeksstring = intDec.ToString("X");
                intBitConvert = Convert.ToInt32(strHeksstring, 16);
                charBitConvert = (char)intBitConvert;
                //Polskie znaki: odwrotnie do TranslateWordSend
                int intPl = "\u0086\u0091\u00A2\u008D\u0092\u00A4\u00A6\u00A7\u009E\u008F\u0090\u00A3\u0095\u009C\u00A5\u00A0\u00A1\u0098".IndexOf(charBitConvert);
                // A value found at position i of the escaped string is replaced by the letter at
                // position i of the second string. Both strings have 18 entries in the same order
                // as the table in TranslateWordSend, and any other value passes through unchanged.
                if (intPl >= 0) charBitConvert = "ąęóćłńźżśĄĘÓĆŁŃŹŻŚ"[intPl];
                lstWord.Add(charBitConvert.ToString());
            }
            for (int intIndexA = 0; intIndexA < lstWord.Count; intIndexA++)
            {
                // The text is appended to whatever strFullStringRet already holds, so any text the
                // caller passes in stays as a prefix; an empty buffer leaves it unchanged.
                strFullStringRet = strFullStringRet + lstWord[intIndexA];
            }

        }

        /// <summary>
        /// Writes each UTF-16 code unit in lower-case hex with at least two digits, so "A" gives
        /// "41". Codes above 0xFF give more digits, for example 'ł' gives "142"; TranslateWordSend
        /// replaces that text for Polish letters.
        /// </summary>
        public string ConvertToHex(string asciiString)
        {
            string hex = "";
            foreach (char c in asciiString)
            {
                int tmp = c;
                // Turning the code into decimal text and parsing it as UInt32 returns the same
                // number.
                hex += String.Format("{0:x2}", System.Convert.ToUInt32(tmp.ToString()));
            }
            return hex;
        }

        /// <summary>
        /// Parses a string of 0s and 1s as base 2. The cast to int keeps the low 32 bits of the
        /// result.
        /// </summary>
        public static int ToDecimal(string bin)
        {
            long i = Convert.ToInt64(bin, 2);
            return (int)i;
        }

        /// <summary>
        /// Turns each hex digit into exactly four bits, padded with leading zeros, so "A2" gives
        /// "10100010". Upper-case and lower-case digits both parse.
        /// </summary>
        public static string Hex2Bin20(string s)
        {
            StringBuilder sb = new StringBuilder();
            char[] cs = s.ToCharArray();
            foreach (char ch in cs)
            {
                sb.Append((Convert.ToString(Convert.ToInt32(ch.ToString(), 16), 2)).PadLeft(4, '0'));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Casts each code to a byte, keeping its low 8 bits: values 0 to 255 pass unchanged, and
        /// 16706 becomes 66. The array has the same length and order as the list.
        /// </summary>
        public byte[] TranslateByte(ref List<int> lstByte)
        {
            byte[] byteRetVal = new byte[lstByte.Count];
            for (int intIndex = 0; intIndex < lstByte.Count; intIndex++)
            {
                byteRetVal[intIndex] = (byte)lstByte[intIndex];
            }
            return byteRetVal;
        }
        /// <summary>
        /// Dodanie kolekcji znaków do listy znaków wysyłki
        /// </summary>
        /// <param name="lstWord"></param>
        /// <param name="lstListChar"></param>
        public void AddListCharToWord(ref List<string> lstWord, List<string> lstListChar)
        {
            // The characters are appended in order after whatever lstWord already holds. An
            // exception, such as one caused by a null list, is logged and not rethrown.
            try
            {
                for (int intIndex = 0; intIndex < lstListChar.Count; intIndex++)
                {
                    lstWord.Add(lstListChar[intIndex]);
                }
            }
            catch (Exception eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsSerialPort:AddListCharToWord");
            }
        }

        /// <summary>
        /// Zwraca liste znaków w ciągu znaków
        /// </summary>
        /// <param name="strWord">- ciąg znaków</param>
        /// <param name="lstListChar">- lista znaków bazowych</param>
        public void ListCharForString(string strWord, ref List<string> lstListChar)
        {
            string strSubstr = "";
            try
            {
                // Each entry is one UTF-16 code unit, so a character outside the Basic
                // Multilingual Plane becomes two entries. A null strWord throws, and the exception
                // is logged with the list left unchanged.
                for (int intIndex = 0; intIndex < strWord.Length; intIndex++)
                {
                    strSubstr = strWord.Substring(intIndex, 1);
                    lstListChar.Add(strSubstr);
                }
            }
            catch (Exception eError)
            {
                cErr.SaveErrLog(eError.Message + ":clsSerialPort:ListCharForString");
            }
        }
        #endregion
    }
}
