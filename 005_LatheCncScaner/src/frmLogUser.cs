/*
 * Runs a login screen driven by a barcode reader: key presses are gathered digit by digit, and
 * Enter submits the collected code. The code is first matched against the service code list,
 * otherwise it is parsed as a login code and checked against the user table through clsGenerate.
 * Login state lives in static clsPublicVariables fields (sign, name, flag), which the login and
 * logout paths set together with the main form's status label and its UserRight call.
 * SetObjectMainForm must run before the form loads. Two timers are used: one drives a short
 * progress bar while digits arrive, the other clears the message line after a set number of
 * seconds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LatheCncScaner.Properties;

namespace LatheCncScaner
{
	/// <summary>
	/// Summary description for frmLogUser.
	/// </summary>
	public class frmLogUser : System.Windows.Forms.Form
	{
        private const string FORM_NAME          = "frmLogUser";
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Timer timTimerScan;
        private System.Windows.Forms.GroupBox frmScanStatus;
        private System.Windows.Forms.ProgressBar prgScanStatus;
		private System.Windows.Forms.GroupBox frmLog;
		private System.Windows.Forms.Label lblLogUserDesc;
		private System.Windows.Forms.GroupBox frmMessage;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Timer timTimerMessage;
		private System.Windows.Forms.Label lblMessageDesc;
		private System.Windows.Forms.Label lblLogUser;
		private System.Windows.Forms.Label lblLogUserName;
		private System.Windows.Forms.Label lblLogUserShow;
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblFormDesc;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnLogManual;
		private System.Windows.Forms.TextBox txtScanBarCode;
		private System.Windows.Forms.Button btnLogManualManager;
		private clsPublicSQL cSQL;
		private clsError cErr;
		/// <summary>
		/// Static, so the main form, status label and menu strip stored by SetObjectMainForm are
		/// shared by every instance of this form.
		/// </summary>
		private static frmMain ofrmMain = null;
		private static ToolStripStatusLabel ofrmMainToolStripStatusLabel = null;
		private static MenuStrip oMenuStrip = null;
		private clsLogUser cLogUser;
		private clsAllFormUseDB cAllFormUseDB;
		/// <summary>
		/// Public static backing field of MenuName, so its value is shared by all instances; Load
		/// sets it to the menu caption.
		/// </summary>
		public  static string mstrMenuName = "";
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Digits collected since the last Enter; ScanChar appends only the characters 0 to 9, so
		/// this holds digits only.
		/// </summary>
		private string mstrBarCode="";
		/// <summary>
		/// Each scan-timer tick adds mintAddValueProgress (4) until the count passes
		/// mintProgressScanMax (12); 12 is also the bar's Maximum, set in Load.
		/// </summary>
		private int mintProgressScan=0;
		private int mintProgressScanMax=12;
		private int mintAddValueProgress=4;
		/// <summary>
		/// Set by the first digit; an Enter while this is still false is ignored, so a stray Enter
		/// never submits an empty code.
		/// </summary>
		private bool blnStartScan=false;
		/// <summary>
		/// Show time in message-timer ticks (seconds at the 1000 ms interval) and the ticks counted
		/// so far; ShowMessage resets the count.
		/// </summary>
		private int mintTimerMessageTimeShow=0;
		private int mintTimerMessageTime=0;
		public frmLogUser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Must be called before the form is shown: Load uses oMenuStrip, and the login, logout and
        /// exit paths use the main form and its status label.
        /// </summary>
        public void SetObjectMainForm(frmMain oForm, ToolStripStatusLabel oToolStripStatusLabel, MenuStrip oMenuStripForm)
        {
            ofrmMain = oForm;
            ofrmMainToolStripStatusLabel = oToolStripStatusLabel;
            oMenuStrip = oMenuStripForm;
        }
        
        public string MenuName
        {
            get
            {
                return mstrMenuName;
            }
            set
            {
                mstrMenuName = value;
            }
        }

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogUser));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timTimerScan = new System.Windows.Forms.Timer(this.components);
            this.frmScanStatus = new System.Windows.Forms.GroupBox();
            this.prgScanStatus = new System.Windows.Forms.ProgressBar();
            this.frmLog = new System.Windows.Forms.GroupBox();
            this.btnLogManual = new System.Windows.Forms.Button();
            this.lblLogUserShow = new System.Windows.Forms.Label();
            this.lblLogUserName = new System.Windows.Forms.Label();
            this.lblLogUser = new System.Windows.Forms.Label();
            this.lblLogUserDesc = new System.Windows.Forms.Label();
            this.frmMessage = new System.Windows.Forms.GroupBox();
            this.lblMessageDesc = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timTimerMessage = new System.Windows.Forms.Timer(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtScanBarCode = new System.Windows.Forms.TextBox();
            this.lblFormDesc = new System.Windows.Forms.Label();
            this.btnLogManualManager = new System.Windows.Forms.Button();
            this.mnuMain.SuspendLayout();
            this.frmScanStatus.SuspendLayout();
            this.frmLog.SuspendLayout();
            this.frmMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(980, 24);
            this.mnuMain.TabIndex = 11;
            this.mnuMain.Text = "menuStrip";
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::LatheCncScaner.Properties.Resources.contents;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(78, 20);
            this.mnuExit.Text = "&Zamknij";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // timTimerScan
            // 
            this.timTimerScan.Interval = 1;
            this.timTimerScan.Tick += new System.EventHandler(this.timTimerScan_Tick);
            // 
            // frmScanStatus
            // 
            this.frmScanStatus.Controls.Add(this.prgScanStatus);
            this.frmScanStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmScanStatus.Location = new System.Drawing.Point(180, 577);
            this.frmScanStatus.Margin = new System.Windows.Forms.Padding(1);
            this.frmScanStatus.Name = "frmScanStatus";
            this.frmScanStatus.Size = new System.Drawing.Size(786, 39);
            this.frmScanStatus.TabIndex = 12;
            this.frmScanStatus.TabStop = false;
            // 
            // prgScanStatus
            // 
            this.prgScanStatus.Location = new System.Drawing.Point(8, 11);
            this.prgScanStatus.Margin = new System.Windows.Forms.Padding(0);
            this.prgScanStatus.Name = "prgScanStatus";
            this.prgScanStatus.Size = new System.Drawing.Size(770, 23);
            this.prgScanStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgScanStatus.TabIndex = 0;
            // 
            // frmLog
            // 
            this.frmLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.frmLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.frmLog.Controls.Add(this.btnLogManualManager);
            this.frmLog.Controls.Add(this.btnLogManual);
            this.frmLog.Controls.Add(this.lblLogUserShow);
            this.frmLog.Controls.Add(this.lblLogUserName);
            this.frmLog.Controls.Add(this.lblLogUser);
            this.frmLog.Controls.Add(this.lblLogUserDesc);
            this.frmLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmLog.Location = new System.Drawing.Point(270, 194);
            this.frmLog.Name = "frmLog";
            this.frmLog.Size = new System.Drawing.Size(397, 134);
            this.frmLog.TabIndex = 13;
            this.frmLog.TabStop = false;
            this.frmLog.UseCompatibleTextRendering = true;
            // 
            // btnLogManual
            // 
            this.btnLogManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnLogManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLogManual.Image = global::LatheCncScaner.Properties.Resources.insert_bitmap;
            this.btnLogManual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogManual.Location = new System.Drawing.Point(226, 100);
            this.btnLogManual.Name = "btnLogManual";
            this.btnLogManual.Size = new System.Drawing.Size(168, 29);
            this.btnLogManual.TabIndex = 4;
            this.btnLogManual.TabStop = false;
            this.btnLogManual.Text = "Pracownik";
            this.btnLogManual.UseVisualStyleBackColor = false;
            this.btnLogManual.Visible = false;
            this.btnLogManual.Click += new System.EventHandler(this.btnLogManual_Click);
            // 
            // lblLogUserShow
            // 
            this.lblLogUserShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogUserShow.ForeColor = System.Drawing.Color.Purple;
            this.lblLogUserShow.Location = new System.Drawing.Point(6, 74);
            this.lblLogUserShow.Name = "lblLogUserShow";
            this.lblLogUserShow.Size = new System.Drawing.Size(385, 23);
            this.lblLogUserShow.TabIndex = 3;
            this.lblLogUserShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogUserName
            // 
            this.lblLogUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogUserName.Location = new System.Drawing.Point(121, 39);
            this.lblLogUserName.Name = "lblLogUserName";
            this.lblLogUserName.Size = new System.Drawing.Size(267, 23);
            this.lblLogUserName.TabIndex = 2;
            // 
            // lblLogUser
            // 
            this.lblLogUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogUser.Location = new System.Drawing.Point(121, 16);
            this.lblLogUser.Name = "lblLogUser";
            this.lblLogUser.Size = new System.Drawing.Size(263, 23);
            this.lblLogUser.TabIndex = 1;
            // 
            // lblLogUserDesc
            // 
            this.lblLogUserDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLogUserDesc.Location = new System.Drawing.Point(6, 16);
            this.lblLogUserDesc.Name = "lblLogUserDesc";
            this.lblLogUserDesc.Size = new System.Drawing.Size(109, 23);
            this.lblLogUserDesc.TabIndex = 0;
            this.lblLogUserDesc.Text = "Zalogowany:";
            // 
            // frmMessage
            // 
            this.frmMessage.Controls.Add(this.lblMessageDesc);
            this.frmMessage.Controls.Add(this.lblMessage);
            this.frmMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmMessage.Location = new System.Drawing.Point(10, 25);
            this.frmMessage.Margin = new System.Windows.Forms.Padding(1);
            this.frmMessage.Name = "frmMessage";
            this.frmMessage.Size = new System.Drawing.Size(960, 36);
            this.frmMessage.TabIndex = 14;
            this.frmMessage.TabStop = false;
            // 
            // lblMessageDesc
            // 
            this.lblMessageDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMessageDesc.Location = new System.Drawing.Point(4, 10);
            this.lblMessageDesc.Name = "lblMessageDesc";
            this.lblMessageDesc.Size = new System.Drawing.Size(112, 23);
            this.lblMessageDesc.TabIndex = 2;
            this.lblMessageDesc.Text = "Wiadomości::";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(112, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(806, 21);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Zalogowany:";
            // 
            // timTimerMessage
            // 
            this.timTimerMessage.Interval = 1000;
            this.timTimerMessage.Tick += new System.EventHandler(this.timTimerMessage_Tick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "tools.ico");
            this.imgList.Images.SetKeyName(1, "klient.ico");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.panel1.Location = new System.Drawing.Point(263, 187);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 150);
            this.panel1.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.panel2.Location = new System.Drawing.Point(10, 580);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 36);
            this.panel2.TabIndex = 40;
            // 
            // txtScanBarCode
            // 
            this.txtScanBarCode.ForeColor = System.Drawing.Color.Blue;
            this.txtScanBarCode.Location = new System.Drawing.Point(12, 554);
            this.txtScanBarCode.Multiline = true;
            this.txtScanBarCode.Name = "txtScanBarCode";
            this.txtScanBarCode.Size = new System.Drawing.Size(100, 20);
            this.txtScanBarCode.TabIndex = 48;
            this.txtScanBarCode.TabStop = false;
            this.txtScanBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanBarCode_KeyDown);
            // 
            // lblFormDesc
            // 
            this.lblFormDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFormDesc.ForeColor = System.Drawing.Color.Purple;
            this.lblFormDesc.Image = global::LatheCncScaner.Properties.Resources.key;
            this.lblFormDesc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFormDesc.Location = new System.Drawing.Point(14, 583);
            this.lblFormDesc.Margin = new System.Windows.Forms.Padding(1);
            this.lblFormDesc.Name = "lblFormDesc";
            this.lblFormDesc.Size = new System.Drawing.Size(142, 30);
            this.lblFormDesc.TabIndex = 39;
            this.lblFormDesc.Text = "Logowanie";
            this.lblFormDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLogManualManager
            // 
            this.btnLogManualManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnLogManualManager.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLogManualManager.Image = global::LatheCncScaner.Properties.Resources.insert_bitmap;
            this.btnLogManualManager.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogManualManager.Location = new System.Drawing.Point(10, 100);
            this.btnLogManualManager.Name = "btnLogManualManager";
            this.btnLogManualManager.Size = new System.Drawing.Size(168, 29);
            this.btnLogManualManager.TabIndex = 5;
            this.btnLogManualManager.TabStop = false;
            this.btnLogManualManager.Text = "Pracownik Manager";
            this.btnLogManualManager.UseVisualStyleBackColor = false;
            this.btnLogManualManager.Visible = false;
            this.btnLogManualManager.Click += new System.EventHandler(this.btnLogManualManager_Click);
            // 
            // frmLogUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(980, 625);
            this.ControlBox = false;
            this.Controls.Add(this.txtScanBarCode);
            this.Controls.Add(this.lblFormDesc);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.frmMessage);
            this.Controls.Add(this.frmScanStatus);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.frmLog);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = FORM_NAME;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = FORM_NAME;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLogUser_FormClosed);
            this.Load += new System.EventHandler(this.frmLogUser_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogUser_KeyDown);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.frmScanStatus.ResumeLayout(false);
            this.frmLog.ResumeLayout(false);
            this.frmMessage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        
		#region "Zdarzenia panelu"
		private void frmLogUser_Load(object sender, System.EventArgs e)
		{
			
			cErr   = new clsError();
			cSQL   = new clsPublicSQL();
			
			cLogUser   = new clsLogUser(this);
			cAllFormUseDB = new clsAllFormUseDB();
			MenuName="Logowanie";
			clsFormParam cFormParam = new clsFormParam();
			// Adds this form's entry under the main window menu with image 1 of imgList; clicking
			// it brings this form to front. FormClosed removes the same entry by the name
			// mnuMainWin_Login.
			ToolStripMenuItem ofrmNewMenuSubItem = cFormParam.AddDropDownItemsMenu(oMenuStrip, "mnuMainWindow", MenuName, "mnuMainWin_Login", imgList, 1);
			ofrmNewMenuSubItem.Click +=new System.EventHandler(this.mnuMenuItemSub_Click);
			prgScanStatus.Minimum=0;
			prgScanStatus.Maximum=mintProgressScanMax;
			// A sign of zero or below means nobody is logged in; LogOutSystem sets it to -1.
			if (clsPublicVariables.gintUserSign<=0)
			{
				ShowMessage("Brak zalogowanego użytkownika - Zaloguj sie w aplikacji",true,2);
				lblLogUser.Text       ="";
				lblLogUserName.Text   ="";
				lblLogUserShow.Text   ="";
			}
			else
			{
				lblLogUser.Text =clsPublicVariables.gstrUserName;
			}
			
			btnLogManual.Visible          = false;
			btnLogManualManager.Visible   = false;
			// The manual login buttons appear only when gstrLogScan is exactly "N".
			if (clsPublicVariables.gstrLogScan == "N")
			{
				btnLogManual.Visible          = true;
				btnLogManualManager.Visible   = true;
			}
			// Moves the capture box past the left edge so it is out of sight yet stays a visible
			// control that can hold focus and take key presses.
			txtScanBarCode.Left=-100;
		}
        private void mnuMenuItemSub_Click(object sender, System.EventArgs e)
        {
            this.BringToFront();
        }
	    /// <summary>
	    /// Closes this form, closes the program-sending form on the main form, then clears the
	    /// shared login state.
	    /// </summary>
	    private void mnuExit_Click(object sender, System.EventArgs e)
	    {
            Close();
			ofrmMain.FormProgCncWriteClose();
            LogOutSystem();
	    }
		
		/// <summary>
		/// Unregisters the form by its Name (FORM_NAME) and removes the menu entry added in Load.
		/// </summary>
		private void frmLogUser_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		
		{
            clsFormParam cFormParam = new clsFormParam();
            cFormParam.RemoveMcolObjectForm(this.Name);
            cFormParam.ClearMenuDropDownItem(oMenuStrip, "mnuMainWindow", "mnuMainWin_Login");
		}
		
		/// <summary>
		/// Key presses on the form and on the capture box both reach ScanChar as the numeric key
		/// value in text form.
		/// </summary>
		private void frmLogUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ScanChar(e.KeyValue.ToString());
		}
		
		
        #endregion

        private void txtScanBarCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
			ScanChar(e.KeyValue.ToString());
        }
		/// <summary>
		/// Key values 48 to 57 are the top-row digit keys, so a value of 53 becomes '5' and is
		/// appended; all other keys are dropped, numeric keypad digits included. A value of 13
		/// (Enter) after at least one digit submits the code to ScanBarCode, then resets the
		/// buffer, flag, timer and bar.
		/// </summary>
		private void ScanChar(string strKeyCode)
		{
			string strChar="";
			if (strKeyCode!="13")
			{
				if (cSQL.IsNumeric(strKeyCode))
				{
					if (Convert.ToInt32(strKeyCode)>=48 && Convert.ToInt32(strKeyCode)<=57)
					{
						// Each digit re-enables the scan timer, but the progress count is reset
						// only on Enter or when the timer passes its maximum.
						blnStartScan=true;
						timTimerScan.Enabled = true;
						strChar=Convert.ToString(Convert.ToChar(Convert.ToInt32(strKeyCode)));
						mstrBarCode=mstrBarCode+strChar;
						
					}
				}
			}
			if (strKeyCode=="13" && blnStartScan==true)
			{
				ScanBarCode(mstrBarCode);
				mstrBarCode        ="";
				blnStartScan       =false;
				timTimerScan.Enabled       =false;
				prgScanStatus.Value    =0;
				mintProgressScan       =0;
				txtScanBarCode.Text="";
			}
			
		}

		/// <summary>
		/// The bar steps 4, 8, 12; the next tick computes 16, which is above 12, so the timer stops
		/// and the bar returns to 0.
		/// </summary>
		private void timTimerScan_Tick(object sender, System.EventArgs e)
		{
			mintProgressScan = mintProgressScan + mintAddValueProgress;
			if (mintProgressScan<=mintProgressScanMax)
			{
				prgScanStatus.Value=mintProgressScan;
			}
			if (mintProgressScan>mintProgressScanMax)
			{
				timTimerScan.Enabled   =false;
				mintProgressScan   =0;
				prgScanStatus.Value=0;
			}
		}


		/// <summary>
		/// blnErr only picks the colour (purple or dark blue). Restarting the tick count gives a
		/// new message its full show time even if an older one was still showing.
		/// </summary>
		public void ShowMessage(string strMsg, bool blnErr, int intTimeShow)
		{
			if (blnErr == true)
			{
				lblMessage.Text    =strMsg;
				lblMessage.ForeColor   =Color.Purple;
				mintTimerMessageTimeShow   =intTimeShow;
			}
			else
			{
				lblMessage.Text    =strMsg;
				lblMessage.ForeColor   =Color.DarkBlue;
				mintTimerMessageTimeShow   =intTimeShow;
			}
			mintTimerMessageTime=0;
			timTimerMessage.Enabled=true;
		}

		/// <summary>
		/// Service codes are checked only while a user is logged in, and a match skips the login
		/// parsing below. With nobody logged in, any length other than 10 shows the no-employee
		/// message, yet 4- and 5-digit codes still go on to the login attempt.
		/// </summary>
		private void ScanBarCode(string strBarCode)
		{
			string strMessageShow="";
			string strFormShow="";
			string strTypeBarCode="";
			bool blnShowScanData=false;
			bool blnScanService=false;
			bool blnLogOut=false;
            if (clsPublicVariables.gblnLogUser==true)
            {
                if (ScanBarCodeService(strBarCode,ref strMessageShow,ref strTypeBarCode,ref strFormShow)==true)
                {
					blnScanService=true;
					if (strFormShow=="clsProdOrder")
					{
						ofrmMain.FormProgCncWriteOpen("Przełączenie do wysyłki programów do Obrabiarki");
						blnShowScanData=true;
					}
					// A matched entry of type Login logs the current user out.
					if (strTypeBarCode=="Login")
					{
						blnLogOut=true;
					}
					if (blnShowScanData!=true)
					{
                		ShowMessage("Zeskanowano kod: "+strMessageShow,false,2);
					}
					if (blnLogOut)
					{
						LogOutSystem();
					}
                }
            }
            else
            {
                if (strBarCode.Length!=10)
                {
                    ShowMessage("Brak zalogowanego pracownika",true,2);
                }
            }
			

            // Login codes have 10, 4 or 5 digits; Convert.ToInt32 is applied to the pieces
            // GetBarCodeRate returns. From a 10-digit code only the flag, user number and
            // three-character code part are used further. The short forms hold a one- or two-digit
            // user number followed by the three-character code part.
            if ((strBarCode.Length==10 || strBarCode.Length==4 || strBarCode.Length==5) && blnScanService == false)
            {
                int intUserTypeSign=0;
                int intUserCnt1=0;
                int intUserCnt=0;
                int intUserSign=0;
                string strServCode="";

                if (strBarCode.Length==10)
                {
                    intUserTypeSign   =Convert.ToInt32(cSQL.GetBarCodeRate(strBarCode,1,2));
                    intUserCnt1        =Convert.ToInt32(cSQL.GetBarCodeRate(strBarCode,3,1));
                    intUserCnt        =Convert.ToInt32(cSQL.GetBarCodeRate(strBarCode,4,2));
                    strServCode        =cSQL.GetBarCodeRate(strBarCode,6,3);
                    intUserSign        =Convert.ToInt32(cSQL.GetBarCodeRate(strBarCode,9,2));
                }
                if (strBarCode.Length==4 || strBarCode.Length==5)
                {
                    intUserCnt1=1;
					if (strBarCode.Length==4)
					{
						intUserCnt    =Convert.ToInt32(cSQL.GetBarCodeRate(strBarCode,1,1));
						strServCode    =cSQL.GetBarCodeRate(strBarCode,2,3);
					}
					if (strBarCode.Length==5)
					{
						intUserCnt    =Convert.ToInt32(cSQL.GetBarCodeRate(strBarCode,1,2));
						strServCode    =cSQL.GetBarCodeRate(strBarCode,3,3);
					}

                }
                // Only a flag of 1 counts as a login code; short codes set the flag to 1 directly.
                if (intUserCnt1==1)
                {
                    clsGenerate cGenerate = new clsGenerate(null);
                    string strUserLog="";
                    string strUserName="";
                    string strUserPass="";
                    // Preset to "N" so the active check fails unless a user row was actually read.
                    string strUserActive="N";

                    if (cGenerate.GetUserData(intUserCnt,
                        ref strUserLog,ref strUserName,ref strUserPass,ref strUserActive)==true
                        && strUserActive != "N")
                    {
                        
                        // The code part must equal the stored UserPass text exactly.
                        if (strUserPass == strServCode)
                        {
							// A valid login code while someone is already logged in logs out
							// instead, so the same code toggles the session.
							if (clsPublicVariables.gblnLogUser==false)
							{
								lblLogUser.Text =strUserLog;
								lblLogUserName.Text   =strUserName;
								lblLogUserShow.Text   ="Witamy w systemie";
								clsPublicVariables.gintUserSign =intUserCnt;
								clsPublicVariables.gstrUserName =strUserLog;
								clsPublicVariables.gblnLogUser  =true;
                                ofrmMainToolStripStatusLabel.Text = strUserLog;
								ShowMessage("Logowanie do systemu użytkownika poprawne",true,2);
                                ofrmMain.UserRight(intUserCnt);
							}
							else
							{
								LogOutSystem();
							}
                        }
                        else
                        {
                            ShowMessage("Błąd logowania - brak zgodnośći hasła dla użytkownika:"+strUserLog +
                                " - "+strUserName,true,2);
							
                        }
                    }
                    else
                    {
                        ShowMessage("Brak zdefiniowanego użytkownika lub użytkownik jest nieaktywny",true,2);

                    }
                }
                else
                {
                    ShowMessage("Zeskanowano kod nie jest kodem logowanie - prosze zeskanować kod logowania",true,2);
                }
                
            }
            else
            {
                if (blnScanService == false)
				{
					ShowMessage("Zeskanowano kod obcy - prosze zeskanować kod logowania", true, 2);
				}
            }

		}
		/// <summary>
		/// Resets the sign to -1, the name to empty and the flag to false, clears the status label
		/// and calls UserRight(-1). ManualLogin repeats these steps in its logout branch.
		/// </summary>
		private void LogOutSystem()
		{
			lblLogUser.Text = "";
			lblLogUserName.Text   ="";
			lblLogUserShow.Text   ="Wylogowanie z systemu";
			clsPublicVariables.gintUserSign =-1;
			clsPublicVariables.gstrUserName ="";
			clsPublicVariables.gblnLogUser  =false;
            ofrmMainToolStripStatusLabel.Text = "";
			ShowMessage("Wylogowanie z systemu użytkownika poprawne",true,2);
            ofrmMain.UserRight(-1);
        }
        /// <summary>
        /// Compares what GetBarCodeRate returns for (3, -1) with column 0 of each
        /// glstServiceBarCode entry; a hit copies column 1 as the message and column 2 as the type.
        /// The loop stops only on a Service-type hit, so after a hit of another type a later entry
        /// can still match and overwrite them. strFormShow is set only for the two listed codes;
        /// otherwise it keeps the caller's value.
        /// </summary>
        private bool ScanBarCodeService(string strBarCode, ref string strMessageShow, 
            ref string strTypeBarCode, ref string strFormShow)
        {
            bool blnFind = false;

            for (int i = 0; i <= clsPublicVariables.glstServiceBarCode.Count - 1; i++)
            {
                string strServiceCode = clsPublicVariables.glstServiceBarCode[i][0];

                if (cSQL.GetBarCodeRate(strBarCode,3,-1)== strServiceCode)
                {
                    blnFind = true;
                    strMessageShow = clsPublicVariables.glstServiceBarCode[i][1];
                    strTypeBarCode = clsPublicVariables.glstServiceBarCode[i][2];
                    if (strTypeBarCode == "Service")
                    {
                        switch (strServiceCode)
                        {
                            case "20100012":
                                {
                                    strFormShow="clsProdOrder";
                                    break;
                                }
                            case "20200012":
                                {
                                    strFormShow = "";
                                    break;
                                }
                        }
                        break;
                    }
                }
            }
            return blnFind;
        }
		/// <summary>
		/// Clears the message once the tick count reaches the show time, which is about two seconds
		/// for a show time of 2 at the 1000 ms interval.
		/// </summary>
		private void timTimerMessage_Tick(object sender, System.EventArgs e)
		{
			mintTimerMessageTime++;
			if (mintTimerMessageTime >=mintTimerMessageTimeShow)
			{
				lblMessage.Text="";
				timTimerMessage.Enabled=false;
				mintTimerMessageTime=0;
			}
		}

		/// <summary>
		/// Toggles login without any code check: it logs the given user in when nobody is logged in
		/// and otherwise logs out whoever is. Afterwards it puts focus back in the capture box so
		/// scanning keeps working.
		/// </summary>
		public void ManualLogin(int intUserSign,string strUserLog,string strUserName)
		{
			if (clsPublicVariables.gblnLogUser==false)
			{
				lblLogUser.Text =strUserLog;
				lblLogUserName.Text   =strUserName;
				lblLogUserShow.Text   ="Witamy w systemie";
				clsPublicVariables.gintUserSign =intUserSign;
				clsPublicVariables.gstrUserName =strUserLog;
				clsPublicVariables.gblnLogUser  =true;
				ofrmMainToolStripStatusLabel.Text = strUserLog;
				ShowMessage("Logowanie do systemu użytkownika poprawne",true,2);
					ofrmMain.UserRight(intUserSign);
			}
			else
			{
				lblLogUser.Text = "";
				lblLogUserName.Text   ="";
				lblLogUserShow.Text   ="Wylogowanie z systemu";
				clsPublicVariables.gintUserSign =-1;
				clsPublicVariables.gstrUserName ="";
				clsPublicVariables.gblnLogUser  =false;
				ofrmMainToolStripStatusLabel.Text = "";
				ShowMessage("Wylogowanie z systemu użytkownika poprawne",true,2);
				ofrmMain.UserRight(-1);
			}
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Passes a fixed sign of 99 with fixed login and display names to ManualLogin.
		/// </summary>
		private void btnLogManual_Click(object sender, EventArgs e)
		{
			int intUserSign=99;
			ManualLogin(intUserSign,"Pracownik","Pracownik Obrabiarki");
		}
		/// <summary>
		/// Same as btnLogManual_Click, with sign 1 and the Manager names.
		/// </summary>
		private void btnLogManualManager_Click(object sender, EventArgs e)
		{
			int intUserSign=1;
			ManualLogin(intUserSign,"Manager","Zarządzający Obrabiarką");
		}
	}
}
