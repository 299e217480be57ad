/*
 * Runs a borderless WinForms screen that reads production-order bar codes from a keyboard-wedge
 * scanner, shows the order and the CNC program stored for its item, and writes that program text
 * to the lathe over the serial port. Key presses from the form and from two text boxes all go into
 * ScanChar. ScanChar collects digits until Enter and then hands the code to ScanBarCode, which
 * handles service and login codes itself and passes other codes to ShowBarCodeScan and
 * ShowDataBarCodeScan; these fill the order and program panels through clsProgCncWrite.
 * SetObjectMainForm must be called before the form loads, because Load adds an entry to the stored
 * menu strip and may show a message on the stored main form. Static fields carry quantities and
 * dialog status between this form and the dialogs it opens. Two timers drive the scan progress bar
 * and clear the message line after a set time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LatheCncScaner
{
    public class frmProgCncWrite : Form
    {
        /// <summary>
        /// Serves as the form's Name and Text, and is the first argument to both combo-filling
        /// stored procedures, so the database can tell which screen is asking.
        /// </summary>
        private const string FORM_NAME = "frmProgCncWrite";

        private System.ComponentModel.IContainer components = null;

        public frmProgCncWrite()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. The handlers hooked up here (Load, FormClosed, KeyDown,
        /// button clicks, combo changes and timer ticks) are the entry points for all the logic
        /// below. timTimerMessage gets 1000 ms, which makes the display time passed to ShowMessage
        /// a count of seconds.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgCncWrite));
            mnuMain = new MenuStrip();
            mnuExit = new ToolStripMenuItem();
            mnuManualWriteEan = new ToolStripMenuItem();
            timTimerScan = new Timer(components);
            timTimerMessage = new Timer(components);
            imgList = new ImageList(components);
            frmMessage = new GroupBox();
            lblMessageDesc = new Label();
            lblMessage = new Label();
            panel2 = new Panel();
            frmScanStatus = new GroupBox();
            prgScanStatus = new ProgressBar();
            frmItemCodeScan = new GroupBox();
            frmDataScanOrders = new GroupBox();
            lblItemNameDat = new Label();
            lblItemName = new Label();
            lblItemCodeDat = new Label();
            lblItemCode = new Label();
            lblCardNameDat = new Label();
            lblCardName = new Label();
            lblDocNumProdDat = new Label();
            lblDocNumProd = new Label();
            frmDataScanProgram = new GroupBox();
            txtRet = new TextBox();
            btnSendProg = new Button();
            txtProgCnc = new TextBox();
            dtcFont = new ComboBox();
            lblFont = new Label();
            dtcProgExists = new ComboBox();
            lblProgNum = new Label();
            lblProgExists = new Label();
            lblProgNumDat = new Label();
            lblProgDesc = new Label();
            lblProgDescDat = new Label();
            ProgNoteDat = new Label();
            ProgNote = new Label();
            btnHideScan = new Button();
            picShowBarCode = new PictureBox();
            lblBarCode = new Label();
            label1 = new Label();
            txtScanBarCodeMan = new TextBox();
            panel1 = new Panel();
            PicBoxBarCode = new AxBarCodeEan128C.AxPicBox();
            txtScanBarCode = new TextBox();
            btnScanBarCodeMan = new Button();
            lblFormDesc = new Label();
            btnScanDemo = new Button();
            mnuMain.SuspendLayout();
            frmMessage.SuspendLayout();
            frmScanStatus.SuspendLayout();
            frmItemCodeScan.SuspendLayout();
            frmDataScanOrders.SuspendLayout();
            frmDataScanProgram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picShowBarCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PicBoxBarCode).BeginInit();
            SuspendLayout();
            // 
            // mnuMain
            // 
            mnuMain.BackColor = Color.FromArgb(190, 185, 205);
            mnuMain.Items.AddRange(new ToolStripItem[] {
            mnuExit,
            mnuManualWriteEan});
            mnuMain.Location = new Point(0, 0);
            mnuMain.Name = "mnuMain";
            mnuMain.Size = new Size(980, 24);
            mnuMain.TabIndex = 12;
            mnuMain.Text = "menuStrip";
            // 
            // mnuExit
            // 
            mnuExit.Image = Properties.Resources.contents;
            mnuExit.Name = "mnuExit";
            mnuExit.Size = new Size(78, 20);
            mnuExit.Text = "Zamknij";
            mnuExit.Click += new EventHandler(mnuExit_Click);
            // 
            // mnuManualWriteEan
            // 
            mnuManualWriteEan.Image = Properties.Resources.pencil_tool;
            mnuManualWriteEan.Name = "mnuManualWriteEan";
            mnuManualWriteEan.Size = new Size(262, 20);
            mnuManualWriteEan.Text = "Ręczne wpisanie kodu kreskowego zlecenia";
            mnuManualWriteEan.Click += new EventHandler(mnuManualWriteEan_Click);
            // 
            // timTimerScan
            // 
            timTimerScan.Interval = 1;
            timTimerScan.Tick += new EventHandler(timTimerScan_Tick);
            // 
            // timTimerMessage
            // 
            timTimerMessage.Interval = 1000;
            timTimerMessage.Tick += new EventHandler(timTimerMessage_Tick);
            // 
            // imgList
            // 
            imgList.ImageStream = (ImageListStreamer)resources.GetObject("imgList.ImageStream");
            imgList.TransparentColor = Color.Transparent;
            imgList.Images.SetKeyName(0, "Lathe01.ico");
            imgList.Images.SetKeyName(1, "LatheIn.ico");
            imgList.Images.SetKeyName(2, "LatheOut3.ico");
            imgList.Images.SetKeyName(3, "configure.ico");
            imgList.Images.SetKeyName(4, "tools.ico");
            // 
            // frmMessage
            // 
            frmMessage.Controls.Add(lblMessageDesc);
            frmMessage.Controls.Add(lblMessage);
            frmMessage.Location = new Point(10, 29);
            frmMessage.Margin = new Padding(1);
            frmMessage.Name = "frmMessage";
            frmMessage.Size = new Size(959, 36);
            frmMessage.TabIndex = 15;
            frmMessage.TabStop = false;
            // 
            // lblMessageDesc
            // 
            lblMessageDesc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblMessageDesc.Location = new Point(4, 10);
            lblMessageDesc.Name = "lblMessageDesc";
            lblMessageDesc.Size = new Size(112, 23);
            lblMessageDesc.TabIndex = 2;
            lblMessageDesc.Text = "Wiadomości::";
            // 
            // lblMessage
            // 
            lblMessage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblMessage.ForeColor = Color.Black;
            lblMessage.Location = new Point(112, 10);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(806, 21);
            lblMessage.TabIndex = 1;
            lblMessage.Text = "Message";
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(190, 185, 205);
            panel2.Location = new Point(9, 583);
            panel2.Name = "panel2";
            panel2.Size = new Size(249, 36);
            panel2.TabIndex = 42;
            // 
            // frmScanStatus
            // 
            frmScanStatus.Controls.Add(prgScanStatus);
            frmScanStatus.FlatStyle = FlatStyle.System;
            frmScanStatus.Location = new Point(317, 580);
            frmScanStatus.Margin = new Padding(1);
            frmScanStatus.Name = "frmScanStatus";
            frmScanStatus.Size = new Size(627, 39);
            frmScanStatus.TabIndex = 43;
            frmScanStatus.TabStop = false;
            // 
            // prgScanStatus
            // 
            prgScanStatus.Location = new Point(6, 11);
            prgScanStatus.Margin = new Padding(0);
            prgScanStatus.Name = "prgScanStatus";
            prgScanStatus.Size = new Size(614, 23);
            prgScanStatus.Style = ProgressBarStyle.Continuous;
            prgScanStatus.TabIndex = 0;
            // 
            // frmItemCodeScan
            // 
            frmItemCodeScan.Controls.Add(frmDataScanOrders);
            frmItemCodeScan.Controls.Add(frmDataScanProgram);
            frmItemCodeScan.Controls.Add(btnHideScan);
            frmItemCodeScan.Controls.Add(picShowBarCode);
            frmItemCodeScan.Controls.Add(lblBarCode);
            frmItemCodeScan.Controls.Add(label1);
            frmItemCodeScan.FlatStyle = FlatStyle.System;
            frmItemCodeScan.Location = new Point(17, 75);
            frmItemCodeScan.Name = "frmItemCodeScan";
            frmItemCodeScan.Size = new Size(950, 500);
            frmItemCodeScan.TabIndex = 44;
            frmItemCodeScan.TabStop = false;
            // 
            // frmDataScanOrders
            // 
            frmDataScanOrders.Controls.Add(lblItemNameDat);
            frmDataScanOrders.Controls.Add(lblItemName);
            frmDataScanOrders.Controls.Add(lblItemCodeDat);
            frmDataScanOrders.Controls.Add(lblItemCode);
            frmDataScanOrders.Controls.Add(lblCardNameDat);
            frmDataScanOrders.Controls.Add(lblCardName);
            frmDataScanOrders.Controls.Add(lblDocNumProdDat);
            frmDataScanOrders.Controls.Add(lblDocNumProd);
            frmDataScanOrders.FlatStyle = FlatStyle.System;
            frmDataScanOrders.Location = new Point(5, 52);
            frmDataScanOrders.Margin = new Padding(0);
            frmDataScanOrders.Name = "frmDataScanOrders";
            frmDataScanOrders.Size = new Size(939, 71);
            frmDataScanOrders.TabIndex = 56;
            frmDataScanOrders.TabStop = false;
            // 
            // lblItemNameDat
            // 
            lblItemNameDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblItemNameDat.Location = new Point(110, 50);
            lblItemNameDat.Name = "lblItemNameDat";
            lblItemNameDat.Size = new Size(796, 18);
            lblItemNameDat.TabIndex = 8;
            lblItemNameDat.Text = "ROLKA Øzew 140 Øwew 120 L 50   - regeneracja";
            // 
            // lblItemName
            // 
            lblItemName.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblItemName.Location = new Point(3, 50);
            lblItemName.Name = "lblItemName";
            lblItemName.Size = new Size(110, 18);
            lblItemName.TabIndex = 7;
            lblItemName.Text = "Nazwa wyrobu:";
            // 
            // lblItemCodeDat
            // 
            lblItemCodeDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblItemCodeDat.Location = new Point(110, 30);
            lblItemCodeDat.Name = "lblItemCodeDat";
            lblItemCodeDat.Size = new Size(234, 18);
            lblItemCodeDat.TabIndex = 6;
            lblItemCodeDat.Text = "WPR01014012000507604";
            // 
            // lblItemCode
            // 
            lblItemCode.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblItemCode.Location = new Point(3, 30);
            lblItemCode.Name = "lblItemCode";
            lblItemCode.Size = new Size(107, 18);
            lblItemCode.TabIndex = 5;
            lblItemCode.Text = "Indeks wyrobu:";
            // 
            // lblCardNameDat
            // 
            lblCardNameDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblCardNameDat.Location = new Point(302, 10);
            lblCardNameDat.Name = "lblCardNameDat";
            lblCardNameDat.Size = new Size(606, 18);
            lblCardNameDat.TabIndex = 4;
            lblCardNameDat.Text = "QJYjy";
            // 
            // lblCardName
            // 
            lblCardName.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblCardName.Location = new Point(200, 10);
            lblCardName.Name = "lblCardName";
            lblCardName.Size = new Size(105, 18);
            lblCardName.TabIndex = 3;
            lblCardName.Text = "Nazwa klienta:";
            // 
            // lblDocNumProdDat
            // 
            lblDocNumProdDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblDocNumProdDat.Location = new Point(110, 10);
            lblDocNumProdDat.Name = "lblDocNumProdDat";
            lblDocNumProdDat.Size = new Size(92, 18);
            lblDocNumProdDat.TabIndex = 2;
            lblDocNumProdDat.Text = "14010903";
            // 
            // lblDocNumProd
            // 
            lblDocNumProd.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblDocNumProd.Location = new Point(3, 10);
            lblDocNumProd.Name = "lblDocNumProd";
            lblDocNumProd.Size = new Size(101, 18);
            lblDocNumProd.TabIndex = 1;
            lblDocNumProd.Text = "Zlecenie nr:";
            // 
            // frmDataScanProgram
            // 
            frmDataScanProgram.Controls.Add(txtRet);
            frmDataScanProgram.Controls.Add(btnSendProg);
            frmDataScanProgram.Controls.Add(txtProgCnc);
            frmDataScanProgram.Controls.Add(dtcFont);
            frmDataScanProgram.Controls.Add(lblFont);
            frmDataScanProgram.Controls.Add(dtcProgExists);
            frmDataScanProgram.Controls.Add(lblProgNum);
            frmDataScanProgram.Controls.Add(lblProgExists);
            frmDataScanProgram.Controls.Add(lblProgNumDat);
            frmDataScanProgram.Controls.Add(lblProgDesc);
            frmDataScanProgram.Controls.Add(lblProgDescDat);
            frmDataScanProgram.Controls.Add(ProgNoteDat);
            frmDataScanProgram.Controls.Add(ProgNote);
            frmDataScanProgram.FlatStyle = FlatStyle.System;
            frmDataScanProgram.Location = new Point(5, 118);
            frmDataScanProgram.Name = "frmDataScanProgram";
            frmDataScanProgram.Size = new Size(937, 374);
            frmDataScanProgram.TabIndex = 70;
            frmDataScanProgram.TabStop = false;
            // 
            // txtRet
            // 
            txtRet.Enabled = false;
            txtRet.Location = new Point(585, 262);
            txtRet.MaxLength = 4000;
            txtRet.Multiline = true;
            txtRet.Name = "txtRet";
            txtRet.Size = new Size(346, 65);
            txtRet.TabIndex = 70;
            txtRet.TabStop = false;
            // 
            // btnSendProg
            // 
            btnSendProg.BackColor = Color.FromArgb(190, 185, 205);
            btnSendProg.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            btnSendProg.Image = Properties.Resources.LatheOut31;
            btnSendProg.ImageAlign = ContentAlignment.MiddleLeft;
            btnSendProg.Location = new Point(624, 332);
            btnSendProg.Name = "btnSendProg";
            btnSendProg.Size = new Size(282, 38);
            btnSendProg.TabIndex = 59;
            btnSendProg.TabStop = false;
            btnSendProg.Text = "Wyślij program do obrabiarki";
            btnSendProg.TextAlign = ContentAlignment.MiddleRight;
            btnSendProg.UseVisualStyleBackColor = false;
            btnSendProg.Click += new EventHandler(btnSendProg_Click);
            // 
            // btnAkceptAddProd
            // 
            btnAkceptAddProd = new Button();
            frmDataScanProgram.Controls.Add(btnAkceptAddProd);
            btnAkceptAddProd.BackColor = Color.FromArgb(190, 185, 205);
            btnAkceptAddProd.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            btnAkceptAddProd.Location = new Point(624, 218);
            btnAkceptAddProd.Name = "btnAkceptAddProd";
            btnAkceptAddProd.Size = new Size(282, 38);
            btnAkceptAddProd.TabStop = false;
            btnAkceptAddProd.Text = "Ilości z produkcji";
            btnAkceptAddProd.UseVisualStyleBackColor = false;
            btnAkceptAddProd.Click += new EventHandler(btnAkceptAddProd_Click);
            // 
            // txtProgCnc
            // 
            txtProgCnc.Location = new Point(6, 55);
            txtProgCnc.MaxLength = 4000;
            txtProgCnc.Multiline = true;
            txtProgCnc.Name = "txtProgCnc";
            txtProgCnc.ScrollBars = ScrollBars.Both;
            txtProgCnc.Size = new Size(570, 312);
            txtProgCnc.TabIndex = 58;
            txtProgCnc.TabStop = false;
            // 
            // dtcFont
            // 
            dtcFont.DropDownStyle = ComboBoxStyle.DropDownList;
            dtcFont.FormattingEnabled = true;
            dtcFont.Location = new Point(882, 9);
            dtcFont.Name = "dtcFont";
            dtcFont.Size = new Size(50, 21);
            dtcFont.TabIndex = 66;
            dtcFont.SelectedValueChanged += new EventHandler(dtcFont_SelectedValueChanged);
            // 
            // lblFont
            // 
            lblFont.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblFont.Location = new Point(843, 11);
            lblFont.Name = "lblFont";
            lblFont.Size = new Size(37, 15);
            lblFont.TabIndex = 67;
            lblFont.Text = "Font:";
            // 
            // dtcProgExists
            // 
            dtcProgExists.DropDownStyle = ComboBoxStyle.DropDownList;
            dtcProgExists.FormattingEnabled = true;
            dtcProgExists.Location = new Point(724, 53);
            dtcProgExists.Name = "dtcProgExists";
            dtcProgExists.Size = new Size(136, 21);
            dtcProgExists.TabIndex = 69;
            dtcProgExists.SelectedIndexChanged += new EventHandler(dtcProgExists_SelectedIndexChanged);
            // 
            // lblProgNum
            // 
            lblProgNum.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblProgNum.Location = new Point(3, 10);
            lblProgNum.Name = "lblProgNum";
            lblProgNum.Size = new Size(87, 18);
            lblProgNum.TabIndex = 60;
            lblProgNum.Text = "Program nr:";
            // 
            // lblProgExists
            // 
            lblProgExists.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblProgExists.Location = new Point(582, 56);
            lblProgExists.Name = "lblProgExists";
            lblProgExists.Size = new Size(142, 17);
            lblProgExists.TabIndex = 68;
            lblProgExists.Text = "Programy dla indeksu:";
            // 
            // lblProgNumDat
            // 
            lblProgNumDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblProgNumDat.Location = new Point(89, 10);
            lblProgNumDat.Name = "lblProgNumDat";
            lblProgNumDat.Size = new Size(42, 18);
            lblProgNumDat.TabIndex = 61;
            lblProgNumDat.Text = "999";
            // 
            // lblProgDesc
            // 
            lblProgDesc.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lblProgDesc.Location = new Point(156, 10);
            lblProgDesc.Name = "lblProgDesc";
            lblProgDesc.Size = new Size(43, 20);
            lblProgDesc.TabIndex = 62;
            lblProgDesc.Text = "Opis:";
            // 
            // lblProgDescDat
            // 
            lblProgDescDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblProgDescDat.Location = new Point(200, 10);
            lblProgDescDat.Name = "lblProgDescDat";
            lblProgDescDat.Size = new Size(466, 18);
            lblProgDescDat.TabIndex = 63;
            lblProgDescDat.Text = "ProgDesc";
            // 
            // ProgNoteDat
            // 
            ProgNoteDat.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            ProgNoteDat.Location = new Point(87, 32);
            ProgNoteDat.Name = "ProgNoteDat";
            ProgNoteDat.Size = new Size(842, 18);
            ProgNoteDat.TabIndex = 65;
            ProgNoteDat.Text = "ProgNote";
            // 
            // ProgNote
            // 
            ProgNote.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            ProgNote.Location = new Point(3, 32);
            ProgNote.Name = "ProgNote";
            ProgNote.Size = new Size(64, 18);
            ProgNote.TabIndex = 64;
            ProgNote.Text = "Uwagi:";
            // 
            // btnHideScan
            // 
            btnHideScan.BackColor = Color.FromArgb(190, 185, 205);
            btnHideScan.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            btnHideScan.Image = Properties.Resources.Koszpusty13;
            btnHideScan.Location = new Point(892, 11);
            btnHideScan.Name = "btnHideScan";
            btnHideScan.Size = new Size(42, 38);
            btnHideScan.TabIndex = 57;
            btnHideScan.TabStop = false;
            btnHideScan.Text = "  ";
            btnHideScan.UseVisualStyleBackColor = false;
            btnHideScan.Click += new EventHandler(btnHideScan_Click);
            // 
            // picShowBarCode
            // 
            picShowBarCode.BackColor = Color.White;
            picShowBarCode.Location = new Point(199, 9);
            picShowBarCode.Name = "picShowBarCode";
            picShowBarCode.Size = new Size(120, 40);
            picShowBarCode.TabIndex = 16;
            picShowBarCode.TabStop = false;
            // 
            // lblBarCode
            // 
            lblBarCode.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblBarCode.ForeColor = Color.Purple;
            lblBarCode.Location = new Point(80, 10);
            lblBarCode.Name = "lblBarCode";
            lblBarCode.Size = new Size(117, 19);
            lblBarCode.TabIndex = 1;
            lblBarCode.Text = "141401090300";
            // 
            // label1
            // 
            label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            label1.Location = new Point(5, 10);
            label1.Name = "label1";
            label1.Size = new Size(82, 18);
            label1.TabIndex = 0;
            label1.Text = "Kod Ean:";
            // 
            // txtScanBarCodeMan
            // 
            txtScanBarCodeMan.BackColor = Color.FromArgb(255, 255, 128);
            txtScanBarCodeMan.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            txtScanBarCodeMan.Location = new Point(351, 0);
            txtScanBarCodeMan.MaxLength = 12;
            txtScanBarCodeMan.Name = "txtScanBarCodeMan";
            txtScanBarCodeMan.Size = new Size(125, 24);
            txtScanBarCodeMan.TabIndex = 47;
            txtScanBarCodeMan.TabStop = false;
            txtScanBarCodeMan.Text = "141401090300";
            txtScanBarCodeMan.KeyDown += new KeyEventHandler(txtScanBarCodeMan_KeyDown);
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(190, 185, 205);
            panel1.Location = new Point(12, 69);
            panel1.Name = "panel1";
            panel1.Size = new Size(961, 510);
            panel1.TabIndex = 45;
            // 
            // PicBoxBarCode
            // 
            PicBoxBarCode.Enabled = true;
            PicBoxBarCode.Location = new Point(264, 586);
            PicBoxBarCode.Name = "PicBoxBarCode";
            PicBoxBarCode.OcxState = (AxHost.State)resources.GetObject("PicBoxBarCode.OcxState");
            PicBoxBarCode.Size = new Size(45, 32);
            PicBoxBarCode.TabIndex = 46;
            // 
            // txtScanBarCode
            // 
            txtScanBarCode.Location = new Point(948, 591);
            txtScanBarCode.Name = "txtScanBarCode";
            txtScanBarCode.Size = new Size(25, 20);
            txtScanBarCode.TabIndex = 51;
            txtScanBarCode.KeyDown += new KeyEventHandler(txtScanBarCode_KeyDown);
            // 
            // btnScanBarCodeMan
            // 
            btnScanBarCodeMan.BackColor = Color.FromArgb(190, 185, 205);
            btnScanBarCodeMan.Font = new Font("Tahoma", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            btnScanBarCodeMan.Image = Properties.Resources.ok2;
            btnScanBarCodeMan.Location = new Point(482, -1);
            btnScanBarCodeMan.Name = "btnScanBarCodeMan";
            btnScanBarCodeMan.Size = new Size(50, 27);
            btnScanBarCodeMan.TabIndex = 50;
            btnScanBarCodeMan.TabStop = false;
            btnScanBarCodeMan.UseVisualStyleBackColor = false;
            btnScanBarCodeMan.Click += new EventHandler(btnScanBarCodeMan_Click);
            // 
            // lblFormDesc
            // 
            lblFormDesc.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblFormDesc.ForeColor = Color.Purple;
            lblFormDesc.Image = Properties.Resources.LatheOut31;
            lblFormDesc.ImageAlign = ContentAlignment.MiddleLeft;
            lblFormDesc.Location = new Point(13, 586);
            lblFormDesc.Margin = new Padding(1);
            lblFormDesc.Name = "lblFormDesc";
            lblFormDesc.Size = new Size(241, 30);
            lblFormDesc.TabIndex = 41;
            lblFormDesc.Text = "Program - wysyłka";
            lblFormDesc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnScanDemo
            // 
            btnScanDemo.BackColor = Color.FromArgb(190, 185, 205);
            btnScanDemo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            btnScanDemo.Image = Properties.Resources.ok2;
            btnScanDemo.ImageAlign = ContentAlignment.MiddleLeft;
            btnScanDemo.Location = new Point(796, -1);
            btnScanDemo.Name = "btnScanDemo";
            btnScanDemo.Size = new Size(178, 27);
            btnScanDemo.TabIndex = 52;
            btnScanDemo.TabStop = false;
            btnScanDemo.Text = "Skan Demo Zlecenia: 14011467";
            btnScanDemo.TextAlign = ContentAlignment.MiddleRight;
            btnScanDemo.UseVisualStyleBackColor = false;
            btnScanDemo.Click += new EventHandler(btnScanDemo_Click);
            // 
            // frmProgCncWrite
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(255, 226, 255);
            ClientSize = new Size(980, 625);
            ControlBox = false;
            Controls.Add(btnScanDemo);
            Controls.Add(txtScanBarCode);
            Controls.Add(PicBoxBarCode);
            Controls.Add(frmItemCodeScan);
            Controls.Add(frmScanStatus);
            Controls.Add(btnScanBarCodeMan);
            Controls.Add(lblFormDesc);
            Controls.Add(txtScanBarCodeMan);
            Controls.Add(panel2);
            Controls.Add(frmMessage);
            Controls.Add(mnuMain);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = FORM_NAME;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = FORM_NAME;
            FormClosed += new FormClosedEventHandler(frmProgCncWrite_FormClosed);
            Load += new EventHandler(frmProgCncWrite_Load);
            KeyDown += new KeyEventHandler(frmProgCncWrite_KeyDown);
            mnuMain.ResumeLayout(false);
            mnuMain.PerformLayout();
            frmMessage.ResumeLayout(false);
            frmScanStatus.ResumeLayout(false);
            frmItemCodeScan.ResumeLayout(false);
            frmDataScanOrders.ResumeLayout(false);
            frmDataScanProgram.ResumeLayout(false);
            frmDataScanProgram.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picShowBarCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)PicBoxBarCode).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #region"Controls"

        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuExit;
        private Timer timTimerScan;
        private Timer timTimerMessage;
        private ImageList imgList;
        private GroupBox frmMessage;
        private Label lblMessageDesc;
        private Label lblMessage;
        private Label lblFormDesc;
        private Panel panel2;
        private GroupBox frmScanStatus;
        private ProgressBar prgScanStatus;
        private GroupBox frmItemCodeScan;
        private Panel panel1;
        private Label lblBarCode;
        private Label label1;
        private PictureBox picShowBarCode;
        private ToolStripMenuItem mnuManualWriteEan;
        private TextBox txtScanBarCodeMan;
        private Button btnScanBarCodeMan;
        private GroupBox frmDataScanOrders;
        private Label lblItemNameDat;
        private Label lblItemName;
        private Label lblItemCodeDat;
        private Label lblItemCode;
        private Label lblCardNameDat;
        private Label lblCardName;
        private Label lblDocNumProdDat;
        private Label lblDocNumProd;
        private AxBarCodeEan128C.AxPicBox PicBoxBarCode;
        private TextBox txtProgCnc;
        private Label ProgNoteDat;
        private Label ProgNote;
        private Label lblProgDescDat;
        private Label lblProgDesc;
        private Label lblProgNumDat;
        private Label lblProgNum;
        private Button btnSendProg;
        private ComboBox dtcProgExists;
        private Label lblProgExists;
        private Label lblFont;
        private ComboBox dtcFont;
        private GroupBox frmDataScanProgram;
        private TextBox txtRet;
        private TextBox txtScanBarCode;
        private Button btnHideScan;
        private Button btnScanDemo;
        private Button btnAkceptAddProd;
        #endregion
        #region"mew variable"
        private clsPublicSQL cSQL;
        private clsFormObjectFillFunction cFormFunc;
        private clsError cErr;
        /// <summary>
        /// Static, so every instance of this form shares one main form and one menu strip. Both
        /// stay null until SetObjectMainForm is called.
        /// </summary>
        private static frmMain ofrmMain;
        private static MenuStrip oMenuStrip;
        private clsProgCncWrite cProgCncWrite;
        private clsPalyWave cPlayWave;
        private clsAllFormUseDB cAllFormUseDB;
        private clsSerialPort mSerialPort;
        private clsAppIni cAppIni;
        /// <summary>
        /// Holds the digits typed or scanned since the last accepted Enter. ScanChar appends to it
        /// and clears it once the code has been processed.
        /// </summary>
        private string mstrBarCode = "";
        private int mintProgressScan = 0;
        /// <summary>
        /// With a maximum of 12 and a step of 4, the progress bar shows 4, 8 and 12 on successive
        /// ticks. The next tick reaches 16, which exceeds the maximum, so the bar resets.
        /// </summary>
        private int mintProgressScanMax = 12;
        private int mintAddValueProgress = 4;
        /// <summary>
        /// Set once at least one digit has arrived. Enter is acted on only while this is true, so a
        /// lone Enter does nothing.
        /// </summary>
        private bool mblnStartScan = false;
        /// <summary>
        /// Passed to GetDocEntryFromDocNum as the document type when an order number is turned into
        /// its entry key.
        /// </summary>
        private int mintProductionOrdersType = 202;
        /// <summary>
        /// Kept true for the whole of Load, so the combo handlers skip their work while the combos
        /// are being filled and preset.
        /// </summary>
        private bool mblnLoadForm = false;
        /// <summary>
        /// Kept true while the program combo is refilled, so selecting the current program does not
        /// trigger a second load of the same program.
        /// </summary>
        private bool mblnLoadProg = false;
        /// <summary>
        /// Item code of the last order that loaded successfully. Later program lookups from the
        /// program combo use it.
        /// </summary>
        private string mstrItemCode = "";
        //from form message
        public static string mstrItemCodeSerch = "";
        /// <summary>
        /// Read after a question dialog closes; SetProgToLathe sends only when it equals "ENTER".
        /// Because the field is static, it holds whatever value was last stored in it.
        /// </summary>
        public static string mstrStatusFromFormMessage = "";
        public static double mdblQuantityTrue = 0;
        public static double mdblQuantityFalse = 0;
        public static string mstrOperation = "+";
        public static string mstrMenuName;
        /// <summary>
        /// Seconds the current message stays on screen, and seconds counted so far.
        /// timTimerMessage_Tick compares the two.
        /// </summary>
        int mintTimerMessageTimeShow = 0;
        int mintTimerMessageTime = 0;
        /// <summary>
        /// Entry key of the order on screen. The value -1 means no order is shown, as
        /// btnHideScan_Click resets it.
        /// </summary>
        int mintDocEntryProd = -1;
        #endregion
        #region"Properties"
        /// <summary>
        /// This property and the ones below wrap static fields, so every instance and any dialog
        /// handed this form through SetParamFatherForm read and write the same values.
        /// </summary>
        public string ItemCodeSerch
        {
            get
            {
                return mstrItemCodeSerch;
            }
            set
            {
                mstrItemCodeSerch = value;
            }
        }

        public string StatusFromFormMessage
        {
            get
            {
                return mstrStatusFromFormMessage;
            }
            set
            {
                mstrStatusFromFormMessage = value;
            }
        }

        public double QuantityTrue
        {
            get
            {
                return mdblQuantityTrue;
            }
            set
            {
                mdblQuantityTrue = value;
            }
        }

        public double QuantityFalse
        {
            get
            {
                return mdblQuantityFalse;
            }
            set
            {
                mdblQuantityFalse = value;
            }
        }

        public string Operation
        {
            get
            {
                return mstrOperation;
            }
            set
            {
                mstrOperation = value;
            }
        }
        /// <summary>
        /// Must run before the form loads. Load adds a menu entry to oMenuStrip, and may call
        /// ofrmMain.ShowMessage when the RS-232 link is down.
        /// </summary>
        public void SetObjectMainForm(frmMain oForm, MenuStrip oMenuStripForm)
        {
            ofrmMain = oForm;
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
        #endregion

        /// <summary>
        /// Creates the helper objects, registers a "window" menu entry that brings this form to the
        /// front, and hides the manual-entry controls and the data panels. It then fills the font
        /// combo, applies the saved font size, and disables sending when there is no RS-232
        /// connection. Focus ends on the hidden scan box.
        /// </summary>
        private void frmProgCncWrite_Load(object sender, EventArgs e)
        {
            cErr = new clsError();
            cSQL = new clsPublicSQL();
            cProgCncWrite = new clsProgCncWrite(this);
            cFormFunc = new clsFormObjectFillFunction();
            cPlayWave = new clsPalyWave();
            cAllFormUseDB = new clsAllFormUseDB();
            cAppIni = new clsAppIni();
            mSerialPort = new clsSerialPort();

            btnScanDemo.Visible = false;
            if (clsPublicVariables.gblnDemoVersion)
            {
                btnScanDemo.Visible = true;
            }

            Visible = false;
            mblnLoadForm = true;
            MenuName = "Program-wysyłka";
            clsFormParam oFormParam = new clsFormParam();
            // Adds a sub-item with image index 1 of imgList under "mnuMainWindow". FormClosed
            // removes the same item by its name "mnuMainWin_SendProgCnc".
            ToolStripMenuItem ItemSub = oFormParam.AddDropDownItemsMenu(oMenuStrip, "mnuMainWindow", MenuName, "mnuMainWin_SendProgCnc", imgList, 1);
            ItemSub.Click += mnuMenuItemSub_Click;

            PicBoxBarCode.Visible = false;
            picShowBarCode.Visible = false;
            // The box stays visible but is moved off the drawn area, so it can hold focus and
            // receive scanner keystrokes without being seen.
            txtScanBarCode.Left = -100;

            txtScanBarCodeMan.Visible = false;
            btnScanBarCodeMan.Visible = false;
            ShowMessage("Wysyłka programu do Obrabiarki cnc", false, 3);

            prgScanStatus.Minimum = 0;
            prgScanStatus.Maximum = mintProgressScanMax;

            btnHideScan.Visible = false;
            ClearDataOnForm();
            ClearDataOnFormScan();

            frmDataScanOrders.Visible = false;
            frmDataScanProgram.Visible = false;

            FillComboBox();
            // A stored size that is not numeric falls back to 10. The combo is set to that value,
            // and the text box font is changed to it.
            string strValue = cAppIni.GetRejestrValue("ProgCNCFontSize");
            if (!cSQL.IsNumeric(strValue))
            {
                strValue = "10";
            }
            dtcFont.SelectedValue = strValue;
            txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, Convert.ToInt32(strValue));

            // The send button is disabled for the life of the form. The flag is read only here, so
            // a link that comes up later does not enable it.
            if (!clsPublicVariables.gblnCoonnectRs232)
            {
                btnSendProg.Enabled = false;
                ofrmMain.ShowMessage("Brak połączenia z portem szeregowym - Brak możliwości wysyłki programu", true, 3);
            }
            txtScanBarCode.Select();
            // From here on, choosing a font in the combo applies it and saves it.
            mblnLoadForm = false;
        }
        private void mnuMenuItemSub_Click(object sender, EventArgs e)
        {
            BringToFront();
        }
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void ClearDataOnForm()
        {
            lblBarCode.Text = "";
            picShowBarCode.Visible = false;
        }
        private void ClearDataOnFormScan()
        {
            lblDocNumProdDat.Text = "";
            lblCardNameDat.Text = "";
            lblItemCodeDat.Text = "";
            lblItemNameDat.Text = "";

            lblProgNumDat.Text = "";
            lblProgDescDat.Text = "";
            ProgNoteDat.Text = "";
            txtProgCnc.Text = "";
        }
        private void FillComboBox()
        {
            string strCmd = "exec zenvitix_cnc_cmb "
               + cSQL.TString(FORM_NAME) + ","
               + cSQL.TString("dtcFont");

            cFormFunc.FillCombBoxFromSQL(dtcFont, strCmd, -1);

        }
        /// <summary>
        /// Lists the stored programs for the item in dtcProgExists and selects the one numbered
        /// intProgNum.
        /// </summary>
        private void FillComboBoxItemProg(string strItemCode, int intProgNum)
        {
            string strCmd = "exec zenvitix_cnc_cmb_item_program "
               + cSQL.TString(FORM_NAME) + ","
               + cSQL.TString(strItemCode);

            // FillCombBoxFromSQL takes an index, so the program is chosen by its number here.
            cFormFunc.FillCombBoxFromSQL(dtcProgExists, strCmd, -1);
            // Setting SelectedValue can raise SelectedIndexChanged. SetDataScanOrdersProd sets
            // mblnLoadProg around this call, so the handler ignores it.
            dtcProgExists.SelectedValue = intProgNum;

        }
        /// <summary>
        /// Removes this form from the open-form register and removes its "window" menu entry,
        /// undoing what Load added.
        /// </summary>
        private void frmProgCncWrite_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsFormParam oFormParam = new clsFormParam();
            oFormParam.RemoveMcolObjectForm(Name);
            oFormParam.ClearMenuDropDownItem(oMenuStrip, "mnuMainWindow", "mnuMainWin_SendProgCnc");
        }
        private void frmProgCncWrite_KeyDown(object sender, KeyEventArgs e)
        {
            ScanChar(e.KeyValue.ToString());
        }
        private void txtScanBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            ScanChar(e.KeyValue.ToString());
        }

        private void txtScanBarCodeMan_KeyDown(object sender, KeyEventArgs e)
        {
            ScanChar(e.KeyValue.ToString());
        }
      
        /// <summary>
        /// Receives key codes as decimal strings. Codes 48 to 57 are turned into the characters '0'
        /// to '9' and appended to mstrBarCode; for example, KeyValue 53 adds "5". Other keys,
        /// including numeric-keypad codes from 96 to 105, are ignored. Enter (13) submits the
        /// collected code if any digit was collected.
        /// </summary>
        private void ScanChar(string strKeyCode)
        {
            string strChar;
            strChar = "";

            if (strKeyCode != "13")
            {
                if (cSQL.IsNumeric(strKeyCode))
                {
                    // Each accepted digit also starts the progress timer, so the bar shows that a
                    // scan is under way.
                    if (Convert.ToInt32(strKeyCode) >= 48 && Convert.ToInt32(strKeyCode) <= 57)
                    {
                        mblnStartScan = true;
                        timTimerScan.Enabled = true;
                        strChar = Convert.ToString((char)Convert.ToInt32(strKeyCode));
                        mstrBarCode += strChar;
                    }
                }

            }

            // After processing, every piece of scan state is reset: the buffer, the hidden box,
            // the flag, the timer and the progress bar. The manual-entry box is closed if open,
            // and focus returns to the hidden box so the next scan is caught.
            if (strKeyCode == "13" && mblnStartScan)
            {
                ScanBarCode(mstrBarCode);
                mstrBarCode = "";
                txtScanBarCode.Text = "";
                mblnStartScan = false;
                timTimerScan.Enabled = false;
                prgScanStatus.Value = 0;
                mintProgressScan = 0;
                if (txtScanBarCodeMan.Visible)
                {
                    txtScanBarCodeMan.Text = "";
                    txtScanBarCodeMan.Visible = false;
                    btnScanBarCodeMan.Visible = false;
                }
                txtScanBarCode.Select();
            }

        }
        /// <summary>
        /// Advances the bar by mintAddValueProgress on each tick. Once the counter passes the
        /// maximum, the timer stops and the bar returns to 0. Value is assigned only while the
        /// counter is within the bar's Maximum.
        /// </summary>
        private void timTimerScan_Tick(object sender, EventArgs e)
        {
            mintProgressScan += mintAddValueProgress;
            if (mintProgressScan <= mintProgressScanMax)
            {
                prgScanStatus.Value = mintProgressScan;
            }
            if (mintProgressScan > mintProgressScanMax)
            {
                timTimerScan.Enabled = false;
                mintProgressScan = 0;
                prgScanStatus.Value = 0;
            }
        }
        /// <summary>
        /// Shows strMsg in purple for errors and in dark blue otherwise, then restarts the
        /// one-second countdown. An intTimeShow of 3 clears the line on the third tick, about three
        /// seconds later; 0 or less clears it on the first tick.
        /// </summary>
        public void ShowMessage(string strMsg, bool blnErr, int intTimeShow)
        {
            if (blnErr)
            {
                lblMessage.Text = strMsg;
                lblMessage.ForeColor = Color.Purple;
                mintTimerMessageTimeShow = intTimeShow;
            }
            else
            {
                lblMessage.Text = strMsg;
                lblMessage.ForeColor = Color.DarkBlue;
                mintTimerMessageTimeShow = intTimeShow;
            }
            mintTimerMessageTime = 0;
            timTimerMessage.Enabled = true;
        }
        /// <summary>
        /// Checks the configured service codes first. If one matches, the code is handled as a
        /// login or service code and nothing else happens. Otherwise a code at least
        /// gintMinLenghtBarCode long is drawn and looked up as an order, and a shorter code
        /// produces a warning message and sound.
        /// </summary>
        private void ScanBarCode(string strBarCode)
        {
            string strMessageScan = "";
            string strTypeBarCode = "";
            string strFormMessage = "";
            bool blnScanService = false;
            if (ScanBarCodeService(strBarCode, ref strMessageScan, ref strTypeBarCode, ref strFormMessage))
            {
                switch (strTypeBarCode)
                {
                    case "Login":
                        {
                            ShowMessage("Zeskanowano kod pracownika: " + strMessageScan, false, 2);
                            if (strFormMessage == "clsLogUser")
                            {
                                if (clsPublicVariables.gintUserSign > 0)
                                {
                                    // A login code scanned while a user is signed in opens the
                                    // login form in its "LOGOUT" mode.
                                    ofrmMain.FormLogUserOpen("LOGOUT");
                                }
                            }
                            break;
                        }
                    case "Service":
                        {
                            // One service code is handled without showing its message.
                            if (strBarCode != "1020200012")
                            {
                                ShowMessage(strMessageScan, false, 3);
                            }

                            break;
                        }
                    default:
                        {
                            ShowMessage(strMessageScan, false, 2);
                            break;
                        }
                }
                blnScanService = true;
            }
            if (!blnScanService)
            {
                if (strBarCode.Length >= clsPublicVariables.gintMinLenghtBarCode)
                {
                    // ShowDataBarCodeScan returns true on every path, so the clear button appears
                    // after any code that reaches this point, whether or not an order was found.
                    ShowBarCodeScan(strBarCode);
                    if(ShowDataBarCodeScan(strBarCode))
                    {
                        btnHideScan.Visible = true;                        
                    }
                }
                else
                {
                    ShowMessage("Zeskanowano kod obcy", true, 2);
                    cPlayWave.SoundWarning();
                }
            }
        }
        /// <summary>
        /// Writes the code into the label and, for a numeric code of sufficient length, sizes the
        /// picture box to the code length and renders the bar code into it through GenerateBarCode.
        /// </summary>
        private void ShowBarCodeScan(string strBarCode)
        {
            //show barcode
            string strFilePatchSave = "";
            lblBarCode.Text = strBarCode;
            picShowBarCode.Image = null;
            picShowBarCode.SizeMode = PictureBoxSizeMode.Normal;

            if (strBarCode.Length >= clsPublicVariables.gintMinLenghtBarCode)
            {
                strFilePatchSave = clsPublicVariables.gstrAppPatchFileLocal + @"\BarCodeGen";
                if (cSQL.IsNumeric(strBarCode))
                {
                    picShowBarCode.Visible = true;
                    // Widths by length: 8 or 9 digits give (length + 2) * 10, i.e. 100 or 110.
                    // Twelve digits give 120, 13 give 130, and 6 give 90. Any other length gives
                    // (length + 1) * 10, e.g. 10 digits give 110.
                    switch (strBarCode.Length)
                    {

                        case 8:
                            {
                                picShowBarCode.Width = (strBarCode.Length + 2) * 10;
                                break;
                            }
                        case 12:
                            {
                                picShowBarCode.Width = strBarCode.Length * 10;
                                break;
                            }
                        case 13:
                            {
                                picShowBarCode.Width = 130;
                                break;
                            }
                        case 6:
                            {
                                picShowBarCode.Width = (strBarCode.Length + 3) * 10;
                                break;
                            }
                        case 9:
                            {
                                picShowBarCode.Width = (strBarCode.Length + 2) * 10;
                                break;
                            }
                        default:
                            {
                                picShowBarCode.Width = (strBarCode.Length + 1) * 10;
                                break;
                            }

                    }

                    picShowBarCode.Height = 40;

                    GenerateBarCode(strBarCode, strFilePatchSave, true, false, 
                        true, false, false, false, picShowBarCode, null);
                }
            }
        }
        /// <summary>
        /// Renders the code as a horizontal bitmap with the PicBoxBarCode ActiveX control, saves it
        /// under strFilePatchSave, and loads it into oPicShowBarCodeHor when blbShowHor is set. The
        /// only caller keeps the file, because blnDeleteBitmapHor is false. Any exception is logged
        /// and the scan buffer is cleared.
        /// </summary>
        private void GenerateBarCode(string strBarCode, string strFilePatchSave,
             bool blbShowHor, bool blbShowWer, bool blnDescOnBarCode, 
             bool blnFontBoold, bool blnDeleteBitmapHor, bool blnDeleteBitmapWer,
             PictureBox oPicShowBarCodeHor, PictureBox oPicShowBarCodeWer)
        {
            try
            {
                clsFile oClsFile = new clsFile();

                PicBoxBarCode.Left = 10;
                PicBoxBarCode.Top = 100;

                double dblWspSizeHeight = 32;
                int intWspSizeWidth = 17;
                double dblHeight = 20;
                int intBarCodeLineWidth = 1;
                short intFontSize = 6;

                PicBoxBarCode.Height = 125;
                PicBoxBarCode.Width = 75;
                // Set the picbox height.
                PicBoxBarCode.PicBoxHeight(3815);
                // Set the picbox width.
                PicBoxBarCode.PicBoxWidth(3775);
                // Set the Picbox to auto.
                PicBoxBarCode.PicBoxAutoRedraw(true);
                // Set the scale mode..
                PicBoxBarCode.PicBoxScaleMode(3);
                // Visable on the window.
                PicBoxBarCode.PicBoxHorizontalVisable(true);
                PicBoxBarCode.PicBoxVerticalVisable(true);
                PicBoxBarCode.PicBoxBackColor(0xffffff);

                string strFileForDelete = "";

                bool blnOrntHorizontal = false;
                string strUniqueFileName;
                object oPicBamp;

                // Builds a time stamp of two-digit parts. Right("0" + value, 2) pads single digits
                // and keeps the last two digits of longer ones, so month 3 gives "03" and
                // millisecond 457 gives "57".
                strUniqueFileName = cSQL.Right(Convert.ToString(System.DateTime.Now.Year), 2) +
                   cSQL.Right("0" + System.DateTime.Now.Month, 2) +
                   cSQL.Right("0" + System.DateTime.Now.Day, 2) +
                   cSQL.Right("0" + System.DateTime.Now.Hour, 2) +
                   cSQL.Right("0" + System.DateTime.Now.Minute, 2) +
                   cSQL.Right("0" + System.DateTime.Now.Second, 2) +
                   cSQL.Right("0" + System.DateTime.Now.Millisecond, 2);
                blnOrntHorizontal = true;

                if(PicBoxBarCode.PicBoxMakeBarCodeEan128CWertical(PicBoxBarCode, strBarCode,
                    10, 5, dblHeight, intBarCodeLineWidth, intFontSize, ref blnFontBoold, dblWspSizeHeight, intWspSizeWidth,
                    blnOrntHorizontal, blnDescOnBarCode))
                {
                    // The file name joins the time stamp, the code and an "H" suffix. If the
                    // control does not render the code, the name stays empty and the file check
                    // below finds nothing to load.
                    strFileForDelete = strFilePatchSave + @"\" + strUniqueFileName + "_" + strBarCode + "H.bmp";

                    oPicBamp = PicBoxBarCode;
                    if (PicBoxBarCode.PicBoxSaveBitmapHorizontal(
                        ref oPicBamp, 
                        strFileForDelete))
                    {
                        if (blnDeleteBitmapHor)
                        {
                            PicBoxBarCode.PicBoxDeleteBitmap(strFileForDelete);
                        }
                    }
                }

                 if (blbShowHor)
                 {
                     if (oClsFile.FileExistWithPatch(strFileForDelete))
                     {
                         // Backslashes are replaced with the platform separator before loading.
                         // The full path is kept in Tag so other code can find the bitmap file.
                         oPicShowBarCodeHor.Load(strFileForDelete.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                         oPicShowBarCodeHor.Tag = strFileForDelete;
                     }
                    
                 }
            }
            catch (Exception ex)
            {
                // The error is logged with this method's name. The scan buffer is also cleared so
                // a half-read code is not reused.
                cErr.SaveErrLog(ex.Message + ":GenerateBarCode:frmProgCncWrite");
                mstrBarCode = "";
            }

        }
        /// <summary>
        /// Runs once a second while a message is shown. It counts seconds until
        /// mintTimerMessageTimeShow is reached, then blanks the message line and stops itself.
        /// </summary>
        private void timTimerMessage_Tick(object sender, EventArgs e)
        {
            mintTimerMessageTime += 1;
            if (mintTimerMessageTime >= mintTimerMessageTimeShow)
            {
                lblMessage.Text = "";
                timTimerMessage.Enabled = false;
                mintTimerMessageTime = 0;
            }

        }
        /// <summary>
        /// Compares the value that cSQL.GetBarCodeRate extracts from the scanned code with column 0
        /// of each row in glstServiceBarCode. On a match, column 1 becomes the message and column 2
        /// becomes the type. Returns whether any row matched; the outputs keep their incoming
        /// values when none did.
        /// </summary>
        private bool ScanBarCodeService(string strBarCode, ref string strMessageShow, ref string strTypeBarCode, ref string strFormShow)
        {
            bool blnScanService = false;
            string strCodeService;
            for (int i = 0; i < clsPublicVariables.glstServiceBarCode.Count; i++)
            {
                strCodeService = clsPublicVariables.glstServiceBarCode[i][0];
                if (cSQL.GetBarCodeRate(strBarCode, 3, -1) == strCodeService)
                {
                    blnScanService = true;
                    strMessageShow = clsPublicVariables.glstServiceBarCode[i][1];
                    strTypeBarCode = clsPublicVariables.glstServiceBarCode[i][2];
                    // A "Service" match stops the search at once, and strFormShow is set only for
                    // the two codes listed. Any other match lets the loop continue, so a later
                    // matching row overwrites the message and the type.
                    if (strTypeBarCode == "Service")
                    {
                        switch (strCodeService)
                        {
                            case "20100012":
                            case "20200012":
                                {
                                    strFormShow = "frmProdOrder";
                                    break;
                                }
                        }
                        break;
                    }
                    if (strTypeBarCode == "Login")
                    {
                        strFormShow = "clsLogUser";
                    }
                }
            }
            return blnScanService;
        }
        /// <summary>
        /// Toggles the manual-entry box and its button. Both open and close clear the box, and
        /// focus moves to the box being used. Digits typed here still reach mstrBarCode through the
        /// box's KeyDown and ScanChar, not through its Text.
        /// </summary>
        private void mnuManualWriteEan_Click(object sender, EventArgs e)
        {
            if (!txtScanBarCodeMan.Visible)
            {
                txtScanBarCodeMan.Text = "";
                txtScanBarCodeMan.Visible = true;
                btnScanBarCodeMan.Visible = true;
                txtScanBarCodeMan.Select();
            }
            else
            {
                txtScanBarCodeMan.Text = "";
                txtScanBarCodeMan.Visible = false;
                btnScanBarCodeMan.Visible = false;
                txtScanBarCode.Select();
            }

        }
        /// <summary>
        /// Acts like pressing Enter. It does nothing unless at least one digit has been typed since
        /// the last submit.
        /// </summary>
        private void btnScanBarCodeMan_Click(object sender, EventArgs e)
        {
            ScanChar("13");
        }
        /// <summary>
        /// Accepts codes of 12 or 8 digits. A 12-digit code has its order number taken by
        /// cSQL.GetBarCodeRate(strBarCode, 3, 8); an 8-digit code is the order number itself. The
        /// number is confirmed for the signed-in user, turned into the order's entry key, and the
        /// order and its program are then loaded.
        /// </summary>
        private bool ShowDataBarCodeScan(string strBarCode)
        {
            bool blnRes = true;
            int intDocNumProd = -1;
            int intDocEntryProd = -1;
            string strNrZlecenia = "";
            string strNrKontraktu = "";
            string strNrIndeksu = "";
            string strErrDesc = "";
            if (strBarCode.Length == 12 || strBarCode.Length == 8)
            {
                if (strBarCode.Length == 12)
                {
                    strNrZlecenia = cSQL.GetBarCodeRate(strBarCode, 1, 2);
                    strNrKontraktu = cSQL.GetBarCodeRate(strBarCode, 3, 8);
                    strNrIndeksu = cSQL.GetBarCodeRate(strBarCode, 11, 2);
                }
                if (strBarCode.Length == 8)
                {
                    strNrKontraktu = cSQL.GetBarCodeRate(strBarCode, 1, 8);
                }
                // A non-numeric order number skips the lookup without any message. Focus still
                // returns to the hidden scan box.
                if (cSQL.IsNumeric(strNrKontraktu))
                {
                    if (cProgCncWrite.ConfirmDocNumProd(Convert.ToInt32(strNrKontraktu),
                    clsPublicVariables.gintUserSign, ref strErrDesc))
                    {
                        intDocNumProd = Convert.ToInt32(strNrKontraktu);
                        // The document type 202 in mintProductionOrdersType selects which kind of
                        // document the number is looked up in.
                        intDocEntryProd = cProgCncWrite.GetDocEntryFromDocNum(intDocNumProd, mintProductionOrdersType);


                        if (SetDataScanOrdersProd(intDocEntryProd, ref strErrDesc))
                        {
                            ShowMessage("Programy dla zlecenia produkcyjnego nr: "
                            + intDocNumProd.ToString(), false, 3);
                        }
                        else
                        {
                            ShowMessage(strErrDesc, true, 3);
                            cPlayWave.SoundWarning();
                        }
                    }
                    else
                    {
                        // Hides the order panel when confirmation fails. The program panel and the
                        // other fields keep whatever the previous scan put there.
                        frmDataScanOrders.Visible = false;
                        
                        ShowMessage(strErrDesc, true, 3);
                        cPlayWave.SoundWarning();
                    }

                }
                txtScanBarCode.Select();
            }
            else
            {
                ShowMessage("Zeskanowany kod nie jest kodem zlecenia - kod obcy", false, 3);
                cPlayWave.SoundWarning();
            }

            // blnRes is never set to false, so the result is always true.
            return blnRes;
        }
        /// <summary>
        /// Fetches the order header, shows it, and remembers its item code and entry key. It then
        /// asks GetDataProgram for the item's program on this lathe; -1 is passed as the program
        /// number here, while the combo handler passes the chosen number. Returns true only when
        /// both lookups succeed; otherwise strErrDesc holds the reason from whichever step failed.
        /// </summary>
        private bool SetDataScanOrdersProd(int intDocEntryProd, ref string strErrDesc)
        {
            bool blnRes = false;

            string strCardName = "";
            string strCardCode = "";
            string strSourCode = "";
            string strSourName = "";

            int intDocNumProd = -1;
            int intProgExist = -1;
            int intProgNum = -1;
            string strProgDesc = "";
            string strProgNote = "";
            string strProgText = "";
            string strProgLock = "N";
            string strProgNew = "";
            string strProgExists = "N";

            if (cProgCncWrite.GetDataDocProd(intDocEntryProd, ref intDocNumProd, ref strCardCode, ref strCardName, ref strSourCode, ref strSourName))
            {
                // Set before the program lookup so that later combo selections look up programs
                // for this order's item.
                mstrItemCode = strSourCode;

                frmDataScanOrders.Visible = true;
                mintDocEntryProd = intDocEntryProd;
                lblDocNumProdDat.Text = intDocNumProd.ToString();
                lblCardNameDat.Text = strCardCode + " - " + strCardName;
                lblItemCodeDat.Text = strSourCode;
                lblItemNameDat.Text = strSourName;

                if(cProgCncWrite.GetDataProgram(mstrItemCode, intProgExist, clsPublicVariables.gintLatheNum,
                    clsPublicVariables.gintUserSign, ref strProgText, ref strProgDesc, ref strProgNote, ref strProgLock, ref strProgNew, 
                    ref intProgNum, ref strProgExists, ref strErrDesc))
                {
                    frmDataScanProgram.Visible = true;
                    lblProgNumDat.Text = intProgNum.ToString();
                    txtProgCnc.Text = strProgText;
                    lblProgDescDat.Text = strProgDesc;
                    ProgNoteDat.Text = strProgNote;
                    txtRet.Text = "";
                    txtRet.Visible = false;

                    // The guard spans only the combo refill, so that selecting the already loaded
                    // program does not reload it.
                    mblnLoadProg = true;
                    FillComboBoxItemProg(mstrItemCode, intProgNum);
                    mblnLoadProg = false;

                    txtScanBarCode.Select();

                    blnRes = true;
                }
            }
            else
            {
                strErrDesc = "Błąd pobrania parametrów dla zlecenia produkcyjnego";
            }


            return blnRes;
        }
        /// <summary>
        /// The keypad takes the good, then the nonconforming quantity into QuantityTrue and
        /// QuantityFalse (Exit keeps the value), then the question asks to accept them.
        /// </summary>
        private void btnAkceptAddProd_Click(object sender, EventArgs e)
        {
            frmQuantity frmQuantityTrue = new frmQuantity();
            // Each keypad starts from the current static quantity, so a second press begins with
            // the values entered last time.
            frmQuantityTrue.StartParamForm(QuantityTrue, "Number", "QtyTrue", Operation);
            frmQuantityTrue.SetParamFatherForm(this);
            frmQuantityTrue.ShowDialog();
            frmQuantity frmQuantityFalse = new frmQuantity();
            frmQuantityFalse.StartParamForm(QuantityFalse, "Number", "QtyFalse", Operation);
            frmQuantityFalse.SetParamFatherForm(this);
            frmQuantityFalse.ShowDialog();
            frmQuestion frmQuestion = new frmQuestion();
            frmQuestion.SetMessageShowParam("Czy napewno chcesz przyjąć podane ilości z produkcji ?", Color.Black, Name);
            frmQuestion.ShowDialog();
            txtScanBarCode.Select();
        }
        /// <summary>
        /// Clears every scan field, hides both data panels and the clear button, and sets
        /// mintDocEntryProd back to -1 so no order is treated as loaded.
        /// </summary>
        private void btnHideScan_Click(object sender, EventArgs e)
        {
            btnHideScan.Visible = false;
            ClearDataOnForm();
            ClearDataOnFormScan();
            frmDataScanOrders.Visible = false;
            frmDataScanProgram.Visible = false;
            txtScanBarCode.Select();
            mintDocEntryProd = -1;
            txtScanBarCode.Select();
        }
        private void btnSendProg_Click(object sender, EventArgs e)
        {
            SetProgToLathe();
            txtScanBarCode.Select();
        }
        /// <summary>
        /// Asks for confirmation, then sends the text box content to the lathe as bytes over the
        /// open serial port. The text is first split into words by ListCharForString, then mapped
        /// to integer codes by TranslateWordSend, then packed into bytes by TranslateByte. The sent
        /// text and bytes are logged. After one second the method reads whatever reply has arrived
        /// and shows it in txtRet.
        /// </summary>
        private void SetProgToLathe()
        {
          

            List<int> lstOutByte = new List<int>();
            List<string> lstString = new List<string>();
            List<string> lstWord = new List<string>();

            frmQuestion frmQuestion = new frmQuestion();
            frmQuestion.SetMessageShowParam("\r\nCzy napewno chcesz wysłać program do Obrabiarki ?", Color.Black, Name);
            frmQuestion.ShowDialog();
            frmQuestion.Dispose();
            // Anything other than "ENTER" in the shared status field counts as a cancel.
            if (mstrStatusFromFormMessage == "ENTER")
            {
                string strBufferWrite = "";
                if (mSerialPort.SerialPort.IsOpen)
                {
                    try
                    {
                        strBufferWrite = txtProgCnc.Text;
                        cErr.SaveSerialLog("Write:\r\n" + strBufferWrite);

                        mSerialPort.ListCharForString(strBufferWrite,ref lstWord);
                        mSerialPort.TranslateWordSend(ref lstWord,ref lstOutByte);
                       
                        byte[] bytBufferWrite = new byte[lstOutByte.Count];
                        bytBufferWrite = mSerialPort.TranslateByte(ref lstOutByte);

                        mSerialPort.SerialPort.Write(bytBufferWrite, 0, bytBufferWrite.Length);
                        cErr.SaveBytyLog(bytBufferWrite, "Send_Write");

                        // This fixed one-second wait blocks the UI thread. Only the bytes that
                        // have arrived by then are read; later bytes stay in the port buffer.
                        System.Threading.Thread.Sleep(1000);
                        Int32 intLength = 0;
                        byte[] bytBufferRead = null;

                        // BytesToRead reports only what is already buffered, so the array may have
                        // length 0. In that case the read is skipped and an empty buffer is
                        // logged.
                        intLength = mSerialPort.SerialPort.BytesToRead;
                        bytBufferRead = new byte[intLength];

                        if (intLength > 0) mSerialPort.SerialPort.Read(bytBufferRead, 0, intLength);
                        cErr.SaveBytyLog(bytBufferRead, "Send_Read");

                        string strBufferRead = "";
                        mSerialPort.TranslateWordReceve(ref bytBufferRead, ref strBufferRead);

                        txtRet.Visible = false;
                        // The reply box is shown only when decoding produced text. Otherwise it
                        // stays hidden from the line above.
                        if (strBufferRead.Length > 0)
                        {
                            txtRet.Visible = true;
                            txtRet.Text = strBufferRead;
                            cErr.SaveSerialLog("Read:\r\n" + strBufferRead);
                        }
                        ShowMessage("Zakończono wysyłkę programu do portu Obrabiarki", false, 5);
                        cPlayWave.SoundCplDocOk();
                    }
                    catch (Exception ex)
                    {
                        cErr.SaveErrLog(ex.Message + ":frmProgCncWrite:Send");
                        ShowMessage("Błąd wysyłki programu do portu Obrabiarki: " + ex.Message, true, 3);
                    }
                }
                else
                {
                    cErr.SaveErrLog("Brak połączenia z portem - Próba wysyłki do portu:frmProgCncWrite:Send");
                    ShowMessage("Brak połączenia z portem - Próba wysyłki do portu", true, 3);
                }
            }
            else
            {
                ShowMessage("Anulowano wysyłkę programu do tokatki", false, 3);
            }

        }

        /// <summary>
        /// Outside Load, applies the chosen font size to the program text box and saves it as
        /// "ProgCNCFontSize", which Load reads back the next time the form opens.
        /// </summary>
        private void dtcFont_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!mblnLoadForm)
            {
                int intFontSize = Convert.ToInt32(dtcFont.SelectedValue);
                txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, intFontSize);
                cAppIni.SaveRejestrValue("ProgCNCFontSize", intFontSize.ToString());
            }
        }

        /// <summary>
        /// Loads the program the user picks for the current item and shows its number, text,
        /// description and note. It also clears and hides the previous reply. Failures show the
        /// error and play the warning sound, and the panel keeps its old content.
        /// </summary>
        private void dtcProgExists_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mblnLoadForm && !mblnLoadProg)
            {
                int intProgNewNum = -1;
                int intProgNum = -1;
                string strProgText = "";
                string strProgDesc = "";
                string strProgNote = "";
                string strProgLock = "N";
                string strProgNew = "";
                string strProgExists = "N";
                string strErrDesc = "";
                // SelectedValue is converted with Convert.ToInt32, so the combo's values must be
                // numeric program numbers.
                intProgNewNum = Convert.ToInt32(dtcProgExists.SelectedValue);
                if (cProgCncWrite.GetDataProgram(mstrItemCode, intProgNewNum,
                    clsPublicVariables.gintLatheNum, clsPublicVariables.gintUserSign, ref strProgText,
                    ref strProgDesc, ref strProgNote, ref strProgLock, ref strProgNew, ref intProgNum, ref strProgExists, ref strErrDesc))
                {
                    frmDataScanProgram.Visible = true;
                    lblProgNumDat.Text = intProgNum.ToString();
                    txtProgCnc.Text = strProgText;
                    lblProgDescDat.Text = strProgDesc;
                    ProgNoteDat.Text = strProgNote;
                    txtRet.Text = "";
                    txtRet.Visible = false;
                    ShowMessage("Załadowaie programu Nr: "
                            + intProgNewNum.ToString() + " dla indeksu: " + mstrItemCode, false, 3);
                    txtScanBarCode.Select();
                }
                else
                {
                    ShowMessage(strErrDesc, true, 3);
                    cPlayWave.SoundWarning();
                }
                txtScanBarCode.Select();
            }
        }

        /// <summary>
        /// Puts a fixed 8-digit order code straight into the buffer and submits it through the
        /// normal Enter path, so it goes through the same handling as a real scan.
        /// </summary>
        private void btnScanDemo_Click(object sender, EventArgs e)
        {
            mstrBarCode = "14011471";
            mblnStartScan = true;
            ScanChar("13");
            txtScanBarCode.Select();
        }
    }
}
