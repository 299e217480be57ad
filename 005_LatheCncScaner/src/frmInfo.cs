/*
 * A Windows Forms dialog that shows application info and builds a licence key from the BIOS data,
 * the current time and random padding. The key can be written to a text file beside the executable
 * and mailed as an attachment. frmInfo_Load creates the helper objects every handler uses, then
 * calls GetParamReg. GetParamReg reads the mail settings from registry values and enables the send
 * checkbox only after an SMTP test passes. A daily counter and a last-send date in the registry
 * allow one mail per day. A debug-only frame runs the crypt helper's two transforms, strips a
 * generated key back to its inner string and writes it as a .reg file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace LatheCncScaner
{
    /// <summary>
    /// Form with info about licence.
    /// </summary>
    public class frmInfo : System.Windows.Forms.Form
    {
        #region FORM_FIELDS

        private System.Windows.Forms.GroupBox frmInfoData;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHardwareKey;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Button btnGenerateKey;

        private System.Windows.Forms.CheckBox chkSaveOnDisc;
        private System.Windows.Forms.CheckBox chkSendOnMail;
        private System.Windows.Forms.Label lblDataKeyD;
        private System.Windows.Forms.Label lblDataKeyL;
        private System.Windows.Forms.Label LblInfo;
        private System.Windows.Forms.TextBox lblInfoData;
        private System.Windows.Forms.GroupBox frmCryptData;
        private System.Windows.Forms.TextBox txtValueA;
        private System.Windows.Forms.Button btnDecrypt;
        private System.Windows.Forms.Button btnCrypt;
        private System.Windows.Forms.TextBox txtValueB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkSaveKeyInOnDisc;
        private System.Windows.Forms.Button txtGenKeyOut;
        private System.Windows.Forms.TextBox txtKeyOut;
        private System.Windows.Forms.TextBox txtKeyIn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompantyPhone;
        private System.Windows.Forms.TextBox txtCompanyEmail;
        private System.Windows.Forms.TextBox txtCompanyLicTradNum;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;

        #endregion

        #region FORM_OBJECTS

        /// <summary>
        /// Created in frmInfo_Load, not in the constructor, so every handler below depends on Load
        /// having run first.
        /// </summary>
        clsCrypt cCrypt;
        clsAppIni cAppIni;
        clsError cErr;
        clsSendMail cSendMail;
        clsPublicSQL cSQL;
        clsFile cFile;

        #endregion

        #region FORM_VARIABLES

        /// <summary>
        /// Mail settings copied in by GetParamReg only after the SMTP test succeeds; until then
        /// they stay null, which is why sending is reachable only through the checkbox that same
        /// step enables.
        /// </summary>
        string mstrMailUser;
        string mstrMailSmtp;
        int mintMailSmtpPort;
        string mstrMailPassword;
        string mstrMailFrom;
        string mstrMailTo;
        string mstrSubject;
        string mstrMailTo1;
        string mstrMailTo2;
        string mstrMailTo3;

        #endregion

        #region FORM_CONSTRUCTOR

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: three group boxes stacked vertically. The top one is info, the middle
        /// one is key generation with company fields (MaxLength 50, 15, 35 and 15), and the bottom
        /// one is the debug crypt frame that Load hides by shrinking the form height. The disabled
        /// multiline TextBox lblInfoData serves as a read-only display, and lblDataKeyD's
        /// design-time text is cleared in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfo));
            this.frmInfoData = new System.Windows.Forms.GroupBox();
            this.lblInfoData = new System.Windows.Forms.TextBox();
            this.LblInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDataKeyD = new System.Windows.Forms.Label();
            this.lblDataKeyL = new System.Windows.Forms.Label();
            this.chkSendOnMail = new System.Windows.Forms.CheckBox();
            this.chkSaveOnDisc = new System.Windows.Forms.CheckBox();
            this.btnGenerateKey = new System.Windows.Forms.Button();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtHardwareKey = new System.Windows.Forms.TextBox();
            this.frmCryptData = new System.Windows.Forms.GroupBox();
            this.btnDecrypt = new System.Windows.Forms.Button();
            this.btnCrypt = new System.Windows.Forms.Button();
            this.txtValueB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtValueA = new System.Windows.Forms.TextBox();
            this.txtKeyOut = new System.Windows.Forms.TextBox();
            this.txtKeyIn = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkSaveKeyInOnDisc = new System.Windows.Forms.CheckBox();
            this.txtGenKeyOut = new System.Windows.Forms.Button();
            this.txtCompantyPhone = new System.Windows.Forms.TextBox();
            this.txtCompanyEmail = new System.Windows.Forms.TextBox();
            this.txtCompanyLicTradNum = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.frmInfoData.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.frmCryptData.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmInfoData
            // 
            this.frmInfoData.Controls.Add(this.lblInfoData);
            this.frmInfoData.Controls.Add(this.LblInfo);
            this.frmInfoData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmInfoData.Location = new System.Drawing.Point(5, 9);
            this.frmInfoData.Margin = new System.Windows.Forms.Padding(0);
            this.frmInfoData.Name = "frmInfoData";
            this.frmInfoData.Size = new System.Drawing.Size(547, 67);
            this.frmInfoData.TabIndex = 0;
            this.frmInfoData.TabStop = false;
            // 
            // lblInfoData
            // 
            this.lblInfoData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblInfoData.Enabled = false;
            this.lblInfoData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfoData.Location = new System.Drawing.Point(66, 11);
            this.lblInfoData.Multiline = true;
            this.lblInfoData.Name = "lblInfoData";
            this.lblInfoData.Size = new System.Drawing.Size(475, 50);
            this.lblInfoData.TabIndex = 11;
            this.lblInfoData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LblInfo
            // 
            this.LblInfo.Location = new System.Drawing.Point(7, 11);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(63, 17);
            this.LblInfo.TabIndex = 10;
            this.LblInfo.Text = "Informacje:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCompantyPhone);
            this.groupBox1.Controls.Add(this.txtCompanyEmail);
            this.groupBox1.Controls.Add(this.txtCompanyLicTradNum);
            this.groupBox1.Controls.Add(this.txtCompanyName);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblDataKeyD);
            this.groupBox1.Controls.Add(this.lblDataKeyL);
            this.groupBox1.Controls.Add(this.chkSendOnMail);
            this.groupBox1.Controls.Add(this.chkSaveOnDisc);
            this.groupBox1.Controls.Add(this.btnGenerateKey);
            this.groupBox1.Controls.Add(this.lblKey);
            this.groupBox1.Controls.Add(this.txtHardwareKey);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(5, 76);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(548, 178);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // lblDataKeyD
            // 
            this.lblDataKeyD.Location = new System.Drawing.Point(93, 159);
            this.lblDataKeyD.Name = "lblDataKeyD";
            this.lblDataKeyD.Size = new System.Drawing.Size(112, 17);
            this.lblDataKeyD.TabIndex = 10;
            this.lblDataKeyD.Text = "2010-05-09 10:45";
            // 
            // lblDataKeyL
            // 
            this.lblDataKeyL.Location = new System.Drawing.Point(8, 158);
            this.lblDataKeyL.Name = "lblDataKeyL";
            this.lblDataKeyL.Size = new System.Drawing.Size(87, 17);
            this.lblDataKeyL.TabIndex = 9;
            this.lblDataKeyL.Text = "Data utworzenia:";
            // 
            // chkSendOnMail
            // 
            this.chkSendOnMail.Image = LatheCncScaner.Properties.Resources.send_ico;
            this.chkSendOnMail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSendOnMail.Location = new System.Drawing.Point(10, 56);
            this.chkSendOnMail.Name = "chkSendOnMail";
            this.chkSendOnMail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkSendOnMail.Size = new System.Drawing.Size(148, 18);
            this.chkSendOnMail.TabIndex = 3;
            this.chkSendOnMail.Text = "Wyślij klucz na maila";
            this.chkSendOnMail.UseVisualStyleBackColor = true;
            this.chkSendOnMail.CheckedChanged += new System.EventHandler(this.chkSendOnMail_CheckedChanged);
            // 
            // chkSaveOnDisc
            // 
            this.chkSaveOnDisc.Image = LatheCncScaner.Properties.Resources.save_as;
            this.chkSaveOnDisc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSaveOnDisc.Location = new System.Drawing.Point(10, 38);
            this.chkSaveOnDisc.Name = "chkSaveOnDisc";
            this.chkSaveOnDisc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkSaveOnDisc.Size = new System.Drawing.Size(148, 18);
            this.chkSaveOnDisc.TabIndex = 2;
            this.chkSaveOnDisc.Text = "Zapisz klucz na dysku";
            this.chkSaveOnDisc.UseVisualStyleBackColor = true;
            // 
            // btnGenerateKey
            // 
            this.btnGenerateKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnGenerateKey.Image = LatheCncScaner.Properties.Resources.hand_point;
            this.btnGenerateKey.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerateKey.Location = new System.Drawing.Point(409, 38);
            this.btnGenerateKey.Name = "btnGenerateKey";
            this.btnGenerateKey.Size = new System.Drawing.Size(129, 23);
            this.btnGenerateKey.TabIndex = 1;
            this.btnGenerateKey.Text = "Pobierz klucz licencji";
            this.btnGenerateKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGenerateKey.UseVisualStyleBackColor = false;
            this.btnGenerateKey.Click += new System.EventHandler(this.btnGenerateKey_Click);
            // 
            // lblKey
            // 
            this.lblKey.Image = LatheCncScaner.Properties.Resources.key1;
            this.lblKey.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKey.Location = new System.Drawing.Point(7, 14);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(88, 14);
            this.lblKey.TabIndex = 3;
            this.lblKey.Text = "Klucz licencji:";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHardwareKey
            // 
            this.txtHardwareKey.Location = new System.Drawing.Point(96, 12);
            this.txtHardwareKey.Name = "txtHardwareKey";
            this.txtHardwareKey.Size = new System.Drawing.Size(445, 20);
            this.txtHardwareKey.TabIndex = 2;
            this.txtHardwareKey.TabStop = false;
            // 
            // frmCryptData
            // 
            this.frmCryptData.Controls.Add(this.chkSaveKeyInOnDisc);
            this.frmCryptData.Controls.Add(this.txtGenKeyOut);
            this.frmCryptData.Controls.Add(this.txtKeyOut);
            this.frmCryptData.Controls.Add(this.txtKeyIn);
            this.frmCryptData.Controls.Add(this.label4);
            this.frmCryptData.Controls.Add(this.label3);
            this.frmCryptData.Controls.Add(this.btnDecrypt);
            this.frmCryptData.Controls.Add(this.btnCrypt);
            this.frmCryptData.Controls.Add(this.txtValueB);
            this.frmCryptData.Controls.Add(this.label2);
            this.frmCryptData.Controls.Add(this.label1);
            this.frmCryptData.Controls.Add(this.txtValueA);
            this.frmCryptData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmCryptData.Location = new System.Drawing.Point(5, 254);
            this.frmCryptData.Margin = new System.Windows.Forms.Padding(0);
            this.frmCryptData.Name = "frmCryptData";
            this.frmCryptData.Size = new System.Drawing.Size(548, 173);
            this.frmCryptData.TabIndex = 3;
            this.frmCryptData.TabStop = false;
            // 
            // btnDecrypt
            // 
            this.btnDecrypt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnDecrypt.Image = LatheCncScaner.Properties.Resources.fill_up;
            this.btnDecrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDecrypt.Location = new System.Drawing.Point(346, 61);
            this.btnDecrypt.Name = "btnDecrypt";
            this.btnDecrypt.Size = new System.Drawing.Size(102, 23);
            this.btnDecrypt.TabIndex = 15;
            this.btnDecrypt.TabStop = false;
            this.btnDecrypt.Text = "Rozkodowanie";
            this.btnDecrypt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDecrypt.UseVisualStyleBackColor = false;
            this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
            // 
            // btnCrypt
            // 
            this.btnCrypt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnCrypt.Image = LatheCncScaner.Properties.Resources.fill_down;
            this.btnCrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCrypt.Location = new System.Drawing.Point(454, 60);
            this.btnCrypt.Name = "btnCrypt";
            this.btnCrypt.Size = new System.Drawing.Size(87, 23);
            this.btnCrypt.TabIndex = 14;
            this.btnCrypt.TabStop = false;
            this.btnCrypt.Text = "Kodowanie";
            this.btnCrypt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCrypt.UseVisualStyleBackColor = false;
            this.btnCrypt.Click += new System.EventHandler(this.btnCrypt_Click);
            // 
            // txtValueB
            // 
            this.txtValueB.Location = new System.Drawing.Point(59, 34);
            this.txtValueB.Name = "txtValueB";
            this.txtValueB.Size = new System.Drawing.Size(482, 20);
            this.txtValueB.TabIndex = 13;
            this.txtValueB.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 12;
            this.label2.Text = "Wynik:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "Wartość:";
            // 
            // txtValueA
            // 
            this.txtValueA.Location = new System.Drawing.Point(59, 10);
            this.txtValueA.Name = "txtValueA";
            this.txtValueA.Size = new System.Drawing.Size(482, 20);
            this.txtValueA.TabIndex = 3;
            this.txtValueA.TabStop = false;
            // 
            // txtKeyOut
            // 
            this.txtKeyOut.Location = new System.Drawing.Point(63, 111);
            this.txtKeyOut.Name = "txtKeyOut";
            this.txtKeyOut.Size = new System.Drawing.Size(477, 20);
            this.txtKeyOut.TabIndex = 23;
            this.txtKeyOut.TabStop = false;
            // 
            // txtKeyIn
            // 
            this.txtKeyIn.Location = new System.Drawing.Point(64, 88);
            this.txtKeyIn.Name = "txtKeyIn";
            this.txtKeyIn.Size = new System.Drawing.Size(476, 20);
            this.txtKeyIn.TabIndex = 22;
            this.txtKeyIn.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 21;
            this.label4.Text = "Klucz Out:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 17);
            this.label3.TabIndex = 20;
            this.label3.Text = "Klucz In:";
            // 
            // chkSaveKeyInOnDisc
            // 
            this.chkSaveKeyInOnDisc.Image = LatheCncScaner.Properties.Resources.save;
            this.chkSaveKeyInOnDisc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSaveKeyInOnDisc.Location = new System.Drawing.Point(283, 139);
            this.chkSaveKeyInOnDisc.Name = "chkSaveKeyInOnDisc";
            this.chkSaveKeyInOnDisc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkSaveKeyInOnDisc.Size = new System.Drawing.Size(148, 21);
            this.chkSaveKeyInOnDisc.TabIndex = 25;
            this.chkSaveKeyInOnDisc.Text = "Zapisz klucz na dysku";
            this.chkSaveKeyInOnDisc.UseVisualStyleBackColor = true;
            // 
            // txtGenKeyOut
            // 
            this.txtGenKeyOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.txtGenKeyOut.Image = LatheCncScaner.Properties.Resources.fill_down;
            this.txtGenKeyOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGenKeyOut.Location = new System.Drawing.Point(437, 137);
            this.txtGenKeyOut.Name = "txtGenKeyOut";
            this.txtGenKeyOut.Size = new System.Drawing.Size(102, 23);
            this.txtGenKeyOut.TabIndex = 24;
            this.txtGenKeyOut.TabStop = false;
            this.txtGenKeyOut.Text = "Gen Klucz Out";
            this.txtGenKeyOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtGenKeyOut.UseVisualStyleBackColor = false;
            this.txtGenKeyOut.Click += new System.EventHandler(this.txtGenKeyOut_Click);
            // 
            // txtCompantyPhone
            // 
            this.txtCompantyPhone.Location = new System.Drawing.Point(256, 130);
            this.txtCompantyPhone.MaxLength = 15;
            this.txtCompantyPhone.Name = "txtCompantyPhone";
            this.txtCompantyPhone.Size = new System.Drawing.Size(108, 20);
            this.txtCompantyPhone.TabIndex = 26;
            // 
            // txtCompanyEmail
            // 
            this.txtCompanyEmail.Location = new System.Drawing.Point(256, 108);
            this.txtCompanyEmail.MaxLength = 35;
            this.txtCompanyEmail.Name = "txtCompanyEmail";
            this.txtCompanyEmail.Size = new System.Drawing.Size(167, 20);
            this.txtCompanyEmail.TabIndex = 25;
            // 
            // txtCompanyLicTradNum
            // 
            this.txtCompanyLicTradNum.Location = new System.Drawing.Point(256, 86);
            this.txtCompanyLicTradNum.MaxLength = 15;
            this.txtCompanyLicTradNum.Name = "txtCompanyLicTradNum";
            this.txtCompanyLicTradNum.Size = new System.Drawing.Size(108, 20);
            this.txtCompanyLicTradNum.TabIndex = 24;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(256, 64);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(279, 20);
            this.txtCompanyName.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(169, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 17);
            this.label8.TabIndex = 22;
            this.label8.Text = "Tel. kontaktowy:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(169, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 17);
            this.label7.TabIndex = 21;
            this.label7.Text = "Adres E-mail:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(169, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "Nip:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(169, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 17);
            this.label5.TabIndex = 19;
            this.label5.Text = "Nazwa Firmy:";
            // 
            // frmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(555, 434);
            this.Controls.Add(this.frmCryptData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.frmInfoData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info...";
            this.Load += new System.EventHandler(this.frmInfo_Load);
            this.frmInfoData.ResumeLayout(false);
            this.frmInfoData.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.frmCryptData.ResumeLayout(false);
            this.frmCryptData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region FORM_INITIALIZE

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Appended to every error-log entry so log lines can be traced to this form.
        /// </summary>
        string FORM_NAME = "frmInfo";
        /// <summary>
        /// Form with info about licence.
        /// </summary>
        public frmInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here: helpers first, because GetParamReg and later handlers call them.
        /// Then the send checkbox is disabled so that only a successful GetParamReg can enable it.
        /// </summary>
        private void frmInfo_Load(object sender, System.EventArgs e)
        {
            cCrypt = new clsCrypt();
            cAppIni = new clsAppIni();
            cErr = new clsError();
            cSendMail = new clsSendMail();
            cSQL = new clsPublicSQL();
            cFile = new clsFile();
            chkSendOnMail.Enabled = false;
            lblDataKeyD.Text = "";
            // The creation-date caption stays hidden until GenerateLicencyKey fills the date.
            lblDataKeyL.Visible = false;
            //Crypt frame
            if (clsPublicVariables.gblnInfoFormCryptActive)
            {
                // The crypt frame shows only when both global flags are set; height 445 shows all
                // three frames, and 290 cuts the form off below the key group.
                if (!(clsPublicVariables.gblnDebug))
                {
                    frmCryptData.Visible = false;
                    this.Height = 290;
                }
                else
                {
                    frmCryptData.Visible = true;
                    this.Height = 445;
                }
            }
            else
            {
                frmCryptData.Visible = false;
                this.Height = 290;
            }
            // The returned flag is not acted on; the call is made for its side effects on the mail
            // fields and the send checkbox.
            if (GetParamReg())
            { 
            }
            //Info frame
            string strTMP = Application.ProductName + "\r\n" +
                            "Ralnomex Informatyka     kontakt:www.software-house.example\r\n";
            // Version and compile date come from shared globals, so they show whatever the rest of
            // the program set before this form loads.
            strTMP = strTMP + "Wersja:" + clsPublicVariables.gstrVersion + "     Data kompilacji:" +
                              clsPublicVariables.gstrDateCompilation + "\r\n";
            lblInfoData.Text = strTMP;
        }
        /// <summary>
        /// Runs the input through DecryptString, the same call used on values before they are saved
        /// to the registry, so this button shows the stored form of a value.
        /// </summary>
        private void btnCrypt_Click(object sender, System.EventArgs e)
        {
            string strValue = "";
            string strCryptValue = "";
            strValue = txtValueA.Text.Trim();
            strCryptValue = cCrypt.DecryptString(strValue);
            txtValueB.Text = strCryptValue;
        }
        /// <summary>
        /// Runs the input through EcryptString, the same call used on values read back from the
        /// registry; strKey is a required ref argument whose result is not used.
        /// </summary>
        private void btnDecrypt_Click(object sender, System.EventArgs e)
        {
            string strValue = "";
            string strCryptValue = "";
            string strKey = "";
            strValue = txtValueA.Text.Trim();
            strCryptValue = cCrypt.EcryptString(strValue, ref strKey);
            txtValueB.Text = strCryptValue;
        }
        #endregion FORM_INITIALIZE
        #region "GET_PARAM_FROM_REJESTR"
        /// <summary>
        /// Loads the mail configuration from registry values, each passed through EcryptString with
        /// one shared ref string whose content is ignored. A missing or unparsable counter counts
        /// as 0, and a missing last-send date counts as today.
        /// </summary>
        private bool GetParamReg()
        {
            bool bolRETURN = false;
            string strDE = "";
            string strMU = "";
            string strMS = "";
            string strMP = "";
            string strMPS = "";
            string strMF = "";
            string strMT = "";
            string strMSU = "";
            string strMA1 = "";
            string strMA2 = "";
            string strMA3 = "";
            string strLDSU = "";      //LastDataSendMail
            string strSSU = "";       //StatusSendMail
            string strCSU = "";       //CounterSendMail
            int intCSU = 0;
            // Today's date as year-month-day, each part zero-prefixed and cut by cSQL.Right to two
            // characters. Compared against the stored last-send date, which GenerateLicencyKey
            // writes in the same shape.
            string strDateToday = DateTime.Now.Year.ToString() + "-" + cSQL.Right("0" + DateTime.Now.Month.ToString(), 2) +
                                  "-" + cSQL.Right("0" + DateTime.Now.Day.ToString(), 2);

            // Any failure, such as a non-numeric port in Convert.ToInt32 or an unparsable date,
            // lands in the catch. It is logged and leaves the send checkbox disabled.
            try
            {
                strMU = cCrypt.EcryptString(cAppIni.GetRejestrValue("MU"), ref strDE);
                strMS = cCrypt.EcryptString(cAppIni.GetRejestrValue("MS"), ref strDE);
                strMP = cCrypt.EcryptString(cAppIni.GetRejestrValue("MP"), ref strDE);
                strMPS = cCrypt.EcryptString(cAppIni.GetRejestrValue("MPS"), ref strDE);
                strMF = cCrypt.EcryptString(cAppIni.GetRejestrValue("MF"), ref strDE);
                strMT = cCrypt.EcryptString(cAppIni.GetRejestrValue("MT"), ref strDE);
                strMSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("MSU"), ref strDE);
                strMA1 = cCrypt.EcryptString(cAppIni.GetRejestrValue("MA1"), ref strDE);
                strMA2 = cCrypt.EcryptString(cAppIni.GetRejestrValue("MA2"), ref strDE);
                strMA3 = cCrypt.EcryptString(cAppIni.GetRejestrValue("MA3"), ref strDE);
                strSSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("SSM"), ref strDE);
                strLDSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("LDSM"), ref strDE);
                // With today substituted, the later date test is false, so sending then depends
                // only on the counter being below 1.
                if (strLDSU == "")  //Not in reg.
                {
                    strLDSU = strDateToday;
                }
                strCSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("CSM"), ref strDE);
                if (strCSU != "")
                {
                    if (cSQL.IsNumeric(strCSU))
                    {
                        intCSU = Convert.ToInt32(strCSU);
                    }
                }

                // The subject (MSU) is optional, but user, server, port, password, sender and main
                // recipient are all required, plus at least one of the three extra addresses.
                if (strMU != "" && strMS != "" && strMP != "" && strMPS != "" && strMF != "" && strMT != "" &&
                    (strMA1 != "" || strMA2 != "" || strMA3 != ""))
                {
                    // Example: counter 1 and last date today skips the test, and the checkbox
                    // stays disabled. Counter 1 and last date yesterday, or counter 0 on any date,
                    // goes on to test the SMTP connection.
                    if (intCSU < 1 || Convert.ToDateTime(strDateToday) > Convert.ToDateTime(strLDSU))
                    {
                        // The user is lowercased both here and again when sending, and the password
                        // is used as stored, so the connection test and the real send use the same
                        // credentials.
                        if (cSendMail.TestConnectToSmtp(strMU.ToLower(), strMS, Convert.ToInt32(strMP), strMPS, strMF))
                        {
                            // Enabling comes before the fields are copied. The port was already
                            // converted once in the test call, so the assignments below cannot
                            // fail midway.
                            chkSendOnMail.Enabled = true;
                            //Get param
                            mstrMailUser = strMU;
                            mstrMailSmtp = strMS;
                            mintMailSmtpPort = Convert.ToInt32(strMP);
                            mstrMailPassword = strMPS;
                            mstrMailFrom = strMF;
                            mstrMailTo = strMT;
                            mstrSubject = strMSU;
                            mstrMailTo1 = strMA1;
                            mstrMailTo2 = strMA2;
                            mstrMailTo3 = strMA3;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Returns false on both paths; the log entry is the only trace of the failure.
                cErr.SaveErrLog(exc.Message + ":GetParamReg:" + FORM_NAME);
                bolRETURN = false;
            }
            return bolRETURN;
        }
        #endregion
        #region BUTTON
        #region "GENERATE_KEY"
        /// <summary>
        /// Validates the company fields in order: name, NIP, email, phone. Each check requires
        /// bolTest to still be true, so only the first failure's message is shown, and focus moves
        /// to that field (the name case sets no focus).
        /// </summary>
        private void btnGenerateKey_Click(object sender, System.EventArgs e)
        {
            string strCompanyName = "";
            string strCompanyLicTradNum = "";
            string strCompanyEmail = "";
            string strCompanyPhone = "";
            bool bolTest = true;
            string strInfo = "";

            strCompanyName = txtCompanyName.Text.Trim();
            strCompanyLicTradNum = txtCompanyLicTradNum.Text.Trim();
            strCompanyEmail = txtCompanyEmail.Text.Trim();
            strCompanyPhone = txtCompantyPhone.Text.Trim();
            if (strCompanyName.Length == 0)
            {
                bolTest = false;
                strInfo = "Brak podanej nazwy firmy";
            }
            if (strCompanyLicTradNum.Length == 0 && bolTest)
            {
                bolTest = false;
                strInfo = "Brak podanego nip-u firmy";
                txtCompanyLicTradNum.Select();
            }
            // Dashes and spaces are removed before the numeric test, so "123-456 78" is checked as
            // "12345678".
            if (strCompanyLicTradNum.Length > 0 && bolTest != false)
            {
                if (!(cSQL.IsNumeric(strCompanyLicTradNum.Replace("-", "").Replace(" ", ""))))
                {
                    bolTest = false;
                    strInfo = "Błąd podanego nip-u firmy";
                    txtCompanyLicTradNum.Select();
                }
            }
            if (strCompanyEmail.Length == 0 && bolTest)
            {
                bolTest = false;
                strInfo = "Brak podanego adresu kontaktowego E-mail";
                txtCompanyEmail.Select();
            }
            if (strCompanyEmail.Length > 0 && bolTest != false)
            {
                if (!(cSQL.IsEmail(strCompanyEmail)))
                {
                    bolTest = false;
                    strInfo = "Bład podanego adresu kontaktowego E-mail";
                    txtCompanyEmail.Select();
                }
            }
            if (strCompanyPhone.Length == 0 && bolTest)
            {
                bolTest = false;
                strInfo = "Brak podanego kontaktowego numeru telefonu";
                txtCompantyPhone.Select();
            }
            if (strCompanyPhone.Length > 0 && bolTest != false)
            {
                if (!(cSQL.IsNumeric(strCompanyPhone.Replace("-", "").Replace(" ", ""))))
                {
                    bolTest = false;
                    strInfo = "Błąd podanego kontaktowego numeru telefonu";
                    txtCompantyPhone.Select();
                }
            }

            // Only fully validated input reaches key generation; otherwise nothing is generated or
            // saved.
            if (bolTest)
            {
                GenerateLicencyKey(strCompanyName, strCompanyLicTradNum, strCompanyEmail, strCompanyPhone);
            }
            else
            {
                MessageBox.Show(null, strInfo, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information,
                              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the key by prefixing the current time, the product name and the hardware string.
        /// The result goes through DecryptString, ten random digits are appended, and a random
        /// letter is inserted before every fifth character. The result is shown, then optionally
        /// saved and mailed. The company fields are cleared only if a save or send succeeded.
        /// </summary>
        private void GenerateLicencyKey(string strCompanyName, string strCompanyLicTradNum, string strCompanyEmail, string strCompanyPhone)
        {
            Random random = new Random();
            // Next(1, 100) yields 1 to 99; with "00" prefixed and two characters kept, each part
            // should be two digits (7 gives "07"), so the five parts add exactly ten characters.
            // txtGenKeyOut_Click depends on that count when it strips the tail.
            string strCrypt1 = cSQL.Right("00" + random.Next(1, 100).ToString(), 2);
            string strCrypt2 = cSQL.Right("00" + random.Next(1, 100).ToString(), 2);
            string strCrypt3 = cSQL.Right("00" + random.Next(1, 100).ToString(), 2);
            string strCrypt4 = cSQL.Right("00" + random.Next(1, 100).ToString(), 2);
            string strCrypt5 = cSQL.Right("00" + random.Next(1, 100).ToString(), 2);
            // Backslashes in the BIOS data are doubled before encoding.
            string strHardwareKey = GetHardwareKey().Replace("\\", "\\\\");
            string strTitleProduct = Application.ProductName;
            // Shape "YYYY-MM-DD g HH:MM", which is 10 + 3 + 5 = 18 characters, so the Left(…, 18)
            // cut keeps the whole string.
            string strDataKeyD =
                cSQL.Left(DateTime.Now.Year.ToString() + "-" + cSQL.Right("0" + DateTime.Now.Month.ToString(), 2) +
                          "-" + cSQL.Right("0" + DateTime.Now.Day.ToString(), 2) + " g " +
                          cSQL.Right("0" + DateTime.Now.Hour.ToString(), 2) + ":" +
                          cSQL.Right("0" + DateTime.Now.Minute.ToString(), 2), 18);
            string strInKey = strDataKeyD + " " + strTitleProduct + "+" + strHardwareKey;
            string strCompanyDataKLD = DateTime.Now.Year.ToString() + "-" + cSQL.Right("0" + DateTime.Now.Month.ToString(), 2) +
                                       "-" + cSQL.Right("0" + DateTime.Now.Day.ToString(), 2);  //data utworzenia klucza

            string strFileKeyLName = "";
            string strValue = "";
            string strDE = "";
            bool bolOk = false;
            int i = 0;
            string strTMP = "";
            string strInKeyModyfi = cCrypt.DecryptString(strInKey) + strCrypt1 + strCrypt2 + strCrypt3 +
                                    strCrypt4 +
                                    strCrypt5;

            strValue = "";
            bolOk = false;
            // A random character in codes 65 to 119 is inserted before indexes 0, 5, 10, ….
            // Example: "abcdefg" becomes "XabcdeYfg", i.e. groups of six whose first character is
            // padding. txtGenKeyOut_Click removes every sixth character to undo this.
            for (i = 0; i < strInKeyModyfi.Length; i++)
            {
                strTMP = "";
                if (i % 5 == 0)
                {
                    strTMP = Convert.ToString(Convert.ToChar(random.Next(65, 120)));
                }
                strValue = strValue + strTMP + strInKeyModyfi.Substring(i, 1);
            }
            txtHardwareKey.Text = strValue;
            lblDataKeyD.Text = strDataKeyD;
            lblDataKeyL.Visible = true;
            // The save checkbox is cleared only after a successful write, so a failed save leaves
            // it set for a retry.
            if (chkSaveOnDisc.Checked)
            {
                if (SaveKeyOnDisc(strValue, ref strFileKeyLName,
                        strCompanyName, strCompanyLicTradNum, strCompanyEmail, strCompanyPhone))
                {
                    MessageBox.Show(null, "Klucz licencji został wygenerowany i zapisany na dysku", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information,
                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    chkSaveOnDisc.Checked = false;
                    bolOk = true;
                }
            }
            if (chkSendOnMail.Checked)
            {
                // The send path writes the file again, even if it was just saved above, because
                // SaveKeyOnDisc sets the file name that SendMailInLic attaches.
                if (SaveKeyOnDisc(strValue, ref strFileKeyLName,
                                  strCompanyName, strCompanyLicTradNum, strCompanyEmail, strCompanyPhone))
                {
                    if (SendMailInLic(strFileKeyLName))
                    {
                        MessageBox.Show(null, "Klucz licencji został wygenerowany i wysłany", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information,
                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // After a successful send, these calls record a success flag and today's
                        // date, and increment the daily counter. GetParamReg and
                        // chkSendOnMail_CheckedChanged read these values on later runs.
                        cAppIni.SaveRejestrValue("SSM", cCrypt.DecryptString("Y"));  //Ustaw success (wysłano maila)
                        cAppIni.SaveRejestrValue("LDSM", cCrypt.DecryptString(strCompanyDataKLD));  //Ustaw data ostaniej próby wysłania maila
                        string strCSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("CSM"), ref strDE);  //Pobierz ilość wysłań maili w dniu dzisiejszym
                        int intCSU = 0;
                        if (strCSU != "")
                        {
                            if (cSQL.IsNumeric(strCSU))
                            {
                                intCSU = Convert.ToInt32(strCSU);
                            }
                        }
                        // A missing or non-numeric stored count starts from 0, so the first send
                        // stores 1.
                        intCSU++;   //INC
                        cAppIni.SaveRejestrValue("CSM", cCrypt.DecryptString(intCSU.ToString()));  //Ustaw ilość wysłanych maili
                        chkSendOnMail.Checked = false;
                        bolOk = true;
                    }
                }
            }
            if (bolOk)
            {
                txtCompanyName.Text = "";
                txtCompanyLicTradNum.Text = "";
                txtCompanyEmail.Text = "";
                txtCompantyPhone.Text = "";
            }
        }
        /// <summary>
        /// Fills the shared cSendMail instance from the fields GetParamReg stored and attaches the
        /// key file from the executable's folder if it exists. Otherwise it sends without an
        /// attachment. Send errors are logged with their code and description, and false is
        /// returned.
        /// </summary>
        private bool SendMailInLic(string strKeyFileName)
        {
            string strAppPath = Application.ExecutablePath;
            int intPos = strAppPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            strAppPath = strAppPath.Substring(0, intPos);

            bool bolRETURN = true;
            cSendMail.EmailFrom = mstrMailFrom;
            // Empty extra addresses are skipped; GetParamReg guarantees that at least one of the
            // three is non-empty.
            if (mstrMailTo1 != "")
            {
                cSendMail.AddEmailTo(mstrMailTo1);
            }
            if (mstrMailTo2 != "")
            {
                cSendMail.AddEmailTo(mstrMailTo2);
            }
            if (mstrMailTo3 != "")
            {
                cSendMail.AddEmailTo(mstrMailTo3);
            }
            cSendMail.To = mstrMailTo;
            cSendMail.EmailSubject = "Licencja " + Application.ProductName.ToString();
            cSendMail.EmailMessage = "Licencja " + Application.ProductName.ToString();
            cSendMail.EmailMessageType = clsSendMail.MessageType.Text;
            if (cFile.FileExist(strAppPath, strKeyFileName))
            {
                cSendMail.AddAtachment(strAppPath + System.IO.Path.DirectorySeparatorChar + strKeyFileName);
            }
            else
            {
                cSendMail.AtachFile = "";
            }
            cSendMail.SMPTPort = mintMailSmtpPort;
            cSendMail.SMPTServer = mstrMailSmtp;
            cSendMail.SMTPPass = mstrMailPassword;
            cSendMail.SMTPUser = mstrMailUser.ToLower();
            int intError = 0;
            string strDescription = "";
            if (!(cSendMail.SendMail(ref intError, ref strDescription)))
            {
                cErr.SaveErrLog(intError.ToString() + ":" + strDescription + ":SendMailInLic:" + FORM_NAME);
                bolRETURN = false;
            }
            else
            {
                bolRETURN = true;
            }
            return bolRETURN;
        }
        /// <summary>
        /// Writes a plain-text key file named after this computer's host name into the executable's
        /// folder, overwriting any previous one. It contains product, time, version, company data,
        /// host, every address in the host entry and the key. The file name goes back through
        /// strKeyFileName; any exception is logged and returns false.
        /// </summary>
        private bool SaveKeyOnDisc(string strHardwareKeyCrypt, ref string strKeyFileName,
                                    string strCompanyName, string strCompanyLicTradNum,
                                    string strCompanyEmail, string strCompanyPhone)
        {
            string strHostName = "";
            string strIPaddr = "";
            bool bolRETURN = true;
            try
            {
                string strTitle = "Klucz licencji aplikacji:" + Application.ProductName;
                string strData = "Data:" + DateTime.Now.ToString();
                string strVersionApp = "Wersja:" + clsPublicVariables.gstrVersion;
                string strDateCompilationApp = "Data Kompilacji:" + clsPublicVariables.gstrDateCompilation.ToString();
                string strCPName = "Nazwa Firmy:" + strCompanyName;
                string strCPLTN = "Nip:" + strCompanyLicTradNum;
                string strCPEM = "E-mail:" + strCompanyEmail;
                string strCPPN = "Telefon:" + strCompanyPhone;
                // strHostName is still empty at this call, so every local address is listed in the
                // file; the host name is asked for by itself (under Mono the entry for "" has none).
                System.Net.IPHostEntry IPHA = System.Net.Dns.GetHostEntry(strHostName);
                strHostName = System.Net.Dns.GetHostName();

                string strAppPath = Application.ExecutablePath;
                string strPathNow = Application.StartupPath;
                int intPos = strAppPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                // The name depends only on the host, so each run on the same machine replaces the
                // same file.
                strKeyFileName = "LicKey_" + strHostName + ".txt";
                strAppPath = strAppPath.Substring(0, intPos) + "\\" + strKeyFileName;
                Scripting.FileSystemObject fo = new Scripting.FileSystemObjectClass();

                // OpenTextFile from the COM Scripting runtime: ForWriting truncates, true creates
                // the file if absent, and TristateFalse writes ASCII text.
                Scripting.TextStream FH = fo.OpenTextFile(strAppPath, Scripting.IOMode.ForWriting, true,
                                                           Scripting.Tristate.TristateFalse);
                FH.WriteLine(strTitle);
                FH.WriteLine(strData);
                FH.WriteLine(strVersionApp);
                FH.WriteLine(strDateCompilationApp);
                FH.WriteLine(strCPName);
                FH.WriteLine(strCPLTN);
                FH.WriteLine(strCPEM);
                FH.WriteLine(strCPPN);
                FH.WriteLine("Komputer:" + strHostName);
                for (int i = 0; i < IPHA.AddressList.Length; i++)
                {
                    strIPaddr = IPHA.AddressList[i].ToString();
                    FH.WriteLine("IP:"+strIPaddr);
                }
                FH.WriteLine("");
                // The key line follows a blank line, after the variable-length IP list.
                FH.WriteLine("Klucz:" + strHardwareKeyCrypt);
                FH.Close();
            }
            catch (Exception exc)
            {
                cErr.SaveErrLog(exc.Message + ":SaveKeyOnDisc:" + FORM_NAME);
                bolRETURN = false;
            }
            return bolRETURN;
        }
        /// <summary>
        /// Same send steps as the overload above, but it attaches a fixed "LicKey.txt" found by
        /// splitting the path at the last backslash.
        /// </summary>
        private bool SendMailInLic()
        {
            string strAppPath = Application.ExecutablePath;
            int intPos = strAppPath.LastIndexOf("\\");
            strAppPath = strAppPath.Substring(0, intPos);

            bool bolRETURN = true;
            cSendMail.EmailFrom = mstrMailFrom;
            if (mstrMailTo1 != "")
            {
                cSendMail.AddEmailTo(mstrMailTo1);
            }
            if (mstrMailTo2 != "")
            {
                cSendMail.AddEmailTo(mstrMailTo2);
            }
            if (mstrMailTo3 != "")
            {
                cSendMail.AddEmailTo(mstrMailTo3);
            }
            cSendMail.To = mstrMailTo;
            cSendMail.EmailSubject = "Licencja " + Application.ProductName.ToString();
            cSendMail.EmailMessage = "Licencja " + Application.ProductName.ToString();
            cSendMail.EmailMessageType = clsSendMail.MessageType.Text;
            if (cFile.FileExist(strAppPath, "LicKey.txt"))
            {
                cSendMail.AddAtachment(strAppPath + "\\LicKey.txt");
            }
            else
            {
                cSendMail.AtachFile = "";
            }
            cSendMail.SMPTPort = mintMailSmtpPort;
            cSendMail.SMPTServer = mstrMailSmtp;
            cSendMail.SMTPPass = mstrMailPassword;
            cSendMail.SMTPUser = mstrMailUser.ToLower();
            int intError = 0;
            string strDescription = "";
            if (!(cSendMail.SendMail(ref intError, ref strDescription)))
            {
                cErr.SaveErrLog(intError.ToString() + ":" + strDescription + ":SendMailInLic:" + FORM_NAME);
                bolRETURN = false;
            }
            else
            {
                bolRETURN = true;
            }
            return bolRETURN;
        }
        /// <summary>
        /// Writes a short key file with a fixed name "LicKey.txt" holding product, version, time
        /// and key; it overwrites on each call and returns false after logging any exception.
        /// </summary>
        private bool SaveKeyOnDisc(string strHardwareKeyCrypt)
        {
            bool bolRETURN = true;
            try
            {
                string strTitle = "Klucz licencji aplikacji:" + Application.ProductName;
                string strVersion = "Wersja:" + Application.ProductVersion;
                string strData = "Data:" + DateTime.Now.ToString();
                string strAppPath = Application.ExecutablePath;
                string strPathNow = Application.StartupPath;
                int intPos = strAppPath.LastIndexOf("\\");
                strAppPath = strAppPath.Substring(0, intPos) + "\\LicKey.txt";
                Scripting.FileSystemObject fo = new Scripting.FileSystemObjectClass();

                Scripting.TextStream FH = fo.OpenTextFile(strAppPath, Scripting.IOMode.ForWriting, true,
                                                           Scripting.Tristate.TristateFalse);
                FH.WriteLine(strTitle);
                FH.WriteLine(strVersion);
                FH.WriteLine(strData);
                FH.WriteLine("Klucz:" + strHardwareKeyCrypt);
                FH.Close();
            }
            catch (Exception exc)
            {
                cErr.SaveErrLog(exc.Message + ":SaveKeyOnDisc:" + FORM_NAME);
                bolRETURN = false;
            }
            return bolRETURN;
        }
        #endregion GENERATE_KEY
        /// <summary>
        /// Joins BIOS serial number, maker and caption with "+"; Trim affects only the ends, not
        /// spaces inside the parts.
        /// </summary>
        public string GetHardwareKey()
        {
            string strRETURN = "";
            string strTMP = cAppIni.GetBiosNumber() + "+" + cAppIni.GetBIOSmaker() + "+" +
                            cAppIni.GetBIOScaption();
            strRETURN = strTMP.Trim();
            return strRETURN;
        }
        #endregion
        #region "CHECKBOX"
        /// <summary>
        /// Allows one send per day. Checking the box with a count above 0 either resets the stored
        /// count to 0 when the last send was before today, or unchecks the box at once. Unchecking
        /// raises this handler again, but the Checked test skips it.
        /// </summary>
        private void chkSendOnMail_CheckedChanged(object sender, EventArgs e)
        {
            int intCSU = 0;
            string strDE = "";
            string strCSU = "";
            string strLDSU = "";      //LastDataSendMail
            string strDateToday = DateTime.Now.Year.ToString() + "-" + cSQL.Right("0" + DateTime.Now.Month.ToString(), 2) +
                                  "-" + cSQL.Right("0" + DateTime.Now.Day.ToString(), 2);

            if (chkSendOnMail.Checked)
            {
                strCSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("CSM"), ref strDE);  //Pobierz ilość wysłań maili w dniu dzisiejszym
                strLDSU = cCrypt.EcryptString(cAppIni.GetRejestrValue("LDSM"), ref strDE);  //Pobierz ostatnią datę wysłania maila
                if (strCSU != "")
                {
                    if (cSQL.IsNumeric(strCSU))
                    {
                        intCSU = Convert.ToInt32(strCSU);
                    }
                }
                if (intCSU > 0)
                {
                    // Both dates are year-month-day strings, so a reset happens only when the
                    // calendar day has changed since the last send.
                    if (Convert.ToDateTime(strDateToday) > Convert.ToDateTime(strLDSU))
                    {
                        intCSU = 0;
                        cAppIni.SaveRejestrValue("CSM", cCrypt.DecryptString(intCSU.ToString()));  //Ustaw ilość wysłanych maili na 0
                    }
                    else
                    {
                        chkSendOnMail.Checked = false;
                    }
                }
            }
        }
        #endregion CHECKBOX
        /// <summary>
        /// Reverses GenerateLicencyKey's padding. It drops every character at an index divisible by
        /// six, then the last ten characters. Example: "XabcdeYfg" plus the ten digits gives back
        /// "abcdefg". The input must come from that method, with at least ten characters left after
        /// removal.
        /// </summary>
        private void txtGenKeyOut_Click(object sender, EventArgs e)
        {
            string strFileKeyLName = "AppKey.reg";
            string strIn = txtKeyIn.Text.Trim();
            string strOut = "";
            string strTMP = "";
            int i = 0;
            for (i = 0; i < strIn.Length; i++)
            {
                strTMP = strIn.Substring(i, 1);
                if (i % 6 == 0)
                {
                    strTMP = "";
                }
                strOut = strOut + strTMP;
            }
            strOut = strOut.Substring(0, strOut.Length - 10);
            txtKeyOut.Text = strOut;

            if (chkSaveKeyInOnDisc.Checked)
            {
                // Backslashes are doubled because a quoted string value in a .reg file uses
                // backslash as its escape character.
                strOut = strOut.Replace("\\", "\\\\"); 

                if (SaveKeyRegOnDisc(strOut, strFileKeyLName))
                {
                }

            }
        }
        /// <summary>
        /// Writes a registry import file into the executable's folder. It has the editor header, a
        /// vendor key, an application subkey and an "AppKey" string value holding the key. The
        /// value must already be escaped by the caller.
        /// </summary>
        private bool SaveKeyRegOnDisc(string strHardwareKeyCryptModyfiBack, string strKeyFileName)
        {
            bool bolRETURN = true;
            try
            {
                // This header line is what marks the file as a version-5 registry script.
                string strA1 = "Windows Registry Editor Version 5.00";
                string strA2 = "";
                string strA3 = "[HKEY_CURRENT_USER\\Software\\Ralnomex]";
                string strA4 = "";
                string strA5 = "[HKEY_CURRENT_USER\\Software\\Ralnomex\\LatheCncScaner]";
                string strA6 = "\"AppKey\"=\"" + strHardwareKeyCryptModyfiBack + "\"";

                string strAppPath = Application.ExecutablePath;
                string strPathNow = Application.StartupPath;
                int intPos = strAppPath.LastIndexOf("\\");
                strAppPath = strAppPath.Substring(0, intPos) + "\\" + strKeyFileName;
                Scripting.FileSystemObject fo = new Scripting.FileSystemObjectClass();
                
                // Same COM text stream options as SaveKeyOnDisc: overwrite, create if missing,
                // ASCII.
                Scripting.TextStream FH = fo.OpenTextFile(strAppPath, Scripting.IOMode.ForWriting, true,
                                                           Scripting.Tristate.TristateFalse);
                FH.WriteLine(strA1);
                FH.WriteLine(strA2);
                FH.WriteLine(strA3); 
                FH.WriteLine(strA4);
                FH.WriteLine(strA5); 
                FH.WriteLine(strA6);
                FH.Close();
            }
            catch (Exception exc)
            {
                cErr.SaveErrLog(exc.Message + ":SaveKeyRegOnDisc:" + FORM_NAME);
                bolRETURN = false;
            }
            return bolRETURN;
        }
    }
}
