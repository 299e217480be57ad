/*
 * Supplies string helpers for building SQL text and for formatting values for display: quoting
 * strings as SQL literals, mapping Y/N flags, formatting dates, prices and quantities, and
 * splitting paths and barcodes. Dates are parsed under the current culture, and price and quantity
 * formatting finds the decimal part at a comma, so results depend on the machine's culture
 * settings. Left, Right, IsNumeric and IsDate are the building blocks the formatting methods call.
 * DateDiff, with GetQuarter, Round and the DateInterval enum, counts date boundaries between two
 * moments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace InstalatorReg
{
    class clsPublicSQL
    {
        #region Property's, den Vars

        /// <summary>
        /// Added to each message logged here to name the failing class.
        /// </summary>
        private const string CLASS_NAME = "clsPublicSQL";
        /// <summary>
        /// Per-instance logger, used by IsDate, TDateTime, GetFileNameFromFullPath and
        /// TimeFromFullDateTime.
        /// </summary>
        private clsError cErr;

        #endregion

        #region Members procedures

        public clsPublicSQL()
        {
            cErr = new clsError();
        }

        /// <summary>
        /// Проверяет TPL символа для sql запроса
        /// </summary>
        /// <param name="strString"></param>
        /// <returns></returns>
        public string TString(string strString)
        {
            string retStr = "";

            // Empty or whitespace-only text becomes the unquoted SQL keyword NULL; a null argument
            // passes this test and makes Trim throw, which is not caught here.
            if (strString != "")
            {
                if (strString.Trim() != "")
                {
                    // Doubling single quotes keeps them inside the literal, and the N prefix marks
                    // a Unicode string, so it's becomes N'it''s'.
                    strString=strString.Replace("'", "''");
                    retStr = "N'" + strString + "'";
                }
                else
                {
                    retStr = "NULL";
                }
            }
            else
            {
                retStr = "NULL";
            }

            return retStr;
        }

        /// <summary>
        /// Если первый параметр не пустой то возвращает его иначе второй
        /// </summary>
        /// <param name="strString"></param>
        /// <param name="strRetValue"></param>
        /// <returns></returns>
        public string NZ(string strString, string strRetValue)
        {
            string retStr = "";

            // Only the exact empty string is replaced; whitespace-only text and null are returned
            // as they are.
            if (strString != "")
            {
                retStr = strString;
            }
            else
            {
                retStr = strRetValue;
            }

            return retStr;
        }

        /// <summary>
        /// Проверяет TPL символа
        /// </summary>
        /// <param name="strString"></param>
        /// <returns></returns>
        public string TStringNoPL(string strString)
        {
            string retStr = "";

            if (strString != "")
            {
                if (strString.Trim() != "")
                {
                    // Same quoting as TString without the N prefix, so it's becomes 'it''s'.
                    strString = strString.Replace("'", "''");
                      retStr = "'" + strString + "'";
                }
                else
                {
                    retStr = "NULL";
                }
            }
            else
            {
                retStr = "NULL";
            }

            return retStr;
        }

        /// <summary>
        /// Проверяет TPL Boolean
        /// </summary>
        /// <param name="strChar"></param>
        /// <returns></returns>
        public bool TBool(string strChar)
        {
            bool retBool;

            if (strChar != "")
            {
                // Only an uppercase Y gives true; y, N, empty text, null and any other text give
                // false.
                if (strChar == "Y")
                {
                    retBool = true;
                }
                else
                {
                    retBool = false;
                }
            }
            else
            {
                retBool = false;
            }

            return retBool;
        }

        public string TBoolToString(bool blnCheck)
        {
            // Inverse of TBool: true gives Y and false gives N.
            string retStr = "N";

            if (blnCheck) 
            {
                retStr = "Y";
            }

            return retStr;
        }

        /// <summary>
        /// Форматит дату в SAP формат datetime
        /// </summary>
        /// <param name="strDateTime"></param>
        /// <returns></returns>
        public string FormatSAPDate(string strDateTime)
        {
            string retStr;
            int intDataY;
            int intDataM;
            int intDataD;

            // Parses with the current culture and throws on text it cannot read; nothing here
            // catches it.
            DateTime dt = Convert.ToDateTime(strDateTime);

            intDataY = dt.Year;
            intDataM = dt.Month;
            intDataD = dt.Day;

            // Keeping the last two year digits and converting to int drops a leading zero, so a
            // year ending in 07 becomes 7; the padding below restores it.
            intDataY = Convert.ToInt32(this.Right(intDataY.ToString(), 2));

            // Output is day/month/two-digit year, each part padded by prefixing 0 and keeping the
            // last two characters, so day 5 becomes 05 and day 25 stays 25.
            retStr = this.Right("0" + intDataD.ToString(),2) + "/" + this.Right("0" + intDataM.ToString(),2) + "/" + this.Right("0" + intDataY.ToString(),2);

            return retStr;
        }

        /// <summary>
        /// Преоброзует bool to int
        /// </summary>
        /// <param name="blnVal"></param>
        /// <returns></returns>
        public int TBoolToInt(bool blnVal)
        {
            int retInt = 0;
            if (blnVal)
            {
                retInt = 1;
            }

            return retInt;
        }

        /// <summary>
        /// Упрощает дату yyyy-mm-dd
        /// </summary>
        /// <param name="dtData"></param>
        /// <returns></returns>
        public DateTime SimpleData(DateTime dtData)
        {
            string strDataY = dtData.Year.ToString();
            string strDataM = dtData.Month.ToString();
            string strDataD = dtData.Day.ToString();

            // Rebuilds the date as yyyy-MM-dd text and parses it back, so the date is kept and the
            // time of day is dropped: a value at 15:30 returns at 00:00 of the same day.
            string strRetData = strDataY + "-" + Right("0" + strDataM, 2) + "-" + Right("0" + strDataD, 2);

            return Convert.ToDateTime(strRetData);
        }

        /// <summary>
        /// Left
        /// </summary>
        /// <param name="param"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string Left(string param, int length)
        {
            string result;

            // Text no longer than length comes back whole; a negative length makes Substring
            // throw.
            if (param.Length > length)
            {
                result = param.Substring(0, length);
            }
            else
            {
                result = param;
            }

            return result;
        }

        /// <summary>
        /// Right
        /// </summary>
        /// <param name="param"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string Right(string param, int length)
        {
            string result = "";

            // Text shorter than length gives an empty string; the padding calls of the form
            // Right("0" + x, 2) always pass at least two characters.
            if (param.Length >= length)
            {
                result = param.Substring(param.Length - length, length);
            }

            return result;

        }

        /// <summary>
        /// Mid
        /// </summary>
        /// <param name="param"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string Mid(string param, int startIndex, int length)
        {
            // startIndex is zero-based, so Mid("ABCDE", 1, 2) gives BC; a range past the end
            // throws ArgumentOutOfRangeException.
            string result = param.Substring(startIndex, length);
            return result;
        }

        /// <summary>
        /// Mid
        /// </summary>
        /// <param name="param"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public string Mid(string param, int startIndex)
        {
            string result = param.Substring(startIndex);
            return result;
        }

        /// <summary>
        /// Valid данных - Дата
        /// </summary>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public bool IsDate(object inValue)
        {
            bool bValid;

            try
            {
                // A null argument throws at ToString, and only FormatException is caught below, so
                // other exceptions reach the caller; empty text gives false without a log entry.
                if (inValue.ToString() != "") 
                {
                    DateTime result = DateTime.Parse(inValue.ToString());
                    bValid = true;
                }
                else
                {
                    bValid = false;
                }
            }
            catch (FormatException e)
            {
                // Every non-date value writes a log entry, including those reached through
                // ConvertData, TDateTime and TimeFromFullDateTime.
                cErr.SaveErrLog(e.Message + ":" + CLASS_NAME);
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Valid данных - проверяет что Null
        /// </summary>
        /// <param name="ValueToCheck"></param>
        /// <returns></returns>
        public bool IsNumeric(object ValueToCheck)
        {
            // Null is turned into empty text, which TryParse rejects.
            if (ValueToCheck == null)
                ValueToCheck = "";

            double result = 0;

            // NumberStyles.Any with the current culture also accepts signs, exponents, currency
            // symbols and group separators, so text like 1e3 counts as numeric.
            return Double.TryParse(ValueToCheck.ToString(), NumberStyles.Any, null, out result);
        }

        /// <summary>
        /// Форматирует дату - год-месяц-день
        /// </summary>
        /// <param name="strDataTime"></param>
        /// <returns></returns>
        public string ConvertData(string strDataTime)
        {
            string strRetData = "";
            string strY = "";
            string strM = "";
            string strD = "";

            // Returns yyyy-MM-dd with zero-padded month and day, or an empty string when IsDate
            // rejects the text; both checks parse with the current culture, so they agree.
            if (IsDate(strDataTime))
            {
                DateTime dt = Convert.ToDateTime(strDataTime);

                strY = dt.Year.ToString();
                strM = dt.Month.ToString();
                strD = dt.Day.ToString();

                strRetData = strY + "-" + Right("0" + strM, 2) + "-" + Right("0" + strD, 2);
            }

            return strRetData;
        }

        /// <summary>
        /// Преобрезует значение в цену
        /// </summary>
        /// <param name="strPriceValue"></param>
        /// <returns></returns>
        public string ConvertPrice(string strPriceValue)
        {
            string retPriceString = "";
            double dblPrice = 0.00;
            string strDbl = "";
            string strTmp = "";
            string strRetVal = "";

            if (IsNumeric(strPriceValue))
            {
                // Math.Round defaults to round-half-to-even, so 0,125 gives 0,12.
                dblPrice = Math.Round(Convert.ToDouble(strPriceValue), 2);
                strDbl = dblPrice.ToString();

                // A whole number has no comma and gets ,00, so 15 becomes 15,00; this relies on
                // the current culture printing doubles with a comma.
                if (strDbl.LastIndexOf(",") <= 0)
                {
                    retPriceString = strDbl + ",00";
                }
                else
                {
                    strTmp = strDbl.Substring(strDbl.LastIndexOf(",") + 1, strDbl.Length - strDbl.LastIndexOf(",") - 1);
                    // Rounding leaves at most two decimal digits, and one digit is padded, so 12,5
                    // becomes 12,50.
                    if (strTmp.Length == 1)
                    {
                        retPriceString = strDbl + "0";
                    }
                    if (strTmp.Length == 0)
                    {
                        retPriceString = strDbl + "00";
                    }
                    if (strTmp.Length == 2)
                    {
                        retPriceString = strDbl;
                    }
                }
            }
            else
                retPriceString = "0,00";

            // Grouping is applied last, so 1234567,5 ends as 1 234 567,50 and non-numeric input
            // ends as 0,00.
            strRetVal = ConvertPriceSpace(retPriceString);

            return strRetVal;
        }

        /// <summary>
        /// Вставляет расстояние между разрядами
        /// </summary>
        /// <param name="strPrice"></param>
        /// <returns></returns>
        public string ConvertPriceSpace(string strPrice)
        {
            string strRetVal = "";
            // Only the first two pieces are used: the integer part and the fraction.
            string[] strTmp = strPrice.Split(',');
            List<string> lst = new List<string>();
            List<string> lstNew = new List<string>();
            string strM = "";
            int i = 0;

            // Walks the integer part from its last character backwards, collecting characters in
            // reverse and adding a space before positions 3, 6, 9, 12 and 15, so characters beyond
            // the eighteenth from the right get no separator.
            while (i < strTmp[0].Length)
            {
                // A leading minus sign gets no space before the digits, so "-123" stays "-123".
                strM = strTmp[0].Substring(strTmp[0].Length - i - 1, 1);
                if ((i == 3 || i == 6 || i == 9 || i == 12 || i == 15) && strM != "-")
                {
                    lstNew.Add(" ");
                }
                lstNew.Add(strM);
                i++;
            }

            strM = "";
            // Joining from the end of the list restores the order, so 1234567 becomes 1 234 567.
            for (i = lstNew.Count; i > 0; i--)
                strM = strM + lstNew[i - 1];

            // An empty integer part, as in ,5, becomes 0.
            if (strM == "")
                strM = "0";

            // A fraction that is present is kept as given, without padding; text without a comma
            // gets ,00.
            if (strTmp.Length > 1)
                strRetVal = strM + "," + strTmp[1];
            else
                strRetVal = strM + ",00";

            return strRetVal;
        }

        /// <summary>
        /// Преобрезует значение в колличество
        /// </summary>
        /// <param name="strQuantityValue"></param>
        /// <returns></returns>
        public string ConvertQuantity(string strQuantityValue)
        {
            string retQuantityString = "";
            double dblQuantity = 0.0;
            string strDbl = "";
            string strTmp = "";

            if (IsNumeric(strQuantityValue))
            {
                // Rounds to one decimal and finds the fraction at the last comma as ConvertPrice
                // does: 12 becomes 12,0 and 12,34 becomes 12,3; non-numeric input gives 0,0, with
                // no digit grouping.
                dblQuantity = Math.Round(Convert.ToDouble(strQuantityValue), 1);
                strDbl = dblQuantity.ToString();

                if (strDbl.LastIndexOf(",") <= 0)
                {
                    retQuantityString = strDbl + ",0";
                }
                else
                {
                    strTmp = strDbl.Substring(strDbl.LastIndexOf(",") + 1, strDbl.Length - strDbl.LastIndexOf(",") - 1);
                    if (strTmp.Length == 0)
                    {
                        retQuantityString = strDbl + "0";
                    }
                    if (strTmp.Length == 1)
                    {
                        retQuantityString = strDbl;
                    }
                }
            }
            else
                retQuantityString = "0,0";

            return retQuantityString;
        }

        /// <summary>
        /// Преобрезует значение в колличество просто 5000
        /// </summary>
        /// <param name="strQuantityValue"></param>
        /// <returns></returns>
        public string ConvertQuantitySimply(string strQuantityValue)
        {
            string retQuantityString = "";
            string strTmp = "";
            string strM = "";
            List<string> lst = new List<string>();

            if (IsNumeric(strQuantityValue))
            {
                // Decimal text such as "5,5" is rounded to a whole number; values outside the int
                // range throw, even though IsNumeric accepted them; nothing here catches it.
                retQuantityString = Convert.ToInt32(Convert.ToDouble(strQuantityValue)).ToString();
                // Groups digits from the right as ConvertPriceSpace does, so 5000 becomes 5 000
                // and -1234 becomes -1 234; non-numeric input returns an empty string rather than
                // a zero.
                int i = 0;

                while (i < retQuantityString.Length)
                {
                    strTmp = retQuantityString.Substring(retQuantityString.Length - i - 1, 1);
                    if ((i == 3 || i == 6 || i == 9 || i == 12 || i == 15) && strTmp != "-")
                    {
                        lst.Add(" ");
                    }
                    lst.Add(strTmp);
                    i++;
                }

                for  (i = lst.Count; i > 0; i--)
                   strM = strM + lst[i-1];
            }

            retQuantityString = strM;

            return retQuantityString;
        }

        /// <summary>
        /// Упрощает дату
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public string TDateTime(string strData)
        {
            string retDate = "";
            string strDataY = "";
            string strDataM = "";
            string strDataD = "";

            try
            {
                if (IsDate(strData))
                {
                    // Gives the same yyyy-MM-dd text as ConvertData, but any exception, including
                    // the null error IsDate does not catch, is logged and gives an empty string.
                    DateTime dt = Convert.ToDateTime(strData);

                    strDataY = dt.Year.ToString();
                    strDataM = dt.Month.ToString();
                    strDataD = dt.Day.ToString();

                    retDate = strDataY + "-" + Right("0" + strDataM, 2) + "-" + Right("0" + strDataD, 2);
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + " ; TDateTime ; " + CLASS_NAME);

            }

            return retDate;
        }

        /// <summary>
        /// Returns FileName From FullPath
        /// return FileName, output OnlyPathFile, output File Append 
        /// </summary>
        /// <param name="strFullPathFile"></param>
        /// <param name="strOnlyPathFile"></param>
        public string GetFileNameFromFullPath(string strFullPathFile, ref string strOnlyPathFile, ref string strAppend)
        {
            string strRetVal = "";
            string strFullFileName = "";

            try
            {
                // Requires a backslash after the first character; without one, or when the file
                // name has no dot after its first character, the result is empty and strAppend is
                // unchanged.
                if (strFullPathFile.LastIndexOf("\\") > 0)
                {
                    strFullFileName = strFullPathFile.Substring(strFullPathFile.LastIndexOf("\\") + 1, strFullPathFile.Length - (strFullPathFile.LastIndexOf("\\") + 1));
                    if (strFullFileName.LastIndexOf(".") > 0)
                    {
                        // strAppend gets the text after the last dot, so report.final.csv gives
                        // csv and the name report.final.
                        strAppend = strFullFileName.Substring(strFullFileName.LastIndexOf(".") + 1);
                        // The name is whatever precedes the extension, so "a.cs" returns "a".
                        if (strFullFileName.Length > strAppend.Length + 1)
                        {
                            strRetVal = strFullFileName.Substring(0, strFullFileName.LastIndexOf("."));
                        }
                    }

                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":GetFileNameFromFullPath:" + CLASS_NAME);
                strRetVal = "";
            }

            return strRetVal;
        }

        /// <summary>
        /// Возврощает кусок штрих кода
        /// </summary>
        /// <param name="strBarCode"></param>
        /// <param name="intStart"></param>
        /// <param name="intLen"></param>
        /// <returns></returns>
        public string GetBarCodeRate(string strBarCode, int intStart, int intLen)
        {
            string strRetVal = "";

            // An empty barcode gives an empty string.
            if (strBarCode.Length > 0)
            {
                if (intLen > 0)
                {
                    // With a positive length, a start that is not below the barcode length leaves
                    // the result empty.
                    if (intStart < strBarCode.Length)
                    {
                        // intStart is one-based, e.g. start 3 and length 2 on "ABCDEF" gives "CD";
                        // a range past the end stops at the end; a start of 0 throws
                        // ArgumentOutOfRangeException.
                        strRetVal = strBarCode.Substring(intStart - 1, Math.Min(intLen, strBarCode.Length - intStart + 1));
                    }
                }
                else
                {
                    // A length of zero or less returns the rest from one-based intStart, so start
                    // 3 on ABCDEF gives CDEF; when intStart is not below the length, the whole
                    // barcode is returned.
                    if (strBarCode.Length > intStart)
                    {
                        strRetVal = strBarCode.Substring(intStart - 1);
                    }
                    else
                    {
                        strRetVal = strBarCode;
                    }
                }
            }


            return strRetVal;
        }

        /// <summary>
        /// Вставляет расстояние между разрядами
        /// </summary>
        /// <param name="strPrice"></param>
        /// <returns></returns>
        public string ConvertPriceSpaceWhenWrite(string strPrice)
        {
            string retValue = "";

            if (IsNumeric(strPrice))
            {
                // A negative numeric value drops its first character, so -1234 is grouped as 1234
                // and the result carries no sign.
                if (Convert.ToDouble(strPrice) < 0)
                {
                    strPrice = Right(strPrice, strPrice.Length - 1);
                }
            }

            // Only the text before the first comma is grouped and returned; with a comma culture,
            // -1234567,89 becomes 1 234 567.
            string[] strTmp = strPrice.Split(',');
            List<string> lst = new List<string>();
            List<string> lstNew = new List<string>();
            string strM = "";
            int i = 0;

            while (i < strTmp[0].Length)
            {
                strM = strTmp[0].Substring(strTmp[0].Length - i - 1, 1);
                if (i == 3 || i == 6 || i == 9 || i == 12 || i == 15)
                {
                    lstNew.Add(" ");
                }
                lstNew.Add(strM);
                i++;
            }

            strM = "";
            for (i = lstNew.Count; i > 0; i--)
                strM = strM + lstNew[i - 1];

            retValue = strM;

            return retValue;
        }

        /// <summary>
        /// Расчет разницы между датами в указанном интервале
        /// </summary>
        /// <param name="interval"></param>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <returns></returns>
        public long DateDiff(DateInterval interval, DateTime dt1, DateTime dt2)
        {
            // Uses the current culture's first day of week, which only WeekOfYear uses.
            return DateDiff(interval, dt1, dt2, DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek);
        }

        /// <summary>
        /// Maps months 1–3, 4–6, 7–9 and 10–12 to quarters 1 to 4.
        /// </summary>
        private static int GetQuarter(int nMonth)
        {
            if (nMonth <= 3) return 1;
            if (nMonth <= 6) return 2;
            if (nMonth <= 9) return 3;
            return 4;
        }

        /// <summary>
        /// Calculates the number of date boundaries crossed between two dates for a specified interval.
        /// </summary>
        /// <param name="interval">Day interval to cross.</param>
        /// <param name="dt1">First Date and time.</param>
        /// <param name="dt2">Seconds Date and time.</param>
        /// <param name="eFirstDayOfWeek">Day to consider the first of the week.</param>
        /// <returns>Difference between the dates.</returns>
        public long DateDiff(DateInterval interval, DateTime dt1, DateTime dt2, DayOfWeek eFirstDayOfWeek)
        {
            // Year and Month compare calendar fields only, ignoring day and time, so the last day
            // of one month and the first of the next are one month apart; dt2 before dt1 gives a
            // negative count.
            if (interval == DateInterval.Year) return (dt2.Year - dt1.Year);
            if (interval == DateInterval.Month)
                return (dt2.Month - dt1.Month) + (12 * (dt2.Year - dt1.Year));

            // The remaining intervals use elapsed time truncated toward zero by Round, so 23 hours
            // gives 0 days and -36 hours gives -1 day.
            TimeSpan ts = dt2 - dt1;

            if (interval == DateInterval.Day || interval == DateInterval.DayOfYear)
                return Round(ts.TotalDays);
            if (interval == DateInterval.Hour) return Round(ts.TotalHours);
            if (interval == DateInterval.Minute) return Round(ts.TotalMinutes);
            if (interval == DateInterval.Second) return Round(ts.TotalSeconds);
            if (interval == DateInterval.Weekday)
            {
                // Counts whole seven-day spans, so 13 days gives 1.
                return Round(ts.TotalDays / 7);
            }
            if (interval == DateInterval.WeekOfYear)
            {
                // Both dates move back to the start of their weeks before counting, so with Sunday
                // as first day a Saturday and the next Monday are one week apart.
                while (dt2.DayOfWeek != eFirstDayOfWeek)
                    dt2 = dt2.AddDays(-1);
                while (dt1.DayOfWeek != eFirstDayOfWeek)
                    dt1 = dt1.AddDays(-1);
                ts = dt2 - dt1;

                return Round(ts.TotalDays / 7);
            }

            if (interval == DateInterval.Quarter)
            {
                // Works like Month, so the fourth quarter of one year to the first of the next
                // gives 1.
                double dQ1 = GetQuarter(dt1.Month);
                double dQ2 = GetQuarter(dt2.Month);

                double dYears = dt2.Year - dt1.Year;
                double dQuarter = (dQ2 - dQ1) + (4 * dYears);
                return Round(dQuarter);
            }
            // Reached only by an integer cast to DateInterval outside its named members.
            return 0;
        }

        /// <summary>
        /// Округляет дробное число расчитанное в Interval дате к ближайшему целому
        /// </summary>
        /// <param name="dVal">Дробная дата</param>
        /// <returns>Округленную интервальную дату.</returns>
        private static long Round(double dVal)
        {
            // Truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            if (dVal >= 0) return (long)Math.Floor(dVal);
            return (long)Math.Ceiling(dVal);
        }

        /// <summary>
        /// Возвращает время из полной даты
        /// </summary>
        /// <param name="strFullDateTime"></param>
        /// <returns></returns>
        public string TimeFromFullDateTime(string strFullDateTime)
        {
            string strRetVal = "";
            string strH = "";
            string strM = "";
            string strS = "";

            try
            {
                if (IsDate(strFullDateTime))
                {
                    DateTime dt = Convert.ToDateTime(strFullDateTime);

                    // Hours run 0–23 and each part is padded to two digits, so 9:05:07 gives
                    // 09:05:07.
                    strH = Right("0" + dt.Hour.ToString(), 2);
                    strM = Right("0" + dt.Minute.ToString(), 2);
                    strS = Right("0" + dt.Second.ToString(), 2);

                    // Exactly midnight gives an empty string, the same as non-date input, so a
                    // date without a time part yields no time text.
                    if (!(Convert.ToInt32(strH) <= 0 && Convert.ToInt32(strM) <= 0 && Convert.ToInt32(strS) <= 0))
                    {
                        strRetVal = strH + ":" + strM + ":" + strS;
                    }

                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":TimeFromFullDateTime:" + CLASS_NAME);
                strRetVal = "";
            }

            return strRetVal;
        }

        #endregion

        #region Property's, den Vars

        /// <summary>
        /// Selects the unit DateDiff counts; Day and DayOfYear give the same result.
        /// </summary>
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

        #endregion

    }
}
