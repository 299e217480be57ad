/*
 * Holds string, date and number helpers used when building SQL text and displaying query results.
 * TString and TStringNoPL quote values as SQL literals. ConvertData, ConvertPrice and
 * ConvertQuantity turn raw cell text into display strings for the list views. The price and
 * quantity formatters look for ',' as the decimal separator in the culture-formatted number and
 * group integer digits with spaces in threes. Left, Right and Mid copy the string functions of the
 * same names. DateDiff counts whole intervals between two DateTimes. Several methods log failures
 * through clsError and return an empty result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace LatheCncScaner
{
    class clsPublicSQL
    {
        private const string CLASS_NAME = "clsPublicSQL";

        clsError cErr;
        public clsPublicSQL()
        {
            cErr = new clsError();
        }

        public enum DateInterval
        {
            Day,
            DayOfYear,
            Hour,
            Minute,
            Month,
            Quarter,
            Second,
            Weekday,
            WeekOfYear,
            Year
        }

        /// <summary>
        /// Returns true only when the whole string matches the pattern. A null argument makes the
        /// regex throw.
        /// </summary>
        public bool IsEmail(string inputEmail)
        {
            //Source: http://msdn.microsoft.com/en-us/library/20bw873z.aspx
            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                  @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
            if (re.IsMatch(inputEmail))
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// Builds a Unicode SQL string literal. Quotes are doubled, so O'Neil becomes N'O''Neil'.
        /// An empty or whitespace-only input becomes the bare keyword NULL.
        /// </summary>
        public string TString(string strString)
        {
            string strRetString = "";

            if (strString != "")
            {
                if (strString.Trim() != "")
                {
                    strString = strString.Replace("'", "''");
                    strRetString = "N'" + strString + "'";

                }
                else
                {
                    strRetString = "NULL";
                }
            }
            else
            {
                strRetString = "NULL";
            }

            return strRetString;
        }

        /// <summary>
        /// Only the exact empty string triggers the fallback. A whitespace-only string is returned
        /// unchanged.
        /// </summary>
        public string NZ(string strString, string strRetValue)
        {
            string strRetString = "";

            if (strString != "")
            {
                strRetString = strString;

            }
            else
            {
                strRetString = strRetValue;
            }
            return strRetString;
        }

        /// <summary>
        /// Like TString but without the N prefix, so the literal is a non-Unicode string.
        /// </summary>
        public string TStringNoPL(string strString)
        {
            string strRetString = "";

            if (strString != "")
            {
                if (strString.Trim() != "")
                {
                    strString = strString.Replace("'", "''");
                    strRetString = "'" + strString + "'";

                }
                else
                {
                    strRetString = "NULL";
                }
            }
            else
            {
                strRetString = "NULL";
            }
            return strRetString;
        }

        /// <summary>
        /// Only an exact, case-sensitive "Y" gives true. "y", "N" and "" all give false.
        /// </summary>
        public bool TBool(string strChar)
        {
            bool blnRet;

            if (strChar != "")
            {
                if (strChar == "Y")
                {
                    blnRet = true;
                }
                else
                {
                    blnRet = false;
                }
            }
            else
            {
                blnRet = false;
            }

            return blnRet;
        }

        public string TBoolToString(bool blnCheck)
        {
            string strRetString = "N";

            if (blnCheck == true)
            {
                strRetString = "Y";
            }
            return strRetString;
        }

        /// <summary>
        /// Formats as dd/MM/yy. Day 7 and month 3 give "07" and "03". The year is cut to its last
        /// two digits and padded back, so a year ending in 05 still shows "05". Parsing uses the
        /// current culture and throws on text it cannot read.
        /// </summary>
        public string FormatSAPDate(string strDateTime)
        {
            string strRet;
            int intYear;
            int intMonth, intDay;

            DateTime dtDate = Convert.ToDateTime(strDateTime);

            intYear = dtDate.Year;
            intMonth = dtDate.Month;
            intDay = dtDate.Day;

            intYear = Convert.ToInt32(Right(intYear.ToString(), 2));
            strRet = Right("0" + intDay.ToString(), 2) + "/" + Right("0" + intMonth.ToString(), 2)
            + "/" + Right("0" + intYear.ToString(), 2);

            return strRet;
        }

        public int TBoolToInt(bool blnVal)
        {
            int intVal = 0;

            if (blnVal == true)
            {
                intVal = 1;
            }

            return intVal;
        }

        /// <summary>
        /// Rebuilds the date as yyyy-MM-dd text and parses it again, which drops the time of day.
        /// </summary>
        public DateTime SimpleData(DateTime dtData)
        {
            string strYear, strMonth, strDay;
            string strSource;

            strYear = dtData.Year.ToString();
            strMonth = dtData.Month.ToString();
            strDay = dtData.Day.ToString();

            strSource = strYear + "-" + Right("0" + strMonth, 2)
                + "-" + Right("0" + strDay, 2);


            return Convert.ToDateTime(strSource);
        }

        /// <summary>
        /// Returns the whole string when it is no longer than length. Exceptions, such as a null
        /// string, are logged and give "".
        /// </summary>
        public string Left(string param, int length)
        {
            string result = "";
            try
            {
                if (param.Length > length)
                {
                    result = param.Substring(0, length);
                }
                else
                {
                    result = param;
                }
            }
            catch (Exception err)
            {
                result = "";
                cErr.SaveErrLog(err.Message + " ; Left ; clsPublicSQL");
            }
            return result;
        }

        /// <summary>
        /// Unlike Left, this returns "" when the string is shorter than length. The padding calls
        /// use that: Right("0" + "5", 2) is "05" and Right("0" + "12", 2) is "12".
        /// </summary>
        public string Right(string param, int length)
        {
            string result = "";
            if (param.Length >= length)
            {
                result = param.Substring(param.Length - length, length);
            }
            return result;
        }

        /// <summary>
        /// startIndex is zero-based, and out-of-range values throw because nothing is checked.
        /// </summary>
        public string Mid(string param, int startIndex, int length)
        {
            string result = param.Substring(startIndex, length);
            return result;

        }

        public string Mid(string param, int startIndex)
        {
            string result = param.Substring(startIndex);
            return result;
        }

        /// <summary>
        /// Parses with the current culture. Only FormatException is caught and logged, so other
        /// exceptions, such as a null argument, reach the caller.
        /// </summary>
        public bool IsDate(Object inValue)
        {
            bool bValid;

            try
            {
                if (inValue.ToString() != "")
                {
                    DateTime result = System.DateTime.Parse(inValue.ToString());
                    bValid = true;
                }
                else
                { bValid = false; }
            }
            catch (FormatException e)
            {
                // Set to false in case of another exception
                cErr.SaveErrLog(e.Message + ":clsPublicSQL");

                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// NumberStyles.Any with a null provider uses the current culture. Currency symbols, group
        /// separators, parentheses and exponents are all accepted. Null is treated as "" and gives
        /// false.
        /// </summary>
        public bool IsNumeric(object ValueToCheck)
        {
            if (ValueToCheck == null)
                ValueToCheck = "";

            double retNum;

            return Double.TryParse(ValueToCheck.ToString(),
            System.Globalization.NumberStyles.Any,
            null, out retNum);

        }

        /// <summary>
        /// Returns yyyy-MM-dd for parseable text and "" otherwise.
        /// </summary>
        public string ConvertData(string strDataTime)
        {
            string strRet = "";
            string strYear = "";
            string strMonth = "";
            string strDay = "";
            if (IsDate(strDataTime))
            {
                DateTime dtData = Convert.ToDateTime(strDataTime);
                strYear = dtData.Year.ToString();
                strMonth = dtData.Month.ToString();
                strDay = dtData.Day.ToString();
                strRet = strYear + "-" + Right("0" + strMonth, 2) + "-" + Right("0" + strDay, 2);

            }

            return strRet;
        }

        /// <summary>
        /// Rounds to two decimals and pads the decimal part to two digits. Then ConvertPriceSpace
        /// groups the integer part. Under a culture with ',' as decimal separator, "1234,567" gives
        /// 1234.57, then "1234,57", then "1 234,57". "5" becomes "5,00", and non-numeric text
        /// becomes "0,00".
        /// </summary>
        public string ConvertPrice(string strPriceValue)
        {
            string strPrice = "";
            double dPrice = 0;
            string strCalculate = "";
            string strValueDig = "";
            if (IsNumeric(strPriceValue))
            {
                dPrice = Math.Round(Convert.ToDouble(strPriceValue), 2);

                strCalculate = dPrice.ToString();
                // LastIndexOf > 0 only finds a separator after the first character. ToString of a
                // double never ends with a separator, so the one-digit case is the one that needs
                // padding.
                if (strCalculate.LastIndexOf(",") > 0)
                {
                    strValueDig = strCalculate.Substring(strCalculate.LastIndexOf(",") + 1,
                        strCalculate.Length - strCalculate.LastIndexOf(",") - 1);
                    if (strValueDig.Length == 1)
                    { strPrice = strCalculate + "0"; }
                    if (strValueDig.Length == 0)
                    { strPrice = strCalculate + "00"; }
                    if (strValueDig.Length == 2)
                    { strPrice = strCalculate; }
                }
                else
                {
                    strPrice = strCalculate + ",00";
                }

            }
            else
            {
                strPrice = "0,00";

            }
            return ConvertPriceSpace(strPrice);
        }

        /// <summary>
        /// Splits on ',', then walks the integer digits from the right, adding a space before every
        /// third one. The decimal part is appended unchanged. "1234567,50" becomes "1 234 567,50".
        /// Input with no ',' has no index 1, so the last line throws.
        /// </summary>
        public string ConvertPriceSpace(string strPrice)
        {
            string strRetPrice = "";

            string[] strFirst;
            strFirst = strPrice.Split(','); //strFirst[1] - decimal part                             
            List<string> strInt = new List<string>();
            List<string> strWrite = new List<string>();
            string strCalc = "";
            for (int i = 0; i < strFirst[0].Length; i++)
            {
                strCalc = strFirst[0].Substring(strFirst[0].Length - i - 1, 1);
                // Grouping stops after 18 integer digits; a longer integer part gets no further
                // spaces. A leading minus sign is not a digit and gets no space before it.
                if ((i == 3 || i == 6 || i == 9 || i == 12 || i == 15) && strCalc != "-")
                {
                    strWrite.Add(" ");
                }
                strWrite.Add(strCalc);
            }

            string strNew = "";

            // The digits were gathered right to left, so they are read back in reverse to restore
            // their order.
            for (int i = strWrite.Count; i > 0; i--)
            {
                strNew = strNew + strWrite[i - 1];
            }
            // An empty integer part, as in ",50", is shown as "0,50".
            if (strNew == "")
            {
                strNew = "0";
            }
            strRetPrice = strNew + "," + strFirst[1];


            return strRetPrice;

        }

        /// <summary>
        /// Rounds to one decimal and makes sure exactly one decimal digit follows ','. "7" becomes
        /// "7,0", and 3.14 becomes "3,1" under a comma-decimal culture. Digits are not grouped, and
        /// non-numeric text becomes "0,0".
        /// </summary>
        public string ConvertQuantity(string strQuantityValue)
        {
            string strQuantity = "";
            double dQuantity = 0;
            string strCalculate = "";
            string strValueDig = "";
            if (IsNumeric(strQuantityValue))
            {
                dQuantity = Math.Round(Convert.ToDouble(strQuantityValue), 1);

                strCalculate = dQuantity.ToString();
                if (strCalculate.LastIndexOf(",") > 0)
                {
                    strValueDig = strCalculate.Substring(strCalculate.LastIndexOf(",") + 1,
                        strCalculate.Length - strCalculate.LastIndexOf(",") - 1);
                    if (strValueDig.Length == 0)
                    { strQuantity = strCalculate + "0"; }
                    if (strValueDig.Length == 1)
                    { strQuantity = strCalculate; }
                }
                else
                {
                    strQuantity = strCalculate + ",0";
                }

            }
            else
            {
                strQuantity = "0,0";

            }
            return strQuantity;

        }

        /// <summary>
        /// Integer-only variant with thousands spacing; a decimal part is rounded, halves to even,
        /// and values above Int32 range throw. Non-numeric input returns an empty string.
        /// </summary>
        public string ConvertQuantitySimply(string strQuantityValue)
        {
            string strQuantity = "";

            string strCalculate = "";
            string strCalc = "";
            List<string> strWrite = new List<string>();
            if (IsNumeric(strQuantityValue))
            {
                // Same grouping as ConvertPriceSpace, applied to the whole number: "1234567"
                // becomes "1 234 567".
                strQuantity = Convert.ToInt32(Convert.ToDouble(strQuantityValue)).ToString();
                for (int i = 0; i < strQuantity.Length; i++)
                {
                    strCalc = strQuantity.Substring(strQuantity.Length - i - 1, 1);
                    if ((i == 3 || i == 6 || i == 9 || i == 12 || i == 15) && strCalc != "-")
                    {
                        strWrite.Add(" ");
                    }
                    strWrite.Add(strCalc);
                }


                for (int i = strWrite.Count; i > 0; i--)
                {
                    strCalculate = strCalculate + strWrite[i - 1];
                }


            }
            strQuantity = strCalculate;

            return strQuantity;
        }

        /// <summary>
        /// Same output as ConvertData, but any exception during parsing is logged and gives "".
        /// </summary>
        public string TDateTime(string strData)
        {
            string strRet = "";
            string strYear = "";
            string strMonth = "";
            string strDay = "";
            try
            {
                if (IsDate(strData))
                {
                    DateTime dtData = Convert.ToDateTime(strData);
                    strYear = dtData.Year.ToString();
                    strMonth = dtData.Month.ToString();
                    strDay = dtData.Day.ToString();
                    strRet = strYear + "-" + Right("0" + strMonth, 2) + "-" + Right("0" + strDay, 2);

                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + " ; TDateTime ; clsPublicSQL");
            }
            return strRet;

        }

        /// <summary>
        /// Returns the file name without its extension and writes the extension to strAppend.
        /// "C:\\dir\\file.wav" returns "file" and sets strAppend to "wav". With no backslash or no
        /// dot after the first character, it returns "" and leaves strAppend as it was.
        /// </summary>
        public string GetFileNameFromFullPath(string strFullPathFile, ref string strOnlyPathFile, ref string strAppend)
        {
            string strRet = "";
            string strFullNamePath = "";

            try
            {
                if (strFullPathFile.LastIndexOf("\\") > 0)
                {

                    strFullNamePath = strFullPathFile.Substring(strFullPathFile.LastIndexOf("\\") + 1,
                        strFullPathFile.Length - (strFullPathFile.LastIndexOf("\\") + 1));
                    if (strFullNamePath.LastIndexOf(".") > 0)
                    {

                        strAppend = strFullNamePath.Substring(strFullNamePath.LastIndexOf(".") + 1);
                        strRet = strFullNamePath.Substring(0, strFullNamePath.LastIndexOf("."));
                    }
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":GetFileNameFromFullPath:clsPublicSQL");
                strRet = "";
            }


            return strRet;
        }

        /// <summary>
        /// intStart is one-based: start 3 with length 2 on "ABCDEF" gives "CD"; a range past the end
        /// gives the characters that are there. A length of zero or less takes the rest of the code
        /// from intStart.
        /// </summary>
        public string GetBarCodeRate(string strBarCode, int intStart, int intLen)
        {
            string strRetBarCode = "";

            if (strBarCode.Length > 0)
            {
                if (intLen > 0)
                {
                    if (intStart <= strBarCode.Length)
                    {
                        strRetBarCode = strBarCode.Substring(intStart - 1, Math.Min(intLen, strBarCode.Length - intStart + 1));
                    }
                }
                else
                {
                    if (strBarCode.Length >= intStart)
                    {
                        strRetBarCode = strBarCode.Substring(intStart - 1);
                    }
                    else
                    {
                        strRetBarCode = "";
                    }

                }
            }
            return strRetBarCode;
        }

        /// <summary>
        /// Removes a leading minus sign from a negative number, groups the integer part with spaces
        /// and drops the decimal part. Under a comma-decimal culture, "-1234567,89" becomes "1 234
        /// 567". Unlike ConvertPriceSpace, a separator is not required.
        /// </summary>
        public string ConvertPriceSpaceWhenWrite(string strPrice)
        {
            if (IsNumeric(strPrice))
            {
                if (Convert.ToDouble(strPrice) < 0)
                {
                    strPrice = Right(strPrice, strPrice.Length - 1);
                }
            }
            string strRetPrice = "";

            string[] strFirst;
            strFirst = strPrice.Split(','); //strFirst[1] - decimal part                             
            List<string> strInt = new List<string>();
            List<string> strWrite = new List<string>();
            string strCalc = "";
            for (int i = 0; i < strFirst[0].Length; i++)
            {
                strCalc = strFirst[0].Substring(strFirst[0].Length - i - 1, 1);
                // The sign is already removed, so there is no minus check before adding a space.
                if (i == 3 || i == 6 || i == 9 || i == 12 || i == 15)
                {
                    strWrite.Add(" ");
                }
                strWrite.Add(strCalc);
            }

            string strNew = "";

            for (int i = strWrite.Count; i > 0; i--)
            {
                strNew = strNew + strWrite[i - 1];
            }

            strRetPrice = strNew;

            return strRetPrice;
        }

        /// <summary>
        /// Uses the current culture's first day of week, which affects only WeekOfYear.
        /// </summary>
        public long DateDiff(clsPublicSQL.DateInterval interval, DateTime dt1, DateTime dt2)
        {
            return DateDiff(interval, dt1, dt2, System.Globalization.DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek);
        }

        /// <summary>
        /// Months 1–3 give quarter 1, 4–6 give 2, 7–9 give 3, and any higher value gives 4.
        /// </summary>
        private static int GetQuarter(int nMonth)
        {
            if (nMonth <= 3)
                return (1);
            else if (nMonth <= 6)
                return (2);
            else if (nMonth <= 9)
                return (3);
            else
                return (4);
        }

        /// <summary>
        /// Year, Month and Quarter compare calendar fields only and ignore days. December to the
        /// following January is 1 month. The other intervals take dt2 - dt1 and cut toward zero, so
        /// 47 hours give 1 day and -47 hours give -1 day.
        /// </summary>
        public long DateDiff(clsPublicSQL.DateInterval interval, DateTime dt1, DateTime dt2, DayOfWeek eFirstDayOfWeek)
        {
            if (interval == clsPublicSQL.DateInterval.Year)
                return dt2.Year - dt1.Year;

            if (interval == clsPublicSQL.DateInterval.Month)
                return (dt2.Month - dt1.Month) + (12 * (dt2.Year - dt1.Year));

            TimeSpan ts = dt2 - dt1;

            if (interval == clsPublicSQL.DateInterval.DayOfYear || interval == clsPublicSQL.DateInterval.Day)
                return Round(ts.TotalDays);

            if (interval == clsPublicSQL.DateInterval.Hour)
                return Round(ts.TotalHours);

            if (interval == clsPublicSQL.DateInterval.Minute)
                return Round(ts.TotalMinutes);

            if (interval == clsPublicSQL.DateInterval.Second)
                return Round(ts.TotalSeconds);

            // Weekday counts whole seven-day spans, the same way as WeekOfYear but without moving
            // to week starts.
            if (interval == clsPublicSQL.DateInterval.Weekday)
            {
                return Round(ts.TotalDays / 7.0);
            }

            if (interval == clsPublicSQL.DateInterval.WeekOfYear)
            {
                // Both dates move back to the start of their own week, so the result counts week
                // boundaries crossed. A Saturday to the next Monday is 1 week when weeks start on
                // Sunday.
                while (dt2.DayOfWeek != eFirstDayOfWeek)
                    dt2 = dt2.AddDays(-1);
                while (dt1.DayOfWeek != eFirstDayOfWeek)
                    dt1 = dt1.AddDays(-1);
                ts = dt2 - dt1;
                return Round(ts.TotalDays / 7.0);
            }

            if (interval == clsPublicSQL.DateInterval.Quarter)
            {
                double q1 = GetQuarter(dt1.Month);
                double q2 = GetQuarter(dt2.Month);
                double q3 = q2 - q1;
                double q4 = 4 * (dt2.Year - dt1.Year);
                // Quarter difference plus four per year: Q4 of one year to Q1 of the next gives (1
                // - 4) + 4 = 1.
                return Round(q3 + q4);
            }
            // Every DateInterval member is handled above, so this is reached only by a value cast
            // from an integer outside the enum.
            return 0;
        }

        /// <summary>
        /// Truncates toward zero rather than rounding: 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        private static long Round(double dVal)
        {
            if (dVal >= 0)
                return (long)Math.Floor(dVal);
            else
                return (long)Math.Ceiling(dVal);
        }

    }

}
