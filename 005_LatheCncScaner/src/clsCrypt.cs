/*
 * Turns text into a reversible, character-shifted form and back again. DecryptString puts a prefix
 * built from today's date and two random numbers in front of the text, then raises each character
 * by an amount that grows with its position. EcryptString lowers the characters again, returns the
 * text that followed the prefix and hands the prefix back through its ref argument. The Simple
 * pair shifts every character by exactly one, and EcryptStringSimpleProgres runs that shift over
 * large text in 1000-character slices. Both directions must use the same position thresholds, or
 * text will not round-trip.
 */
using System;
using System.Windows.Forms;
using System.Management;

namespace LatheCncScaner
{ 
    class clsCrypt
    {
       private const string CLASS_NAME = "clsCrypt";
       private clsError cErr;
       /// <summary>
       /// Supplies the Right and Left helpers used to build the prefix and to split it off again.
       /// </summary>
       private clsPublicSQL cSQL; 

       public clsCrypt()
        {
            cErr = new clsError();
            cSQL = new clsPublicSQL();
        }

       /// <summary>
       /// Worked example: with the ten-character prefix in front of "AB", 'A' lands at position 11
       /// and is raised by 3 to 'D'.
       /// </summary>
       public string DecryptString(string strString)
        {
             string strZwrot = "";
             string strZnak = "";
             int intPWR = 0;
             System.Random Generator = new Random();

             string strPrefix = cSQL.Right("0"+DateTime.Now.Day.ToString(), 2) + cSQL.Right("0"+DateTime.Now.Month.ToString(), 2) + cSQL.Right(DateTime.Now.Year.ToString(), 2);
             strPrefix = strPrefix + cSQL.Right("1" + Generator.Next(1, 100).ToString(), 2);
             strPrefix = strPrefix + cSQL.Right("9" + Generator.Next(1, 100).ToString(), 2);

             int intCounter = 0;
             // EcryptString splits off the first ten characters as the prefix, so the prefix must
             // stay exactly ten characters long.
             strString = strPrefix + strString;

             foreach (char c in strString)
             {
                intCounter = intCounter + 1;
                // Shift by 1-based position: 1 to 5 give 1, 6 to 10 give 2, 11 to 25 give 3, 26 to
                // 50 give 4, and so on up to 10 past 5500. Position 5 matches no test, so it keeps
                // the 1 set at position 4.
                if (intCounter < 5)
                  { intPWR = 1; }
                if (intCounter > 5)
                  { intPWR = 2; }
                if (intCounter > 10)
                  { intPWR = 3; }
                if (intCounter > 25)
                  { intPWR = 4; }
                if (intCounter > 50)
                  { intPWR = 5; }
                if (intCounter > 100)
                  { intPWR = 6; }
                if (intCounter > 250)
                  { intPWR = 7; }
                if (intCounter > 500)
                  { intPWR = 8; }
                if (intCounter > 2500)
                  { intPWR = 9; }
                if (intCounter > 5500)
                  { intPWR = 10; }
                // Convert.ToChar throws OverflowException if the raised value goes past the top of
                // the char range.
                strZnak = Convert.ToString(Convert.ToChar(c+intPWR));
                strZwrot = strZwrot + strZnak;
                // Each colon comes out as ";;;". The replacement holds no colon, so repeating this
                // on every pass only changes new colons, and EcryptString turns them back before
                // anything else.
                strZwrot = strZwrot.Replace(":", ";;;");
             }

             return strZwrot;
        }

       /// <summary>
       /// Text of ten characters or fewer leaves both parts empty, so the result and strPrefixRet
       /// are both "".
       /// </summary>
       public string EcryptString(string strString, ref string strPrefixRet)
        {
             string strZwrot = "";
             string strCrypt = "";
             string strPrefix = "";
             int intPWR = 0;
             string strZnak = "";

             strPrefixRet = "";
             strString = strString.Replace(";;;", ":");

            if (strString.Length > 10) {
                strCrypt = cSQL.Left(strString, 10);
                strPrefix = strString.Substring(10,strString.Length-10);
            }

            int intCounter = 0;

            foreach (char c in strCrypt)
            {
                intCounter = intCounter + 1;
                if (intCounter < 5)
                  { intPWR = 1; }
                if (intCounter > 5)
                  { intPWR = 2; }
                if (intCounter > 10)
                  { intPWR = 3; }
                if (intCounter > 25)
                  { intPWR = 4; }
                if (intCounter > 50)
                  { intPWR = 5; }
                if (intCounter > 100)
                  { intPWR = 6; }
                if (intCounter > 250)
                  { intPWR = 7; }
                if (intCounter > 500)
                  { intPWR = 8; }
                if (intCounter > 2500)
                  { intPWR = 9; }
                if (intCounter > 5500)
                  { intPWR = 10; }
                strZnak = Convert.ToString(Convert.ToChar(c-intPWR));
                strPrefixRet = strPrefixRet +  strZnak;
             }

             // Restarts at 10 so that the first character after the prefix is lowered by the
             // position-11 shift that DecryptString raised it by.
             intCounter = 10;

            foreach (char c in strPrefix)
            {
                intCounter = intCounter + 1;
                if (intCounter < 5)
                  { intPWR = 1; }
                if (intCounter > 5)
                  { intPWR = 2; }
                if (intCounter > 10)
                  { intPWR = 3; }
                if (intCounter > 25)
                  { intPWR = 4; }
                if (intCounter > 50)
                  { intPWR = 5; }
                if (intCounter > 100)
                  { intPWR = 6; }
                if (intCounter > 250)
                  { intPWR = 7; }
                if (intCounter > 500)
                  { intPWR = 8; }
                if (intCounter > 2500)
                  { intPWR = 9; }
                if (intCounter > 5500)
                  { intPWR = 10; }
                strZnak = Convert.ToString(Convert.ToChar(c-intPWR));
                strZwrot = strZwrot + strZnak;
             }
             return strZwrot;
        }    

       public string EcryptStringSimple(string strString)
        {
             string strZwrot = "";
             int intPWR = 0;
             string strZnak = "";
             int intCounter = 0;

            foreach (char c in strString)
            {
                intCounter = intCounter + 1;
                intPWR = 1;
                // Lowers every character by one; a '\0' would make Convert.ToChar throw
                // OverflowException.
                strZnak = Convert.ToString(Convert.ToChar(c-intPWR));
                strZwrot = strZwrot + strZnak;
             }
             return strZwrot;
        } 

       // Inverse of EcryptStringSimple: the form in which the installer's script files are kept.
       public string DecryptStringSimple(string strString)
        {
             System.Text.StringBuilder sbZwrot = new System.Text.StringBuilder(strString.Length);
             foreach (char c in strString)
             {
                sbZwrot.Append(Convert.ToChar(c + 1));
             }
             return sbZwrot.ToString();
        }

       // EcryptStringSimple for a long text, piece by piece, moving the caller's progress bar while it runs.
       public string EcryptStringSimpleProgres(string strString, Form frmForm, ProgressBar prgBar)
        {
             System.Text.StringBuilder sbZwrot = new System.Text.StringBuilder(strString.Length);
             prgBar.Minimum = 0;
             // Maximum is the input length, and each slice adds as many output characters as it
             // reads, so the bar ends exactly full. Empty input shows the bar without moving it.
             prgBar.Maximum = strString.Length;
             prgBar.Visible = true;
             for (int intStart = 0; intStart < strString.Length; intStart += 1000)
             {
                sbZwrot.Append(EcryptStringSimple(strString.Substring(intStart, Math.Min(1000, strString.Length - intStart))));
                prgBar.Value = sbZwrot.Length;
                // Repaints the form after each slice so the bar moves while the loop holds the UI
                // thread.
                frmForm.Refresh();
             }
             return sbZwrot.ToString();
        }


    }
}
