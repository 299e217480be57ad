namespace InstalSQLScript
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.tolDataBasaDesc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tolDataBasaData = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlParanConnect = new System.Windows.Forms.Panel();
            this.chkDeInstal = new System.Windows.Forms.CheckBox();
            this.dtcDataBase = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.cmbSerwer = new System.Windows.Forms.ComboBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.lblInicjacja = new System.Windows.Forms.Label();
            this.btnDeCryptFile = new System.Windows.Forms.Button();
            this.btnCryptFile = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnInstal = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblInicjacjaInfo = new System.Windows.Forms.Label();
            this.chkCreateDataBase = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.stsBar.SuspendLayout();
            this.pnlParanConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::InstalSQLScript.Properties.Resources._04;
            this.pictureBox1.Location = new System.Drawing.Point(-1, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(442, 164);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // stsBar
            // 
            this.stsBar.AutoSize = false;
            this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tolDataBasaDesc,
            this.tolDataBasaData,
            this.toolStripStatusLabel1});
            this.stsBar.Location = new System.Drawing.Point(0, 320);
            this.stsBar.Name = "stsBar";
            this.stsBar.Size = new System.Drawing.Size(441, 22);
            this.stsBar.SizingGrip = false;
            this.stsBar.TabIndex = 4;
            this.stsBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.stsBar_ItemClicked);
            // 
            // tolDataBasaDesc
            // 
            this.tolDataBasaDesc.AutoSize = false;
            this.tolDataBasaDesc.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.tolDataBasaDesc.Image = global::InstalSQLScript.Properties.Resources.database;
            this.tolDataBasaDesc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tolDataBasaDesc.Name = "tolDataBasaDesc";
            this.tolDataBasaDesc.Size = new System.Drawing.Size(88, 17);
            this.tolDataBasaDesc.Text = "Baza danych:";
            this.tolDataBasaDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tolDataBasaData
            // 
            this.tolDataBasaData.AutoSize = false;
            this.tolDataBasaData.Name = "tolDataBasaData";
            this.tolDataBasaData.Size = new System.Drawing.Size(80, 17);
            this.tolDataBasaData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(270, 17);
            this.toolStripStatusLabel1.Text = "Zarządzanie porgramami obrabiarki CNC - Demo";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlParanConnect
            // 
            this.pnlParanConnect.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pnlParanConnect.Controls.Add(this.chkCreateDataBase);
            this.pnlParanConnect.Controls.Add(this.chkDeInstal);
            this.pnlParanConnect.Controls.Add(this.dtcDataBase);
            this.pnlParanConnect.Controls.Add(this.label3);
            this.pnlParanConnect.Controls.Add(this.label2);
            this.pnlParanConnect.Controls.Add(this.label1);
            this.pnlParanConnect.Controls.Add(this.txtPassword);
            this.pnlParanConnect.Controls.Add(this.txtLogin);
            this.pnlParanConnect.Controls.Add(this.cmbSerwer);
            this.pnlParanConnect.Controls.Add(this.lblServer);
            this.pnlParanConnect.Location = new System.Drawing.Point(18, 166);
            this.pnlParanConnect.Name = "pnlParanConnect";
            this.pnlParanConnect.Size = new System.Drawing.Size(406, 120);
            this.pnlParanConnect.TabIndex = 6;
            // 
            // chkDeInstal
            // 
            this.chkDeInstal.Location = new System.Drawing.Point(5, 74);
            this.chkDeInstal.Name = "chkDeInstal";
            this.chkDeInstal.Size = new System.Drawing.Size(104, 18);
            this.chkDeInstal.TabIndex = 18;
            this.chkDeInstal.Text = "Odinstaluj";
            this.chkDeInstal.UseVisualStyleBackColor = true;
            this.chkDeInstal.CheckedChanged += new System.EventHandler(this.chkDeInstal_CheckedChanged);
            // 
            // dtcDataBase
            // 
            this.dtcDataBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcDataBase.FormattingEnabled = true;
            this.dtcDataBase.Location = new System.Drawing.Point(258, 27);
            this.dtcDataBase.Margin = new System.Windows.Forms.Padding(1);
            this.dtcDataBase.Name = "dtcDataBase";
            this.dtcDataBase.Size = new System.Drawing.Size(129, 21);
            this.dtcDataBase.TabIndex = 17;
            this.dtcDataBase.DropDown += new System.EventHandler(this.dtcDataBase_DropDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(187, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Baza danych:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(187, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Hasło:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(187, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Login:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(258, 72);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(129, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(258, 50);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(129, 20);
            this.txtLogin.TabIndex = 8;
            // 
            // cmbSerwer
            // 
            this.cmbSerwer.FormattingEnabled = true;
            this.cmbSerwer.Location = new System.Drawing.Point(258, 4);
            this.cmbSerwer.Name = "cmbSerwer";
            this.cmbSerwer.Size = new System.Drawing.Size(145, 21);
            this.cmbSerwer.TabIndex = 7;
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(185, 7);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(67, 13);
            this.lblServer.TabIndex = 6;
            this.lblServer.Text = "Serwer SQL:";
            // 
            // prgBar
            // 
            this.prgBar.Location = new System.Drawing.Point(18, 152);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(407, 7);
            this.prgBar.TabIndex = 10;
            // 
            // lblInicjacja
            // 
            this.lblInicjacja.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblInicjacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInicjacja.Location = new System.Drawing.Point(18, 132);
            this.lblInicjacja.Name = "lblInicjacja";
            this.lblInicjacja.Size = new System.Drawing.Size(408, 17);
            this.lblInicjacja.TabIndex = 13;
            this.lblInicjacja.Text = "Przygotowanie instalacji .......";
            // 
            // btnDeCryptFile
            // 
            this.btnDeCryptFile.Image = global::InstalSQLScript.Properties.Resources.decimals_increase;
            this.btnDeCryptFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeCryptFile.Location = new System.Drawing.Point(21, 198);
            this.btnDeCryptFile.Name = "btnDeCryptFile";
            this.btnDeCryptFile.Size = new System.Drawing.Size(87, 24);
            this.btnDeCryptFile.TabIndex = 12;
            this.btnDeCryptFile.Text = "DeCrypt";
            this.btnDeCryptFile.UseVisualStyleBackColor = true;
            this.btnDeCryptFile.Click += new System.EventHandler(this.btnDeCrypt_Click);
            // 
            // btnCryptFile
            // 
            this.btnCryptFile.Image = global::InstalSQLScript.Properties.Resources.decimals_decrease;
            this.btnCryptFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCryptFile.Location = new System.Drawing.Point(21, 168);
            this.btnCryptFile.Name = "btnCryptFile";
            this.btnCryptFile.Size = new System.Drawing.Size(87, 24);
            this.btnCryptFile.TabIndex = 11;
            this.btnCryptFile.Text = "  Crypt";
            this.btnCryptFile.UseVisualStyleBackColor = true;
            this.btnCryptFile.Click += new System.EventHandler(this.CryptFile_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::InstalSQLScript.Properties.Resources.db_cancel;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(16, 291);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 24);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "   Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnInstal
            // 
            this.btnInstal.Image = global::InstalSQLScript.Properties.Resources.execute;
            this.btnInstal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInstal.Location = new System.Drawing.Point(242, 291);
            this.btnInstal.Name = "btnInstal";
            this.btnInstal.Size = new System.Drawing.Size(87, 24);
            this.btnInstal.TabIndex = 8;
            this.btnInstal.Text = "  Instaluj";
            this.btnInstal.UseVisualStyleBackColor = true;
            this.btnInstal.Click += new System.EventHandler(this.btnInstal_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Image = global::InstalSQLScript.Properties.Resources.connect_3;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(335, 291);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(87, 24);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Text = "   Połącz";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblInicjacjaInfo
            // 
            this.lblInicjacjaInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblInicjacjaInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInicjacjaInfo.Location = new System.Drawing.Point(212, 133);
            this.lblInicjacjaInfo.Name = "lblInicjacjaInfo";
            this.lblInicjacjaInfo.Size = new System.Drawing.Size(211, 14);
            this.lblInicjacjaInfo.TabIndex = 14;
            this.lblInicjacjaInfo.Text = "czas przygotowania logiki około 10 sekund";
            // 
            // chkCreateDataBase
            // 
            this.chkCreateDataBase.Location = new System.Drawing.Point(184, 98);
            this.chkCreateDataBase.Name = "chkCreateDataBase";
            this.chkCreateDataBase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkCreateDataBase.Size = new System.Drawing.Size(199, 18);
            this.chkCreateDataBase.TabIndex = 19;
            this.chkCreateDataBase.Text = "Kreowanie bazy danych demo";
            this.chkCreateDataBase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCreateDataBase.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 342);
            this.Controls.Add(this.lblInicjacjaInfo);
            this.Controls.Add(this.lblInicjacja);
            this.Controls.Add(this.btnDeCryptFile);
            this.Controls.Add(this.btnCryptFile);
            this.Controls.Add(this.prgBar);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInstal);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.pnlParanConnect);
            this.Controls.Add(this.stsBar);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = FORM_NAME;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Instalacja";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.stsBar.ResumeLayout(false);
            this.stsBar.PerformLayout();
            this.pnlParanConnect.ResumeLayout(false);
            this.pnlParanConnect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.StatusStrip stsBar;
        private System.Windows.Forms.Panel pnlParanConnect;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.ComboBox cmbSerwer;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnInstal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox dtcDataBase;
        private System.Windows.Forms.ToolStripStatusLabel tolDataBasaDesc;
        private System.Windows.Forms.ToolStripStatusLabel tolDataBasaData;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ProgressBar prgBar;
        private System.Windows.Forms.Button btnCryptFile;
        private System.Windows.Forms.Button btnDeCryptFile;
        private System.Windows.Forms.Label lblInicjacja;
        private System.Windows.Forms.CheckBox chkDeInstal;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label lblInicjacjaInfo;
        private System.Windows.Forms.CheckBox chkCreateDataBase;
    }
}
