/*
 * Shows one lathe program for an item and lets the user edit and save it, or send it over the
 * serial port to the lathe. Before the form is shown, the caller must set the item code, program
 * number, date text and mode ("Show", "Add" or "Edit"), the parent form and the top offset,
 * because Load reads all of them. Load reads the program through clsProgCncWrite.GetDataProgram
 * and sets up the controls for the mode. Saving goes through clsProgCncRead.SaveProgram and then
 * refreshes the parent's grid. Sending asks for confirmation, writes the encoded bytes, waits,
 * reads the reply and logs both directions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace LatheCncScaner
{
    public partial class frmProgCncItemDetal : Form
    {
        /// <summary>
        /// Sent as the form key when the font combo's items are loaded.
        /// </summary>
        private const string FORM_NAME = "frmProgCncItemDetal";
        //object -------------------  
        private clsError cErr;
        private clsItem cItem;
        private clsProgCncWrite cProgCncWrite;
        private clsProgCncRead cProgCncRead;
        private clsPalyWave cPlayWave;
        private clsAppIni cAppIni;
        private clsPublicSQL cSQL;
        private clsFormObjectFillFunction cFormFunc;
        private clsSerialPort mSerialPort;
        //from ------------
        public static string mstrStatusFromFormMessage = "";
        //form properties
        private string mstrItemCode;
        /// <summary>
        /// Used to load the program and, in Edit mode, to save it. Add mode saves with -1 instead.
        /// </summary>
        private int mintProgNum;
        private string mstrProgData;
        /// <summary>
        /// Compared by exact string. Any other value leaves the menu and group visibility as the
        /// designer set it.
        /// </summary>
        private string mstrStatusForm; //Show,Add,Edit
        /// <summary>
        /// Static, so every instance shares the last parent that was set. Messages, the grid
        /// refresh and the history form all use it, so it must be set before Load whenever the
        /// serial flag is false, and before any save or send.
        /// </summary>
        private static frmProgCncItem ofrmFatherForm = null;
        private int mintMainTop;
        //local var
        private bool mblnLoadForm = false;

        public frmProgCncItemDetal()
        {
            InitializeComponent();
        }

        //**Property ********
        public string StatusFromFormMessage
        {
            // SetProgToLathe reads this shared static value after the confirmation dialog closes
            // and proceeds only when it equals "ENTER".
            get { return mstrStatusFromFormMessage; }
            set { mstrStatusFromFormMessage = value; }
        }
        /// <summary>
        /// Must be called before the form loads, because Load reads these four fields.
        /// </summary>
        public void SetStartFormItem(string strItemCode, int intProgNum, string strProgData, string strStatusForm)
        {
            mstrItemCode = strItemCode;
            mintProgNum = intProgNum;
            mstrProgData = strProgData;
            mstrStatusForm = strStatusForm;
        }
        public void SetObjectFatherForm(frmProgCncItem oForm)
        {
            ofrmFatherForm = oForm;
        }
        public void SetTopFormMain(int intMainTop)
        {
            mintMainTop = intMainTop;
        }
        //****METHODS ******************************
        private void frmProgCncItemDetal_Load(object sender, EventArgs e)
        {
            cErr = new clsError();
            cItem = new clsItem();
            cProgCncWrite = new clsProgCncWrite(null);
            cProgCncRead = new clsProgCncRead(null);
            cPlayWave = new clsPalyWave();
            cAppIni = new clsAppIni();
            cSQL = new clsPublicSQL();
            cFormFunc = new clsFormObjectFillFunction();
            mSerialPort = new clsSerialPort();
            // Stays true while FillComboBox fills dtcFont, so the change handler does not apply or
            // save a font size during loading. It is set back to false at the end of Load.
            mblnLoadForm = true;
            string strItemName = "";
           
            // Places the form 128 pixels below the given top of the main form.
            this.Top = mintMainTop + 128;
            lblProgData.Text = cSQL.Left(mstrProgData,16);
            lblProgNum.Text = mintProgNum.ToString();
            lblItemCodeDat.Text = mstrItemCode;
            cItem.GetItemName(mstrItemCode, ref strItemName);
            lblItemNameDat.Text = strItemName;
            //+
            int intProgLathe = -1;
            string strProgText = "";
            string strProgDesc = "";
            string strProgNote = "";
            string strProgDef = "N";
            string strProgData = "";
            string strErrDesc = "";
            string strActive = "N";

            // If the read fails, the locals keep their defaults, so Edit mode shows empty text and
            // fields.
            if (cProgCncWrite.GetDataProgram(mstrItemCode, mintProgNum, clsPublicVariables.gintLatheNum, clsPublicVariables.gintUserSign, ref strProgText, ref strProgDesc,
                    ref strProgNote, ref strProgDef, ref strProgData, ref intProgLathe, ref strActive, ref strErrDesc))
            {
                txtProgCnc.Text = strProgText;
            }
          
            //+
            FillComboBox();
            // The stored size is used only when cSQL.IsNumeric accepts it; otherwise 10 is used.
            string strFont = cAppIni.GetRejestrValue("ProgCNCFontSize");
            if (!cSQL.IsNumeric(strFont))
            {
                strFont = "10";
            }
            txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, Convert.ToInt32(strFont));
            if (mstrStatusForm == "Add" || mstrStatusForm == "Edit")
            {
                mnuSaveProg.Visible = true;
                mnuSendProg.Visible = false;
                txtProgCnc.Height = 370;
                frmProgDetal.Visible = true;
                // Add mode clears the number, the date and any loaded text, so a new program
                // starts empty.
                if(mstrStatusForm=="Add")
                {
                    lblProgNum.Text = "";
                    lblProgData.Text = "";
                    txtProgCnc.Text = "";
                }
                if (mstrStatusForm == "Edit")
                {
                    txtProgCnc.Text = strProgText;
                    txtDesc.Text = strProgDesc;
                    txtNote.Text = strProgNote;
                    chkProgDef.Checked = cSQL.TBool(strProgDef);
                    chkActive.Checked = cSQL.TBool(strActive);
                }
            }
            if (mstrStatusForm == "Show")
            {
                // Show mode hides the detail group and makes the program box taller (445 instead
                // of 370) to fill the space.
                txtProgCnc.Height = 445;
                frmProgDetal.Visible = false;
                mnuSaveProg.Visible = false;
                mnuSendProg.Visible = true;
            }
            // Runs after the mode setup, so even in Show mode the send item is disabled when there
            // is no serial connection.
            if (clsPublicVariables.gblnCoonnectRs232 == false)
            {
                mnuSendProg.Enabled = false;
                ofrmFatherForm.ShowMessage("Brak połączenia z portem szeregowym - Brak możliwości wysyłki programu", true, 3);
            }
            mblnLoadForm = false;
        }
        private void frmProgCncItemDetal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes this form's name from the clsFormParam collection, matching the
            // AddMcolObjectForm registration used when forms are opened.
            clsFormParam oFP = new clsFormParam();
            oFP.RemoveMcolObjectForm(this.Name);
        }
        
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuSendProg_Click(object sender, EventArgs e)
        {
            SetProgToLathe();
        }

        private void FillComboBox()
        {
            // The combo's items come from jop_cnc_cmb, keyed by this form's name and the control
            // name.
            string strSQL = "exec jop_cnc_cmb " + cSQL.TString(FORM_NAME) + ","  + cSQL.TString("dtcFont");
            cFormFunc.FillCombBoxFromSQL(dtcFont,strSQL, -1);
        }
        private void SetProgToLathe()
        {
            List<int> listWordCodes = new List<int>();

            List<string> ListAsci = new List<string>();
            List<string> ListStrChar = new List<string>();
            frmQuestion ofrmQ = new frmQuestion();
            ofrmQ.SetMessageShowParam("\r\nCzy napewno chcesz wysłać program do Obrabiarki ?", Color.Black, this.Name);
            ofrmQ.ShowDialog();
            ofrmQ.Dispose();
            // Any answer other than "ENTER", including closing the dialog, counts as a cancel.
            if (mstrStatusFromFormMessage == "ENTER")
            {
         
                string strCNCProgText = "";
                // With the port closed, nothing is sent; the attempt is logged and reported
                // instead.
                if (mSerialPort.SerialPort.IsOpen == true)
                {
                    try
                    {
                        strCNCProgText = txtProgCnc.Text;
                        cErr.SaveSerialLog("Write:\r\n" + strCNCProgText);
                        // The text is split into characters, mapped to word codes and then to
                        // bytes in that order. The byte array is sized from listWordCodes, but
                        // TranslateByte replaces it.
                        mSerialPort.ListCharForString(strCNCProgText, ref ListStrChar);
                        mSerialPort.TranslateWordSend(ref ListStrChar, ref listWordCodes);
                        byte[] Txt_Write = new byte[listWordCodes.Count]; //define 
                        Txt_Write = mSerialPort.TranslateByte(ref listWordCodes); //translate
                        mSerialPort.SerialPort.Write(Txt_Write, 0, Txt_Write.Length);
                        cErr.SaveBytyLog(Txt_Write, "Send_Write");
                        //Resp  -------
                        int intDelay = 1000; //miliseconds
                        // Blocks the UI thread for one second. Only the reply bytes that have
                        // arrived by then are read.
                        System.Threading.Thread.Sleep(intDelay);
                        int intBytesToRead = 0;
                        byte[] txt_Read = null;
                        intBytesToRead = mSerialPort.SerialPort.BytesToRead;
                        // With no reply this is a zero-length array, and it still goes to the byte
                        // log and the decoder.
                        txt_Read = new byte[intBytesToRead];
                        if (intBytesToRead > 0) mSerialPort.SerialPort.Read(txt_Read, 0, intBytesToRead);
                        cErr.SaveBytyLog(txt_Read, "Send_Read");
                        //Read
                        string strTxtRead = "";
                        mSerialPort.TranslateWordReceve(ref txt_Read, ref strTxtRead);
                        // The decoded reply is logged only when it is not empty.
                        if (strTxtRead.Length > 0)
                        {
                            cErr.SaveSerialLog("Read:\r\n" + strTxtRead);
                        }
                        //
                        ofrmFatherForm.ShowMessage("Zakończono wysyłkę programu do portu Obrabiarki", false, 5);
                        cPlayWave.SoundCplDocOk();
                    }
                    catch (Exception exp)
                    {
                        // Any failure while encoding, writing or reading ends up here, so neither
                        // the completion message nor the sound is produced.
                        cErr.SaveErrLog(exp.Message + ":frmProgCncItemDetal:Send");
                        ofrmFatherForm.ShowMessage("Błąd wysyłki programu do portu Obrabiarki: " + exp.Message, true, 3);
                    }
                }
                else
                {
                    cErr.SaveErrLog("Brak połączenia z portem - Próba wysyłki do portu:frmProgCncItemDetal:Send");
                    ofrmFatherForm.ShowMessage("Brak połączenia z portem - Próba wysyłki do portu", true, 3);
                }
            }
            else
            {
                ofrmFatherForm.ShowMessage("Anulowano wysyłkę programu do tokatki", false,3); 
            }
        }

        private void dtcFont_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored during Load. Afterwards, each choice is applied to the program box and saved
            // as the stored font size.
            if(mblnLoadForm == false)
            {
                int intFontSize = Convert.ToInt32(dtcFont.SelectedValue);
                txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, intFontSize);
                cAppIni.SaveRejestrValue("ProgCNCFontSize", intFontSize.ToString());
            }
        }

        private void mnuSaveProg_Click(object sender, EventArgs e)
        {
            // In Show mode the save does nothing.
            if (mstrStatusForm=="Add" || mstrStatusForm == "Edit")
            {
                string strOperation = "A";
                int intProgNum = -1;
                int intProgNumNew = -1;
                string strProgText = "";
                string strProgDesc = "";
                string strProgNote = "";
                string strProgDef = "N";
                string strActive = "N";
                string strFileDisk = "";
                string strCreateFrom = "CNC";
                string strErrDesc = "";
                strProgText = txtProgCnc.Text;
                strProgDesc = txtDesc.Text;
                strProgNote = txtNote.Text;
                strProgDef = cSQL.TBoolToString(chkProgDef.Checked);
                strActive = cSQL.TBoolToString(chkActive.Checked);
                // Each line break ("\r\n", "\r" or "\n") becomes "\r\n" and one "\r\n" is appended to
                // the end. For example, "G0\r\nM30" is stored as "G0\r\nM30\r\n".
                strProgText = strProgText.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\r\n");
                // The single trailing line break is appended even when the text already ends with
                // one. For example, "M30\r\n" becomes "M30\r\n\r\n".
                strProgText = strProgText + "\r\n";
                strOperation = "A";
                // Edit mode sends operation "U" with the current program number; Add mode sends
                // "A" with -1.
                if (mstrStatusForm=="Edit")
                {
                    intProgNum = mintProgNum;
                    strOperation = "U";
                }
                // The current lathe number is passed both as the program's lathe and as the last
                // argument, and the origin is marked "CNC".
                if (cProgCncRead.SaveProgram(strOperation, mstrItemCode, intProgNum, clsPublicVariables.gintLatheNum, strProgText, strProgDesc, strProgNote, strProgDef, strActive, strFileDisk, clsPublicVariables.gintUserSign, strCreateFrom, clsPublicVariables.gintLatheNum, ref intProgNumNew, ref strErrDesc))
                {
                    ofrmFatherForm.ShowMessage("Program został zapisany", false, 3);
                    cPlayWave.SoundCplDocOk();
                    // The grid is refilled before the new number is selected, so the selection
                    // finds the saved row. On failure the form stays open and shows the error
                    // text.
                    ofrmFatherForm.FillGrid();
                    ofrmFatherForm.SelectLineGrid(intProgNumNew);
                    Close();
                }
                else
                {
                    ofrmFatherForm.ShowMessage(strErrDesc, true, 3);
                    cPlayWave.SoundWarning();
                }
            } 
        }

        private void mnuProgChange_Click(object sender, EventArgs e)
        {
            frmProgCncItemChange ofrm = new frmProgCncItemChange();
            clsFormParam cFormParam = new clsFormParam();
            // The history form opens only when CheckOpenFormNameObject returns true. It is
            // registered first and shown modally with this form's parent, not with this form.
            if (cFormParam.CheckOpenFormNameObject(ofrm.Name) == true)
            {
                cFormParam.AddMcolObjectForm(ofrm, ofrm.Name);
                ofrm.SetStartFormItem(mstrItemCode,mintProgNum);
                ofrm.SetObjectFatherForm(ofrmFatherForm);
                ofrm.ShowDialog();
            }
        }
        
    }
}
