namespace LatheCncScaner
{
    partial class frmParam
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
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.frmDataBase = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtDataBaseName = new System.Windows.Forms.TextBox();
            this.lblDataBaseName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.frmSap = new System.Windows.Forms.GroupBox();
            this.txtPassSAP = new System.Windows.Forms.TextBox();
            this.lblPassSAP = new System.Windows.Forms.Label();
            this.txtUserSAP = new System.Windows.Forms.TextBox();
            this.lblUserSAP = new System.Windows.Forms.Label();
            this.btnTestConn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.mnuMain.SuspendLayout();
            this.frmDataBase.SuspendLayout();
            this.frmSap.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClose});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(344, 24);
            this.mnuMain.TabIndex = 8;
            this.mnuMain.Text = "menuStrip";
            // 
            // mnuClose
            // 
            this.mnuClose.Image = global::LatheCncScaner.Properties.Resources.contents;
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(78, 20);
            this.mnuClose.Text = "&Zamknij";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // frmDataBase
            // 
            this.frmDataBase.Controls.Add(this.txtPassword);
            this.frmDataBase.Controls.Add(this.lblPassword);
            this.frmDataBase.Controls.Add(this.txtUserName);
            this.frmDataBase.Controls.Add(this.lblUserName);
            this.frmDataBase.Controls.Add(this.txtDataBaseName);
            this.frmDataBase.Controls.Add(this.lblDataBaseName);
            this.frmDataBase.Controls.Add(this.txtServerName);
            this.frmDataBase.Controls.Add(this.lblServerName);
            this.frmDataBase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmDataBase.Location = new System.Drawing.Point(8, 28);
            this.frmDataBase.Name = "frmDataBase";
            this.frmDataBase.Size = new System.Drawing.Size(328, 124);
            this.frmDataBase.TabIndex = 0;
            this.frmDataBase.TabStop = false;
            this.frmDataBase.Text = "Baza danych";
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(8, 22);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(100, 16);
            this.lblServerName.TabIndex = 10;
            this.lblServerName.Text = "Serwer:";
            this.lblServerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(112, 20);
            this.txtServerName.MaxLength = 100;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(204, 20);
            this.txtServerName.TabIndex = 1;
            // 
            // lblDataBaseName
            // 
            this.lblDataBaseName.Location = new System.Drawing.Point(8, 47);
            this.lblDataBaseName.Name = "lblDataBaseName";
            this.lblDataBaseName.Size = new System.Drawing.Size(100, 16);
            this.lblDataBaseName.TabIndex = 11;
            this.lblDataBaseName.Text = "Baza danych:";
            this.lblDataBaseName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDataBaseName
            // 
            this.txtDataBaseName.Location = new System.Drawing.Point(112, 45);
            this.txtDataBaseName.MaxLength = 100;
            this.txtDataBaseName.Name = "txtDataBaseName";
            this.txtDataBaseName.Size = new System.Drawing.Size(204, 20);
            this.txtDataBaseName.TabIndex = 2;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(8, 72);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 16);
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Text = "Użytkownik:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(112, 70);
            this.txtUserName.MaxLength = 100;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(204, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(8, 97);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 16);
            this.lblPassword.TabIndex = 13;
            this.lblPassword.Text = "Hasło:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(112, 95);
            this.txtPassword.MaxLength = 100;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(204, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // frmSap
            // 
            this.frmSap.Controls.Add(this.txtPassSAP);
            this.frmSap.Controls.Add(this.lblPassSAP);
            this.frmSap.Controls.Add(this.txtUserSAP);
            this.frmSap.Controls.Add(this.lblUserSAP);
            this.frmSap.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmSap.Location = new System.Drawing.Point(8, 156);
            this.frmSap.Name = "frmSap";
            this.frmSap.Size = new System.Drawing.Size(328, 74);
            this.frmSap.TabIndex = 5;
            this.frmSap.TabStop = false;
            this.frmSap.Text = "SAP Business One";
            // 
            // lblUserSAP
            // 
            this.lblUserSAP.Location = new System.Drawing.Point(8, 22);
            this.lblUserSAP.Name = "lblUserSAP";
            this.lblUserSAP.Size = new System.Drawing.Size(100, 16);
            this.lblUserSAP.TabIndex = 14;
            this.lblUserSAP.Text = "Użytkownik SAP:";
            this.lblUserSAP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserSAP
            // 
            this.txtUserSAP.Location = new System.Drawing.Point(112, 20);
            this.txtUserSAP.MaxLength = 100;
            this.txtUserSAP.Name = "txtUserSAP";
            this.txtUserSAP.Size = new System.Drawing.Size(204, 20);
            this.txtUserSAP.TabIndex = 6;
            // 
            // lblPassSAP
            // 
            this.lblPassSAP.Location = new System.Drawing.Point(8, 47);
            this.lblPassSAP.Name = "lblPassSAP";
            this.lblPassSAP.Size = new System.Drawing.Size(100, 16);
            this.lblPassSAP.TabIndex = 15;
            this.lblPassSAP.Text = "Hasło SAP:";
            this.lblPassSAP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassSAP
            // 
            this.txtPassSAP.Location = new System.Drawing.Point(112, 45);
            this.txtPassSAP.MaxLength = 100;
            this.txtPassSAP.Name = "txtPassSAP";
            this.txtPassSAP.PasswordChar = '*';
            this.txtPassSAP.Size = new System.Drawing.Size(204, 20);
            this.txtPassSAP.TabIndex = 7;
            // 
            // btnTestConn
            // 
            this.btnTestConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnTestConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTestConn.Image = global::LatheCncScaner.Properties.Resources.connect_3;
            this.btnTestConn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestConn.Location = new System.Drawing.Point(98, 236);
            this.btnTestConn.Name = "btnTestConn";
            this.btnTestConn.Size = new System.Drawing.Size(140, 25);
            this.btnTestConn.TabIndex = 8;
            this.btnTestConn.Text = "Test połączenia";
            this.btnTestConn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestConn.UseVisualStyleBackColor = false;
            this.btnTestConn.Click += new System.EventHandler(this.btnTestConn_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSave.Image = global::LatheCncScaner.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(244, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(92, 25);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(344, 268);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTestConn);
            this.Controls.Add(this.frmSap);
            this.Controls.Add(this.frmDataBase);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametry połączenia z bazą danych";
            this.Load += new System.EventHandler(this.frmParam_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.frmDataBase.ResumeLayout(false);
            this.frmDataBase.PerformLayout();
            this.frmSap.ResumeLayout(false);
            this.frmSap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.GroupBox frmDataBase;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtDataBaseName;
        private System.Windows.Forms.Label lblDataBaseName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.GroupBox frmSap;
        private System.Windows.Forms.TextBox txtUserSAP;
        private System.Windows.Forms.Label lblUserSAP;
        private System.Windows.Forms.TextBox txtPassSAP;
        private System.Windows.Forms.Label lblPassSAP;
        private System.Windows.Forms.Button btnTestConn;
        private System.Windows.Forms.Button btnSave;
    }
}
