/*
 * Shows the stored CNC program for one record in an editable text box and sends that text to the
 * lathe over the serial port. The caller must call SetStartFormItem and SetObjectFatherForm before
 * showing the form, because Load reads the record id and may post a message to the parent form.
 * Load fetches the program text, fills the font-size combo, applies the saved size, and disables
 * sending when the global RS232 flag is off. Sending asks for confirmation and reads the answer
 * from the static status field. It converts the text to bytes, writes them, waits one second, then
 * reads and logs whatever reply has arrived.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace LatheCncScaner
{
    public partial class frmProgCncItemChangeProg : Form
    {
        private const string FORM_NAME = "frmProgCncItemChangeProg";
        /// <summary>
        /// Static, so every instance shares this value. The send routine checks it for "ENTER"
        /// right after the confirmation dialog closes.
        /// </summary>
        public static string mstrStatusFromFormMessage = "";
        private clsError cErr;
        private clsItem cItem;
        private clsProgCncWrite cProgCncWrite;
        private clsPalyWave cPlayWave;
        private clsSerialPort mSerialPort;
        private clsAppIni cAppIni;
        private clsPublicSQL cSQL;
        private clsFormObjectFillFunction cFormFunc;
        private Int32 mintRecId;
        private String mstrRecData;
        /// <summary>
        /// Static and set only through SetObjectFatherForm; Load and every send path call
        /// ShowMessage on it, so it must be assigned before the form is shown.
        /// </summary>
        private static frmProgCncItem ofrmFatherForm;
        /// <summary>
        /// True only while Load runs, so that filling and setting the combo does not trigger a font
        /// change or overwrite the saved registry size.
        /// </summary>
        private Boolean mblnLoadForm = false;

        public frmProgCncItemChangeProg()
        {
            InitializeComponent();
        }
        public String StatusFromFormMessage
        {
            get { return mstrStatusFromFormMessage; }
            set { mstrStatusFromFormMessage = value; }
        }
        /// <summary>
        /// Load passes mintRecId to GetDataProgramChange, so this must run before the form loads.
        /// </summary>
        public void SetStartFormItem(Int32 intRecId, String strRecData)
        {
            mintRecId = intRecId;
            mstrRecData = strRecData;
        }
        public void SetObjectFatherForm(frmProgCncItem oForm)
        {
            ofrmFatherForm = oForm;
        }
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void frmProgCncItemChangeProg_Load(object sender, EventArgs e)
        {
            cErr = new clsError();
            cItem = new clsItem();
            cProgCncWrite = new clsProgCncWrite(null);
            cAppIni = new clsAppIni();
            cSQL = new clsPublicSQL();
            cFormFunc = new clsFormObjectFillFunction();
            cPlayWave = new clsPalyWave();
            mSerialPort = new clsSerialPort();


            mblnLoadForm = true;
            String strProgCnc = "";

            // When the lookup returns false, the text box stays empty.
            if (cProgCncWrite.GetDataProgramChange(mintRecId, ref strProgCnc))
            {
                txtProgCnc.Text = strProgCnc;
            }

            FillComboBox();
            String strValueFont = cAppIni.GetRejestrValue("ProgCNCFontSize");
            // A missing or non-numeric registry value falls back to size 10.
            if(!cSQL.IsNumeric(strValueFont))
            {
                strValueFont = "10";
            }
            txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, Convert.ToInt32(strValueFont));
            if (!clsPublicVariables.gblnCoonnectRs232)
            {
                this.mnuSendProg.Enabled = false;
                ofrmFatherForm.ShowMessage("Brak połączenia z portem szeregowym - Brak możliwości wysyłki programu", true, 3);
            }

            mblnLoadForm = false;
        }

        private void frmProgCncItemChangeProg_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsFormParam cFormParam = new clsFormParam();
            // Removes this form's entry, matched by its Name, from the shared form collection.
            cFormParam.RemoveMcolObjectForm(this.Name);
        }
        private void FillComboBox()
        {
            // The combo's rows come from a stored procedure keyed by this form's name and the
            // combo's control name.
            String strSQL = "exec jop_cnc_cmb " + cSQL.TString(FORM_NAME) + "," + cSQL.TString("dtcFont");
            cFormFunc.FillCombBoxFromSQL(dtcFont, strSQL, -1);
        }

        private void dtcFont_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!mblnLoadForm)
            {
                // The new size is saved under the same registry key that Load reads, so it
                // persists to the next opening.
                Int32 intFontSize = Convert.ToInt32(dtcFont.SelectedValue);
                txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, intFontSize);
                cAppIni.SaveRejestrValue("ProgCNCFontSize", intFontSize.ToString());
            }
        }

        private void mnuSendProg_Click(object sender, EventArgs e)
        {
            SetProgToLathe();
        }
        private void SetProgToLathe()
        {
            List<int> intListWords = new List<int>();
            List<string> strListWordsString = new List<string>();
            List<string> strListWordsWord = new List<string>();
            
            frmQuestion cFrmQuestion = new frmQuestion();
            cFrmQuestion.SetMessageShowParam("\r\nCzy napewno chcesz wysłać program do Obrabiarki ?", Color.Black, this.Name);
            cFrmQuestion.ShowDialog();
            cFrmQuestion.Dispose();

            // Any answer other than "ENTER" counts as a cancel.
            if (mstrStatusFromFormMessage == "ENTER")
            {
                String strProg = "";
                // The port state is checked again here, because the connection may have changed
                // since Load checked the global flag.
                if (mSerialPort.SerialPort.IsOpen)
                {
                    try
                    {
                        strProg = txtProgCnc.Text;
                        cErr.SaveSerialLog("Write:\r\n" + strProg);

                        // The text is converted in three steps (characters to words, words to
                        // codes, codes to bytes) before the bytes are written.
                        mSerialPort.ListCharForString(strProg, ref strListWordsWord);
                        
                        mSerialPort.TranslateWordSend(ref strListWordsWord, ref intListWords);
                        Byte[] dataSend = new Byte[intListWords.Count];
                        dataSend = mSerialPort.TranslateByte(ref intListWords);
                        mSerialPort.SerialPort.Write(dataSend, 0, dataSend.Length);

                        cErr.SaveBytyLog(dataSend, "Send_Write");
                        
                        // The code waits a fixed 1000 ms and then reads only what has already
                        // arrived; bytes that come later are left in the port buffer.
                        Int32 intTimeoutSpliter = 1000;
                        Thread.Sleep(intTimeoutSpliter);
                       
                        Int32 intByteRead = 0;
                        Byte[] dataReceve = null;
                        // BytesToRead is sampled once and the array is sized to it, so a silent
                        // lathe reads nothing and gives an empty log entry, not an exception.
                        intByteRead = mSerialPort.SerialPort.BytesToRead;
                        dataReceve = new Byte[intByteRead];
                        if (intByteRead > 0) mSerialPort.SerialPort.Read(dataReceve, 0, intByteRead);

                        cErr.SaveBytyLog(dataReceve, "Send_Read");
                        
                        String strDataReceve = "";
                        mSerialPort.TranslateWordReceve(ref dataReceve, ref strDataReceve);
                        // The read log is written only when the translated reply is non-empty.
                        if(strDataReceve.Length > 0)
                        {
                            cErr.SaveSerialLog("Read:\r\n" + strDataReceve);
                        }
                        
                        ofrmFatherForm.ShowMessage("Zakończono wysyłkę programu do portu Obrabiarki", false, 5);
                        cPlayWave.SoundCplDocOk();
                    }
                    catch (System.Exception ex)
                    {
                        // A failure in translation, writing or reading is logged and shown on the
                        // parent form. It is not rethrown, so the form stays open.
                        cErr.SaveErrLog(ex.Message + ":frmProgCncItemChangeProg:Send");
                        ofrmFatherForm.ShowMessage("Błąd wysyłki programu do portu Obrabiarki: " + ex.Message, true, 3);
                    }
                }
                else
                {
                    cErr.SaveErrLog("Brak połączenia z portem - Próba wysyłki do portu:frmProgCncItemChangeProg:Send");
                    ofrmFatherForm.ShowMessage("Brak połączenia z portem - Próba wysyłki do portu", true, 3);
                }
            }
            else
            {
                ofrmFatherForm.ShowMessage("Anulowano wysyłkę programu do tokatki", false, 3);
            }
        }
    }
}
