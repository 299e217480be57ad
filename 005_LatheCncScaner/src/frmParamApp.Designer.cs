using System;
using System.Windows.Forms;

namespace LatheCncScaner
{
    partial class frmParamApp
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParamApp));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParamConect = new System.Windows.Forms.ToolStripMenuItem();
            this.tabParamApp = new System.Windows.Forms.TabControl();
            this.tabParamGlb = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbTimeWaitNextCharScanMilSec = new System.Windows.Forms.ComboBox();
            this.chkTimeWaitNextCharScanMilSec = new System.Windows.Forms.CheckBox();
            this.chkDelBitmapGen = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbLogoutTimeNotUseDef = new System.Windows.Forms.ComboBox();
            this.chkLogoutTimeNotUseDef = new System.Windows.Forms.CheckBox();
            this.chkLogScan = new System.Windows.Forms.CheckBox();
            this.btnSaveParamGbl = new System.Windows.Forms.Button();
            this.tabParamPort = new System.Windows.Forms.TabPage();
            this.lblActiveCom = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbLathe = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbCom = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBaudRate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkRtsEnable = new System.Windows.Forms.CheckBox();
            this.chkDtrEnable = new System.Windows.Forms.CheckBox();
            this.cmbHandshake = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbDataBist = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbBitStop = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.btnTestCloseRS232 = new System.Windows.Forms.Button();
            this.btnTestConnRS232 = new System.Windows.Forms.Button();
            this.btnSaveParamPort = new System.Windows.Forms.Button();
            this.tabParamUser = new System.Windows.Forms.TabPage();
            this.toolUser = new System.Windows.Forms.ToolStrip();
            this.tbtnNewUser = new System.Windows.Forms.ToolStripButton();
            this.tbtnDelUser = new System.Windows.Forms.ToolStripButton();
            this.tbtnEditUser = new System.Windows.Forms.ToolStripButton();
            this.tbtnCancelUser = new System.Windows.Forms.ToolStripButton();
            this.frmUserAdd = new System.Windows.Forms.GroupBox();
            this.btnPrintBarCode = new System.Windows.Forms.Button();
            this.picShowBarCode = new System.Windows.Forms.PictureBox();
            this.dtcLathe = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.chkUserActive = new System.Windows.Forms.CheckBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.PicBoxBarCode = new AxBarCodeEan128C.AxPicBox();
            this.lstUser = new System.Windows.Forms.ListView();
            this.tabParamSound = new System.Windows.Forms.TabPage();
            this.btnSound_1 = new System.Windows.Forms.Button();
            this.cmbSound_1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbSound_3 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSound_2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSound_3 = new System.Windows.Forms.Button();
            this.btnSound_2 = new System.Windows.Forms.Button();
            this.btnSaveParamSound = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.mnuMain.SuspendLayout();
            this.tabParamApp.SuspendLayout();
            this.tabParamGlb.SuspendLayout();
            this.tabParamPort.SuspendLayout();
            this.tabParamUser.SuspendLayout();
            this.toolUser.SuspendLayout();
            this.frmUserAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShowBarCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBoxBarCode)).BeginInit();
            this.tabParamSound.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClose,
            this.mnuParamConect});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(496, 24);
            this.mnuMain.TabIndex = 8;
            this.mnuMain.Text = "menuStrip";
            // 
            // mnuClose
            // 
            this.mnuClose.Image = ((System.Drawing.Image)(resources.GetObject("mnuClose.Image")));
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(78, 20);
            this.mnuClose.Text = "&Zamknij";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // mnuParamConect
            // 
            this.mnuParamConect.Image = ((System.Drawing.Image)(resources.GetObject("mnuParamConect.Image")));
            this.mnuParamConect.Name = "mnuParamConect";
            this.mnuParamConect.Size = new System.Drawing.Size(225, 20);
            this.mnuParamConect.Text = "Parametry połączenia z bazą danych";
            this.mnuParamConect.Click += new System.EventHandler(this.mnuParamConect_Click);
            //
            // tabParamApp
            // 
            this.tabParamApp.Controls.Add(this.tabParamGlb);
            this.tabParamApp.Controls.Add(this.tabParamPort);
            this.tabParamApp.Controls.Add(this.tabParamUser);
            this.tabParamApp.Controls.Add(this.tabParamSound);
            this.tabParamApp.Location = new System.Drawing.Point(5, 27);
            this.tabParamApp.Name = "tabParamApp";
            this.tabParamApp.SelectedIndex = 0;
            this.tabParamApp.Size = new System.Drawing.Size(487, 334);
            this.tabParamApp.TabIndex = 9;
            // 
            // tabParamGlb
            // 
            this.tabParamGlb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.tabParamGlb.Controls.Add(this.label17);
            this.tabParamGlb.Controls.Add(this.cmbTimeWaitNextCharScanMilSec);
            this.tabParamGlb.Controls.Add(this.chkTimeWaitNextCharScanMilSec);
            this.tabParamGlb.Controls.Add(this.chkDelBitmapGen);
            this.tabParamGlb.Controls.Add(this.label14);
            this.tabParamGlb.Controls.Add(this.cmbLogoutTimeNotUseDef);
            this.tabParamGlb.Controls.Add(this.chkLogoutTimeNotUseDef);
            this.tabParamGlb.Controls.Add(this.chkLogScan);
            this.tabParamGlb.Controls.Add(this.btnSaveParamGbl);
            this.tabParamGlb.Location = new System.Drawing.Point(4, 22);
            this.tabParamGlb.Name = "tabParamGlb";
            this.tabParamGlb.Padding = new System.Windows.Forms.Padding(3);
            this.tabParamGlb.Size = new System.Drawing.Size(479, 308);
            this.tabParamGlb.TabIndex = 0;
            this.tabParamGlb.Text = "Parametry aplikacji";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(425, 79);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 15);
            this.label17.TabIndex = 45;
            this.label17.Text = "sekund";
            // 
            // cmbTimeWaitNextCharScanMilSec
            // 
            this.cmbTimeWaitNextCharScanMilSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeWaitNextCharScanMilSec.FormattingEnabled = true;
            this.cmbTimeWaitNextCharScanMilSec.Location = new System.Drawing.Point(365, 75);
            this.cmbTimeWaitNextCharScanMilSec.Name = "cmbTimeWaitNextCharScanMilSec";
            this.cmbTimeWaitNextCharScanMilSec.Size = new System.Drawing.Size(54, 21);
            this.cmbTimeWaitNextCharScanMilSec.TabIndex = 44;
            //
            // chkTimeWaitNextCharScanMilSec
            // 
            this.chkTimeWaitNextCharScanMilSec.Location = new System.Drawing.Point(7, 78);
            this.chkTimeWaitNextCharScanMilSec.Name = "chkTimeWaitNextCharScanMilSec";
            this.chkTimeWaitNextCharScanMilSec.Size = new System.Drawing.Size(351, 17);
            this.chkTimeWaitNextCharScanMilSec.TabIndex = 43;
            this.chkTimeWaitNextCharScanMilSec.Text = "Zwłoka czasowa strumienia skanowania poszczególnych znaków:";
            this.chkTimeWaitNextCharScanMilSec.UseVisualStyleBackColor = true;
            // 
            // chkDelBitmapGen
            // 
            this.chkDelBitmapGen.Location = new System.Drawing.Point(6, 54);
            this.chkDelBitmapGen.Name = "chkDelBitmapGen";
            this.chkDelBitmapGen.Size = new System.Drawing.Size(303, 18);
            this.chkDelBitmapGen.TabIndex = 41;
            this.chkDelBitmapGen.Text = "Usuwanie bitmap generatora z dysku przy starcje aplikacji";
            this.chkDelBitmapGen.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(364, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 15);
            this.label14.TabIndex = 34;
            this.label14.Text = "minut";
            //
            // cmbLogoutTimeNotUseDef
            // 
            this.cmbLogoutTimeNotUseDef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogoutTimeNotUseDef.FormattingEnabled = true;
            this.cmbLogoutTimeNotUseDef.Location = new System.Drawing.Point(304, 27);
            this.cmbLogoutTimeNotUseDef.Name = "cmbLogoutTimeNotUseDef";
            this.cmbLogoutTimeNotUseDef.Size = new System.Drawing.Size(54, 21);
            this.cmbLogoutTimeNotUseDef.TabIndex = 33;
            // 
            // chkLogoutTimeNotUseDef
            // 
            this.chkLogoutTimeNotUseDef.Location = new System.Drawing.Point(6, 30);
            this.chkLogoutTimeNotUseDef.Name = "chkLogoutTimeNotUseDef";
            this.chkLogoutTimeNotUseDef.Size = new System.Drawing.Size(298, 17);
            this.chkLogoutTimeNotUseDef.TabIndex = 32;
            this.chkLogoutTimeNotUseDef.Text = "Wylogowanie pracownika gdy czas bezczynności wynosi:";
            this.chkLogoutTimeNotUseDef.UseVisualStyleBackColor = true;
            // 
            // chkLogScan
            // 
            this.chkLogScan.Location = new System.Drawing.Point(6, 6);
            this.chkLogScan.Name = "chkLogScan";
            this.chkLogScan.Size = new System.Drawing.Size(198, 18);
            this.chkLogScan.TabIndex = 31;
            this.chkLogScan.Text = "Logowanie wymuszone czytnikiem";
            this.chkLogScan.UseVisualStyleBackColor = true;
            // 
            // btnSaveParamGbl
            // 
            this.btnSaveParamGbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSaveParamGbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSaveParamGbl.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParamGbl.Image")));
            this.btnSaveParamGbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveParamGbl.Location = new System.Drawing.Point(355, 279);
            this.btnSaveParamGbl.Name = "btnSaveParamGbl";
            this.btnSaveParamGbl.Size = new System.Drawing.Size(118, 25);
            this.btnSaveParamGbl.TabIndex = 25;
            this.btnSaveParamGbl.Text = "Zapisz &parametry";
            this.btnSaveParamGbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveParamGbl.UseVisualStyleBackColor = false;
            this.btnSaveParamGbl.Click += new System.EventHandler(this.btnSaveParamCpl_Click);
            // 
            // tabParamPort
            // 
            this.tabParamPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.tabParamPort.Controls.Add(this.lblActiveCom);
            this.tabParamPort.Controls.Add(this.label16);
            this.tabParamPort.Controls.Add(this.cmbLathe);
            this.tabParamPort.Controls.Add(this.label15);
            this.tabParamPort.Controls.Add(this.cmbCom);
            this.tabParamPort.Controls.Add(this.label9);
            this.tabParamPort.Controls.Add(this.txtBaudRate);
            this.tabParamPort.Controls.Add(this.label10);
            this.tabParamPort.Controls.Add(this.chkRtsEnable);
            this.tabParamPort.Controls.Add(this.chkDtrEnable);
            this.tabParamPort.Controls.Add(this.cmbHandshake);
            this.tabParamPort.Controls.Add(this.label8);
            this.tabParamPort.Controls.Add(this.cmbDataBist);
            this.tabParamPort.Controls.Add(this.label7);
            this.tabParamPort.Controls.Add(this.cmbBitStop);
            this.tabParamPort.Controls.Add(this.label2);
            this.tabParamPort.Controls.Add(this.label1);
            this.tabParamPort.Controls.Add(this.cmbParity);
            this.tabParamPort.Controls.Add(this.btnTestCloseRS232);
            this.tabParamPort.Controls.Add(this.btnTestConnRS232);
            this.tabParamPort.Controls.Add(this.btnSaveParamPort);
            this.tabParamPort.Location = new System.Drawing.Point(4, 22);
            this.tabParamPort.Name = "tabParamPort";
            this.tabParamPort.Padding = new System.Windows.Forms.Padding(3);
            this.tabParamPort.Size = new System.Drawing.Size(479, 308);
            this.tabParamPort.TabIndex = 2;
            this.tabParamPort.Text = "Parametry RS232";
            // 
            // lblActiveCom
            // 
            this.lblActiveCom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblActiveCom.Location = new System.Drawing.Point(116, 285);
            this.lblActiveCom.Name = "lblActiveCom";
            this.lblActiveCom.Size = new System.Drawing.Size(45, 13);
            this.lblActiveCom.TabIndex = 104;
            this.lblActiveCom.Text = "-";
            this.lblActiveCom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 285);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(107, 13);
            this.label16.TabIndex = 103;
            this.label16.Text = "Aktywne połaczenie:";
            // 
            // cmbLathe
            // 
            this.cmbLathe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLathe.FormattingEnabled = true;
            this.cmbLathe.Location = new System.Drawing.Point(403, 9);
            this.cmbLathe.Name = "cmbLathe";
            this.cmbLathe.Size = new System.Drawing.Size(70, 21);
            this.cmbLathe.TabIndex = 100;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(336, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 13);
            this.label15.TabIndex = 99;
            this.label15.Text = "Obrabiarka:";
            // 
            // cmbCom
            // 
            this.cmbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCom.FormattingEnabled = true;
            this.cmbCom.Location = new System.Drawing.Point(90, 9);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Size = new System.Drawing.Size(64, 21);
            this.cmbCom.TabIndex = 98;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 97;
            this.label9.Text = "Szybkość:";
            // 
            // txtBaudRate
            // 
            this.txtBaudRate.Location = new System.Drawing.Point(90, 35);
            this.txtBaudRate.MaxLength = 6;
            this.txtBaudRate.Name = "txtBaudRate";
            this.txtBaudRate.Size = new System.Drawing.Size(47, 20);
            this.txtBaudRate.TabIndex = 96;
            this.txtBaudRate.Text = "9600";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 95;
            this.label10.Text = "Port:";
            //
            // chkRtsEnable
            // 
            this.chkRtsEnable.AutoSize = true;
            this.chkRtsEnable.Location = new System.Drawing.Point(90, 169);
            this.chkRtsEnable.Name = "chkRtsEnable";
            this.chkRtsEnable.Size = new System.Drawing.Size(78, 17);
            this.chkRtsEnable.TabIndex = 93;
            this.chkRtsEnable.Text = "Rts Enable";
            this.chkRtsEnable.UseVisualStyleBackColor = true;
            // 
            // chkDtrEnable
            // 
            this.chkDtrEnable.AutoSize = true;
            this.chkDtrEnable.Location = new System.Drawing.Point(10, 169);
            this.chkDtrEnable.Name = "chkDtrEnable";
            this.chkDtrEnable.Size = new System.Drawing.Size(76, 17);
            this.chkDtrEnable.TabIndex = 92;
            this.chkDtrEnable.Text = "Dtr Enable";
            this.chkDtrEnable.UseVisualStyleBackColor = true;
            // 
            // cmbHandshake
            // 
            this.cmbHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHandshake.FormattingEnabled = true;
            this.cmbHandshake.Location = new System.Drawing.Point(90, 187);
            this.cmbHandshake.Name = "cmbHandshake";
            this.cmbHandshake.Size = new System.Drawing.Size(158, 21);
            this.cmbHandshake.TabIndex = 91;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 191);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 13);
            this.label8.TabIndex = 90;
            this.label8.Text = "Handshake:";
            // 
            // cmbDataBist
            // 
            this.cmbDataBist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBist.FormattingEnabled = true;
            this.cmbDataBist.Location = new System.Drawing.Point(90, 112);
            this.cmbDataBist.Name = "cmbDataBist";
            this.cmbDataBist.Size = new System.Drawing.Size(98, 21);
            this.cmbDataBist.TabIndex = 87;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 86;
            this.label7.Text = "Długość bajtu:";
            // 
            // cmbBitStop
            // 
            this.cmbBitStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitStop.FormattingEnabled = true;
            this.cmbBitStop.Location = new System.Drawing.Point(90, 85);
            this.cmbBitStop.Name = "cmbBitStop";
            this.cmbBitStop.Size = new System.Drawing.Size(98, 21);
            this.cmbBitStop.TabIndex = 85;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 84;
            this.label2.Text = "Bit stopu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 83;
            this.label1.Text = "Parzystość:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Location = new System.Drawing.Point(90, 58);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(98, 21);
            this.cmbParity.TabIndex = 82;
            //
            // btnTestCloseRS232
            // 
            this.btnTestCloseRS232.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnTestCloseRS232.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTestCloseRS232.Image = global::LatheCncScaner.Properties.Resources.NET10B;
            this.btnTestCloseRS232.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestCloseRS232.Location = new System.Drawing.Point(139, 214);
            this.btnTestCloseRS232.Name = "btnTestCloseRS232";
            this.btnTestCloseRS232.Size = new System.Drawing.Size(94, 23);
            this.btnTestCloseRS232.TabIndex = 102;
            this.btnTestCloseRS232.Text = "Rozłącz test";
            this.btnTestCloseRS232.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestCloseRS232.UseVisualStyleBackColor = false;
            this.btnTestCloseRS232.Click += new System.EventHandler(this.btnTestCloseRS232_Click);
            // 
            // btnTestConnRS232
            // 
            this.btnTestConnRS232.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnTestConnRS232.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTestConnRS232.Image = global::LatheCncScaner.Properties.Resources.NET10A;
            this.btnTestConnRS232.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestConnRS232.Location = new System.Drawing.Point(7, 214);
            this.btnTestConnRS232.Name = "btnTestConnRS232";
            this.btnTestConnRS232.Size = new System.Drawing.Size(130, 23);
            this.btnTestConnRS232.TabIndex = 101;
            this.btnTestConnRS232.Text = "Połączenie testowe";
            this.btnTestConnRS232.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestConnRS232.UseVisualStyleBackColor = false;
            this.btnTestConnRS232.Click += new System.EventHandler(this.btnTestConnRS232_Click);
            //
            // btnSaveParamPort
            // 
            this.btnSaveParamPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSaveParamPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSaveParamPort.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParamPort.Image")));
            this.btnSaveParamPort.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveParamPort.Location = new System.Drawing.Point(355, 279);
            this.btnSaveParamPort.Name = "btnSaveParamPort";
            this.btnSaveParamPort.Size = new System.Drawing.Size(118, 25);
            this.btnSaveParamPort.TabIndex = 26;
            this.btnSaveParamPort.Text = "Zapisz &parametry";
            this.btnSaveParamPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveParamPort.UseVisualStyleBackColor = false;
            this.btnSaveParamPort.Click += new System.EventHandler(this.btnSaveParamPort_Click);
            // 
            // tabParamUser
            // 
            this.tabParamUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.tabParamUser.Controls.Add(this.toolUser);
            this.tabParamUser.Controls.Add(this.frmUserAdd);
            this.tabParamUser.Controls.Add(this.PicBoxBarCode);
            this.tabParamUser.Controls.Add(this.lstUser);
            this.tabParamUser.Location = new System.Drawing.Point(4, 22);
            this.tabParamUser.Name = "tabParamUser";
            this.tabParamUser.Size = new System.Drawing.Size(479, 308);
            this.tabParamUser.TabIndex = 3;
            this.tabParamUser.Text = "Użytkownicy";
            // 
            // toolUser
            // 
            this.toolUser.Dock = System.Windows.Forms.DockStyle.None;
            this.toolUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnNewUser,
            this.tbtnDelUser,
            this.tbtnEditUser,
            this.tbtnCancelUser});
            this.toolUser.Location = new System.Drawing.Point(223, 278);
            this.toolUser.Name = "toolUser";
            this.toolUser.Size = new System.Drawing.Size(246, 25);
            this.toolUser.TabIndex = 53;
            this.toolUser.TabStop = true;
            this.toolUser.Text = "toolStrip2";
            this.toolUser.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolUser_ItemClicked);
            // 
            // tbtnNewUser
            // 
            this.tbtnNewUser.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNewUser.Image")));
            this.tbtnNewUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnNewUser.Name = "tbtnNewUser";
            this.tbtnNewUser.Size = new System.Drawing.Size(58, 22);
            this.tbtnNewUser.Text = "Dodaj";
            //
            // tbtnDelUser
            // 
            this.tbtnDelUser.Image = ((System.Drawing.Image)(resources.GetObject("tbtnDelUser.Image")));
            this.tbtnDelUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnDelUser.Name = "tbtnDelUser";
            this.tbtnDelUser.Size = new System.Drawing.Size(54, 22);
            this.tbtnDelUser.Text = "Usuń";
            // 
            // tbtnEditUser
            // 
            this.tbtnEditUser.Image = ((System.Drawing.Image)(resources.GetObject("tbtnEditUser.Image")));
            this.tbtnEditUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnEditUser.Name = "tbtnEditUser";
            this.tbtnEditUser.Size = new System.Drawing.Size(60, 22);
            this.tbtnEditUser.Text = "Edytuj";
            // 
            // tbtnCancelUser
            // 
            this.tbtnCancelUser.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCancelUser.Image")));
            this.tbtnCancelUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnCancelUser.Name = "tbtnCancelUser";
            this.tbtnCancelUser.Size = new System.Drawing.Size(62, 22);
            this.tbtnCancelUser.Text = "Anuluj";
            //
            // frmUserAdd
            // 
            this.frmUserAdd.Controls.Add(this.btnPrintBarCode);
            this.frmUserAdd.Controls.Add(this.picShowBarCode);
            this.frmUserAdd.Controls.Add(this.dtcLathe);
            this.frmUserAdd.Controls.Add(this.label27);
            this.frmUserAdd.Controls.Add(this.chkUserActive);
            this.frmUserAdd.Controls.Add(this.txtUserName);
            this.frmUserAdd.Controls.Add(this.label22);
            this.frmUserAdd.Controls.Add(this.txtLogin);
            this.frmUserAdd.Controls.Add(this.label21);
            this.frmUserAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmUserAdd.Location = new System.Drawing.Point(7, 186);
            this.frmUserAdd.Name = "frmUserAdd";
            this.frmUserAdd.Size = new System.Drawing.Size(462, 85);
            this.frmUserAdd.TabIndex = 52;
            this.frmUserAdd.TabStop = false;
            // 
            // btnPrintBarCode
            // 
            this.btnPrintBarCode.Image = global::LatheCncScaner.Properties.Resources.print1;
            this.btnPrintBarCode.Location = new System.Drawing.Point(418, 27);
            this.btnPrintBarCode.Name = "btnPrintBarCode";
            this.btnPrintBarCode.Size = new System.Drawing.Size(27, 25);
            this.btnPrintBarCode.TabIndex = 39;
            this.btnPrintBarCode.UseVisualStyleBackColor = true;
            this.btnPrintBarCode.Click += new System.EventHandler(this.btnPrintBarCode_Click);
            //
            // picShowBarCode
            // 
            this.picShowBarCode.BackColor = System.Drawing.Color.White;
            this.picShowBarCode.Location = new System.Drawing.Point(302, 12);
            this.picShowBarCode.Name = "picShowBarCode";
            this.picShowBarCode.Size = new System.Drawing.Size(110, 40);
            this.picShowBarCode.TabIndex = 33;
            this.picShowBarCode.TabStop = false;
            // 
            // dtcLathe
            // 
            this.dtcLathe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcLathe.FormattingEnabled = true;
            this.dtcLathe.Location = new System.Drawing.Point(70, 34);
            this.dtcLathe.Name = "dtcLathe";
            this.dtcLathe.Size = new System.Drawing.Size(79, 21);
            this.dtcLathe.TabIndex = 32;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 37);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 16);
            this.label27.TabIndex = 5;
            this.label27.Text = "Obrabiarka:";
            // 
            // chkUserActive
            // 
            this.chkUserActive.AutoSize = true;
            this.chkUserActive.Location = new System.Drawing.Point(185, 13);
            this.chkUserActive.Name = "chkUserActive";
            this.chkUserActive.Size = new System.Drawing.Size(66, 17);
            this.chkUserActive.TabIndex = 4;
            this.chkUserActive.Text = "Aktywny";
            this.chkUserActive.UseVisualStyleBackColor = true;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(111, 57);
            this.txtUserName.MaxLength = 35;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(218, 20);
            this.txtUserName.TabIndex = 3;
            this.txtUserName.Text = "Nazwa uzytkownika j h g sssss dfahe";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 60);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 17);
            this.label22.TabIndex = 2;
            this.label22.Text = "Nazwa użytkownika:";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(73, 10);
            this.txtLogin.MaxLength = 15;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(103, 20);
            this.txtLogin.TabIndex = 1;
            this.txtLogin.Text = "asdfgbnmhjqwert15";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(4, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 17);
            this.label21.TabIndex = 0;
            this.label21.Text = "Login:";
            // 
            // PicBoxBarCode
            // 
            this.PicBoxBarCode.Enabled = true;
            this.PicBoxBarCode.Location = new System.Drawing.Point(7, 273);
            this.PicBoxBarCode.Name = "PicBoxBarCode";
            this.PicBoxBarCode.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("PicBoxBarCode.OcxState")));
            this.PicBoxBarCode.Size = new System.Drawing.Size(45, 32);
            this.PicBoxBarCode.TabIndex = 51;
            // 
            // lstUser
            // 
            this.lstUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(245)))));
            this.lstUser.FullRowSelect = true;
            this.lstUser.GridLines = true;
            this.lstUser.Location = new System.Drawing.Point(7, 6);
            this.lstUser.Margin = new System.Windows.Forms.Padding(1);
            this.lstUser.MultiSelect = false;
            this.lstUser.Name = "lstUser";
            this.lstUser.Size = new System.Drawing.Size(465, 180);
            this.lstUser.TabIndex = 50;
            this.lstUser.UseCompatibleStateImageBehavior = false;
            this.lstUser.View = System.Windows.Forms.View.Details;
            //
            // tabParamSound
            // 
            this.tabParamSound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.tabParamSound.Controls.Add(this.btnSound_1);
            this.tabParamSound.Controls.Add(this.cmbSound_1);
            this.tabParamSound.Controls.Add(this.label11);
            this.tabParamSound.Controls.Add(this.cmbSound_3);
            this.tabParamSound.Controls.Add(this.label13);
            this.tabParamSound.Controls.Add(this.cmbSound_2);
            this.tabParamSound.Controls.Add(this.label12);
            this.tabParamSound.Controls.Add(this.btnSound_3);
            this.tabParamSound.Controls.Add(this.btnSound_2);
            this.tabParamSound.Controls.Add(this.btnSaveParamSound);
            this.tabParamSound.Location = new System.Drawing.Point(4, 22);
            this.tabParamSound.Name = "tabParamSound";
            this.tabParamSound.Padding = new System.Windows.Forms.Padding(3);
            this.tabParamSound.Size = new System.Drawing.Size(479, 308);
            this.tabParamSound.TabIndex = 1;
            this.tabParamSound.Text = "Sygnały alarmów";
            // 
            // btnSound_1
            // 
            this.btnSound_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSound_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSound_1.Image = ((System.Drawing.Image)(resources.GetObject("btnSound_1.Image")));
            this.btnSound_1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSound_1.Location = new System.Drawing.Point(447, 2);
            this.btnSound_1.Name = "btnSound_1";
            this.btnSound_1.Size = new System.Drawing.Size(26, 24);
            this.btnSound_1.TabIndex = 52;
            this.btnSound_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSound_1.UseVisualStyleBackColor = false;
            this.btnSound_1.Click += new System.EventHandler(this.btnSound_1_Click_1);
            // 
            // cmbSound_1
            // 
            this.cmbSound_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSound_1.FormattingEnabled = true;
            this.cmbSound_1.Location = new System.Drawing.Point(316, 4);
            this.cmbSound_1.Name = "cmbSound_1";
            this.cmbSound_1.Size = new System.Drawing.Size(128, 21);
            this.cmbSound_1.TabIndex = 51;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(303, 15);
            this.label11.TabIndex = 50;
            this.label11.Text = "Komunikat poprawności:";
            // 
            // cmbSound_3
            // 
            this.cmbSound_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSound_3.FormattingEnabled = true;
            this.cmbSound_3.Location = new System.Drawing.Point(317, 50);
            this.cmbSound_3.Name = "cmbSound_3";
            this.cmbSound_3.Size = new System.Drawing.Size(128, 21);
            this.cmbSound_3.TabIndex = 48;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(7, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(303, 15);
            this.label13.TabIndex = 47;
            this.label13.Text = "Komunikat ostrzeżenia krytycznego";
            // 
            // cmbSound_2
            // 
            this.cmbSound_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSound_2.FormattingEnabled = true;
            this.cmbSound_2.Location = new System.Drawing.Point(316, 27);
            this.cmbSound_2.Name = "cmbSound_2";
            this.cmbSound_2.Size = new System.Drawing.Size(128, 21);
            this.cmbSound_2.TabIndex = 45;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(303, 15);
            this.label12.TabIndex = 44;
            this.label12.Text = "Komunikat ostrzeżenia";
            // 
            // btnSound_3
            // 
            this.btnSound_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSound_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSound_3.Image = ((System.Drawing.Image)(resources.GetObject("btnSound_3.Image")));
            this.btnSound_3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSound_3.Location = new System.Drawing.Point(448, 50);
            this.btnSound_3.Name = "btnSound_3";
            this.btnSound_3.Size = new System.Drawing.Size(26, 24);
            this.btnSound_3.TabIndex = 49;
            this.btnSound_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSound_3.UseVisualStyleBackColor = false;
            this.btnSound_3.Click += new System.EventHandler(this.btnSound_3_Click_1);
            // 
            // btnSound_2
            // 
            this.btnSound_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSound_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSound_2.Image = ((System.Drawing.Image)(resources.GetObject("btnSound_2.Image")));
            this.btnSound_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSound_2.Location = new System.Drawing.Point(447, 25);
            this.btnSound_2.Name = "btnSound_2";
            this.btnSound_2.Size = new System.Drawing.Size(26, 24);
            this.btnSound_2.TabIndex = 46;
            this.btnSound_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSound_2.UseVisualStyleBackColor = false;
            this.btnSound_2.Click += new System.EventHandler(this.btnSound_2_Click_1);
            // 
            // btnSaveParamSound
            // 
            this.btnSaveParamSound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSaveParamSound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSaveParamSound.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParamSound.Image")));
            this.btnSaveParamSound.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveParamSound.Location = new System.Drawing.Point(355, 279);
            this.btnSaveParamSound.Name = "btnSaveParamSound";
            this.btnSaveParamSound.Size = new System.Drawing.Size(118, 25);
            this.btnSaveParamSound.TabIndex = 26;
            this.btnSaveParamSound.Text = "Zapisz &parametry";
            this.btnSaveParamSound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveParamSound.UseVisualStyleBackColor = false;
            this.btnSaveParamSound.Click += new System.EventHandler(this.btnSaveParamSound_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(262, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 15);
            this.label3.TabIndex = 30;
            this.label3.Text = "sekund";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(202, 24);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(54, 21);
            this.comboBox1.TabIndex = 29;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(190, 15);
            this.label4.TabIndex = 28;
            this.label4.Text = "Sprawdzanie nowych dokuemntów co:";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(6, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(157, 18);
            this.checkBox1.TabIndex = 27;
            this.checkBox1.Text = "Ukrywanie lini kompletnych ";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(262, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 15);
            this.label5.TabIndex = 30;
            this.label5.Text = "sekund";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(202, 24);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(54, 21);
            this.comboBox2.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(190, 15);
            this.label6.TabIndex = 28;
            this.label6.Text = "Sprawdzanie nowych dokuemntów co:";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(6, 6);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(157, 18);
            this.checkBox2.TabIndex = 27;
            this.checkBox2.Text = "Ukrywanie lini kompletnych ";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(355, 279);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 23);
            this.button1.TabIndex = 26;
            this.button1.Text = "&Zamknij";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(213, 279);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(118, 23);
            this.button2.TabIndex = 25;
            this.button2.Text = "Zapisz &parametry";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(355, 279);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(118, 23);
            this.button3.TabIndex = 26;
            this.button3.Text = "&Zamknij";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button4.Location = new System.Drawing.Point(213, 279);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(118, 23);
            this.button4.TabIndex = 25;
            this.button4.Text = "Zapisz &parametry";
            this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "zapisz3.ico");
            this.imgList.Images.SetKeyName(1, "klient_dodaj.ico");
            this.imgList.Images.SetKeyName(2, "klient_edytuj.ico");
            this.imgList.Images.SetKeyName(3, "klient_usun.ico");
            // 
            // frmParamApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(496, 366);
            this.Controls.Add(this.tabParamApp);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = FORM_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametry aplikcji";
            this.Load += new System.EventHandler(this.frmParamApp_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tabParamApp.ResumeLayout(false);
            this.tabParamGlb.ResumeLayout(false);
            this.tabParamPort.ResumeLayout(false);
            this.tabParamPort.PerformLayout();
            this.tabParamUser.ResumeLayout(false);
            this.tabParamUser.PerformLayout();
            this.toolUser.ResumeLayout(false);
            this.toolUser.PerformLayout();
            this.frmUserAdd.ResumeLayout(false);
            this.frmUserAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShowBarCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBoxBarCode)).EndInit();
            this.tabParamSound.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuClose;
        private ToolStripMenuItem mnuParamConect;
        private TabControl tabParamApp;
        private TabPage tabParamGlb;
        private Button btnSaveParamGbl;
        private TabPage tabParamSound;
        private Label label3;
        private ComboBox comboBox1;
        private Label label4;
        private CheckBox checkBox1;
        private Button button1;
        private Button button2;
        private Label label5;
        private ComboBox comboBox2;
        private Label label6;
        private CheckBox checkBox2;
        private Button button3;
        private Button button4;
        private Button btnSaveParamSound;
        private Button btnSound_3;
        private ComboBox cmbSound_3;
        private Label label13;
        private Button btnSound_2;
        private ComboBox cmbSound_2;
        private Label label12;
        private CheckBox chkLogScan;
        private CheckBox chkLogoutTimeNotUseDef;
        private Label label14;
        private ComboBox cmbLogoutTimeNotUseDef;
        private CheckBox chkDelBitmapGen;
        private Label label17;
        private ComboBox cmbTimeWaitNextCharScanMilSec;
        private CheckBox chkTimeWaitNextCharScanMilSec;
        private Button btnSound_1;
        private ComboBox cmbSound_1;
        private Label label11;
        private TabPage tabParamPort;
        private Button btnSaveParamPort;
        private ComboBox cmbCom;
        private Label label9;
        private TextBox txtBaudRate;
        private Label label10;
        private CheckBox chkRtsEnable;
        private CheckBox chkDtrEnable;
        private ComboBox cmbHandshake;
        private Label label8;
        private ComboBox cmbDataBist;
        private Label label7;
        private ComboBox cmbBitStop;
        private Label label2;
        private Label label1;
        private ComboBox cmbParity;
        private ComboBox cmbLathe;
        private Label label15;
        private Button btnTestConnRS232;
        private Button btnTestCloseRS232;
        private Label lblActiveCom;
        private Label label16;
        private TabPage tabParamUser;
        private ListView lstUser;
        private ToolStrip toolUser;
        private ToolStripButton tbtnNewUser;
        private ToolStripButton tbtnDelUser;
        private ToolStripButton tbtnEditUser;
        private ToolStripButton tbtnCancelUser;
        private GroupBox frmUserAdd;
        private Button btnPrintBarCode;
        private PictureBox picShowBarCode;
        private ComboBox dtcLathe;
        private Label label27;
        private CheckBox chkUserActive;
        private TextBox txtUserName;
        private Label label22;
        private TextBox txtLogin;
        private Label label21;
        private AxBarCodeEan128C.AxPicBox PicBoxBarCode;
        private ImageList imgList;
    }
}
