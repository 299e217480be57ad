/*
 * Hosts a borderless child window that pulls a lathe program from the serial port, shows it for
 * reading, and saves it to the database against an item code. On load it builds its helpers, adds
 * an entry to the main window's menu, restores the saved font size and hides the save panel. A
 * read click takes whatever bytes are buffered, turns them into text and opens the panel, where
 * the operator picks an item, fills in the description, note and flags, and saves.
 * SetObjectMainForm must be called before the form loads, because loading uses the main form and
 * menu strip it stores in static fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LatheCncScaner
{
    public class frmProgCncRead : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves as the form's Name and Text, is the key for its dtcFont query, and is the name
        /// removed from the open-form list on close.
        /// </summary>
        private const string FORM_NAME = "frmProgCncRead";

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.GroupBox frmMessage;
        private System.Windows.Forms.Label lblMessageDesc;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer timTimerMessage;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox frmItemCodeScan;
        private System.Windows.Forms.Label lblItemNameDat;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblItemCodeDat;
        private System.Windows.Forms.GroupBox frmDataReadProgram;
        private System.Windows.Forms.Button btnReadProg;
        private System.Windows.Forms.TextBox txtProgCnc;
        private System.Windows.Forms.ComboBox dtcFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Button btnSerchItemCode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblFormDesc;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblProgDesc;
        private System.Windows.Forms.Label ProgNote;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkProgDef;
        private System.Windows.Forms.CheckBox chkActive;
        private System.ComponentModel.IContainer components = null;

        //** moje zmienne
        private bool mblnLoadForm = false;
        private bool mblnLoadProg = false;
        /// <summary>
        /// Item code confirmed by a successful name lookup; saving uses this, not whatever is typed
        /// in txtItemCode.
        /// </summary>
        private string mstrItemCode = "";
        private clsPublicSQL cSQL;
        private clsFormObjectFillFunction cFormFunc;
        private clsError cErr;
        /// <summary>
        /// Static, so every instance shares the main form and menu strip last passed to
        /// SetObjectMainForm.
        /// </summary>
        private static frmMain ofrmMain;
        private static System.Windows.Forms.MenuStrip oMenuStrip;

        private clsProgCncRead cProgCncRead;
        private clsPalyWave cPlayWave;
        private clsSerialPort mSerialPort;
        private clsAppIni cAppIni;
        private clsItem cItem;

        /// <summary>
        /// Seconds the current message stays up; the timer fires every 1000 ms and counts ticks in
        /// mintTimerMessageTime.
        /// </summary>
        private int mintTimerMessageTimeShow = 0;
        private int mintTimerMessageTime = 0;
        /// <summary>
        /// These public statics back instance properties, so their values are shared by all
        /// instances of this form.
        /// </summary>
        public static string mstrItemCodeSerch = "";
        public static string mstrStatusFromFormMessage = "";
        public static string mstrMenuName;
        //** END

        #region 2 POMOCNICZE
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the timer and image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: txtProgCnc starts at y 13 and the hidden save group box sits at y 353,
        /// so a 340-high text box ends exactly where the box begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgCncRead));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.frmMessage = new System.Windows.Forms.GroupBox();
            this.lblMessageDesc = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.timTimerMessage = new System.Windows.Forms.Timer(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.frmItemCodeScan = new System.Windows.Forms.GroupBox();
            this.dtcFont = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.btnReadProg = new System.Windows.Forms.Button();
            this.txtProgCnc = new System.Windows.Forms.TextBox();
            this.frmDataReadProgram = new System.Windows.Forms.GroupBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.chkProgDef = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblProgDesc = new System.Windows.Forms.Label();
            this.ProgNote = new System.Windows.Forms.Label();
            this.btnSerchItemCode = new System.Windows.Forms.Button();
            this.lblItemCodeDat = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemNameDat = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFormDesc = new System.Windows.Forms.Label();
            this.mnuMain.SuspendLayout();
            this.frmMessage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.frmItemCodeScan.SuspendLayout();
            this.frmDataReadProgram.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.mnuMain.TabIndex = 13;
            this.mnuMain.Text = "menuStrip";
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::LatheCncScaner.Properties.Resources.contents;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(78, 20);
            this.mnuExit.Text = "Zamknij";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // frmMessage
            // 
            this.frmMessage.Controls.Add(this.lblMessageDesc);
            this.frmMessage.Controls.Add(this.lblMessage);
            this.frmMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmMessage.Location = new System.Drawing.Point(11, 25);
            this.frmMessage.Margin = new System.Windows.Forms.Padding(1);
            this.frmMessage.Name = "frmMessage";
            this.frmMessage.Size = new System.Drawing.Size(959, 36);
            this.frmMessage.TabIndex = 16;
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
            this.lblMessage.Text = "Message";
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
            this.imgList.Images.SetKeyName(0, "Lathe01.ico");
            this.imgList.Images.SetKeyName(1, "LatheIn.ico");
            this.imgList.Images.SetKeyName(2, "LatheOut3.ico");
            this.imgList.Images.SetKeyName(3, "configure.ico");
            this.imgList.Images.SetKeyName(4, "tools.ico");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.panel1.Controls.Add(this.frmItemCodeScan);
            this.panel1.Location = new System.Drawing.Point(10, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(961, 510);
            this.panel1.TabIndex = 46;
            // 
            // frmItemCodeScan
            // 
            this.frmItemCodeScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.frmItemCodeScan.Controls.Add(this.dtcFont);
            this.frmItemCodeScan.Controls.Add(this.lblFont);
            this.frmItemCodeScan.Controls.Add(this.btnReadProg);
            this.frmItemCodeScan.Controls.Add(this.txtProgCnc);
            this.frmItemCodeScan.Controls.Add(this.frmDataReadProgram);
            this.frmItemCodeScan.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmItemCodeScan.Location = new System.Drawing.Point(5, 5);
            this.frmItemCodeScan.Name = "frmItemCodeScan";
            this.frmItemCodeScan.Size = new System.Drawing.Size(950, 500);
            this.frmItemCodeScan.TabIndex = 45;
            this.frmItemCodeScan.TabStop = false;
            // 
            // dtcFont
            // 
            this.dtcFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcFont.FormattingEnabled = true;
            this.dtcFont.Location = new System.Drawing.Point(896, 53);
            this.dtcFont.Name = "dtcFont";
            this.dtcFont.Size = new System.Drawing.Size(50, 21);
            this.dtcFont.TabIndex = 66;
            this.dtcFont.SelectedValueChanged += new System.EventHandler(this.dtcFont_SelectedValueChanged);
            // 
            // lblFont
            // 
            this.lblFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFont.Location = new System.Drawing.Point(857, 55);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(37, 15);
            this.lblFont.TabIndex = 67;
            this.lblFont.Text = "Font:";
            // 
            // btnReadProg
            // 
            this.btnReadProg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnReadProg.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnReadProg.Image = global::LatheCncScaner.Properties.Resources.LatheIn1;
            this.btnReadProg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReadProg.Location = new System.Drawing.Point(615, 13);
            this.btnReadProg.Name = "btnReadProg";
            this.btnReadProg.Size = new System.Drawing.Size(278, 38);
            this.btnReadProg.TabIndex = 59;
            this.btnReadProg.TabStop = false;
            this.btnReadProg.Text = "Odbiór programu obrabiarki";
            this.btnReadProg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReadProg.UseVisualStyleBackColor = false;
            this.btnReadProg.Click += new System.EventHandler(this.btnReadProg_Click);
            // 
            // txtProgCnc
            // 
            this.txtProgCnc.Location = new System.Drawing.Point(5, 13);
            this.txtProgCnc.MaxLength = 4000;
            this.txtProgCnc.Multiline = true;
            this.txtProgCnc.Name = "txtProgCnc";
            this.txtProgCnc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProgCnc.Size = new System.Drawing.Size(570, 340);
            this.txtProgCnc.TabIndex = 58;
            this.txtProgCnc.TabStop = false;
            // 
            // frmDataReadProgram
            // 
            this.frmDataReadProgram.Controls.Add(this.chkActive);
            this.frmDataReadProgram.Controls.Add(this.chkProgDef);
            this.frmDataReadProgram.Controls.Add(this.btnCancel);
            this.frmDataReadProgram.Controls.Add(this.btnSave);
            this.frmDataReadProgram.Controls.Add(this.txtNote);
            this.frmDataReadProgram.Controls.Add(this.txtDesc);
            this.frmDataReadProgram.Controls.Add(this.lblProgDesc);
            this.frmDataReadProgram.Controls.Add(this.ProgNote);
            this.frmDataReadProgram.Controls.Add(this.btnSerchItemCode);
            this.frmDataReadProgram.Controls.Add(this.lblItemCodeDat);
            this.frmDataReadProgram.Controls.Add(this.txtItemCode);
            this.frmDataReadProgram.Controls.Add(this.label1);
            this.frmDataReadProgram.Controls.Add(this.lblItemNameDat);
            this.frmDataReadProgram.Controls.Add(this.lblItemName);
            this.frmDataReadProgram.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmDataReadProgram.Location = new System.Drawing.Point(6, 353);
            this.frmDataReadProgram.Name = "frmDataReadProgram";
            this.frmDataReadProgram.Size = new System.Drawing.Size(937, 140);
            this.frmDataReadProgram.TabIndex = 70;
            this.frmDataReadProgram.TabStop = false;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(584, 60);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(66, 17);
            this.chkActive.TabIndex = 72;
            this.chkActive.Text = "Aktywny";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // chkProgDef
            // 
            this.chkProgDef.AutoSize = true;
            this.chkProgDef.Location = new System.Drawing.Point(506, 60);
            this.chkProgDef.Name = "chkProgDef";
            this.chkProgDef.Size = new System.Drawing.Size(71, 17);
            this.chkProgDef.TabIndex = 71;
            this.chkProgDef.Text = "Domyślny";
            this.chkProgDef.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCancel.Image = global::LatheCncScaner.Properties.Resources.contents2;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(749, 109);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "   Anuluj";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSave.Image = global::LatheCncScaner.Properties.Resources.zapisz3;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(843, 109);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 25);
            this.btnSave.TabIndex = 69;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "   Zapisz";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(66, 83);
            this.txtNote.MaxLength = 255;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(865, 20);
            this.txtNote.TabIndex = 68;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(66, 60);
            this.txtDesc.MaxLength = 50;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(420, 20);
            this.txtDesc.TabIndex = 67;
            // 
            // lblProgDesc
            // 
            this.lblProgDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgDesc.Location = new System.Drawing.Point(6, 59);
            this.lblProgDesc.Name = "lblProgDesc";
            this.lblProgDesc.Size = new System.Drawing.Size(44, 20);
            this.lblProgDesc.TabIndex = 65;
            this.lblProgDesc.Text = "Opis:";
            // 
            // ProgNote
            // 
            this.ProgNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ProgNote.Location = new System.Drawing.Point(6, 83);
            this.ProgNote.Name = "ProgNote";
            this.ProgNote.Size = new System.Drawing.Size(64, 18);
            this.ProgNote.TabIndex = 66;
            this.ProgNote.Text = "Uwagi:";
            // 
            // btnSerchItemCode
            // 
            this.btnSerchItemCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSerchItemCode.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerchItemCode.Image = global::LatheCncScaner.Properties.Resources.search;
            this.btnSerchItemCode.Location = new System.Drawing.Point(321, 8);
            this.btnSerchItemCode.Name = "btnSerchItemCode";
            this.btnSerchItemCode.Size = new System.Drawing.Size(48, 28);
            this.btnSerchItemCode.TabIndex = 60;
            this.btnSerchItemCode.TabStop = false;
            this.btnSerchItemCode.UseVisualStyleBackColor = false;
            this.btnSerchItemCode.Click += new System.EventHandler(this.btnSerchItemCode_Click);
            // 
            // lblItemCodeDat
            // 
            this.lblItemCodeDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemCodeDat.Location = new System.Drawing.Point(382, 12);
            this.lblItemCodeDat.Name = "lblItemCodeDat";
            this.lblItemCodeDat.Size = new System.Drawing.Size(234, 18);
            this.lblItemCodeDat.TabIndex = 6;
            this.lblItemCodeDat.Text = "FP020068030030051904";
            // 
            // txtItemCode
            // 
            this.txtItemCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtItemCode.Location = new System.Drawing.Point(115, 11);
            this.txtItemCode.MaxLength = 20;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(202, 24);
            this.txtItemCode.TabIndex = 58;
            this.txtItemCode.TabStop = false;
            this.txtItemCode.Text = "FP020068030030051904";
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(5, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 59;
            this.label1.Text = "Indeks wyrobu:";
            // 
            // lblItemNameDat
            // 
            this.lblItemNameDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemNameDat.Location = new System.Drawing.Point(112, 38);
            this.lblItemNameDat.Name = "lblItemNameDat";
            this.lblItemNameDat.Size = new System.Drawing.Size(776, 18);
            this.lblItemNameDat.TabIndex = 8;
            this.lblItemNameDat.Text = "ROLKA Øzew 140 Øwew 120 L 50   - regeneracja";
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemName.Location = new System.Drawing.Point(5, 38);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(110, 18);
            this.lblItemName.TabIndex = 7;
            this.lblItemName.Text = "Nazwa wyrobu:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.panel2.Controls.Add(this.lblFormDesc);
            this.panel2.Location = new System.Drawing.Point(10, 585);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(229, 36);
            this.panel2.TabIndex = 68;
            // 
            // lblFormDesc
            // 
            this.lblFormDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.lblFormDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFormDesc.ForeColor = System.Drawing.Color.Purple;
            this.lblFormDesc.Image = global::LatheCncScaner.Properties.Resources.LatheIn1;
            this.lblFormDesc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFormDesc.Location = new System.Drawing.Point(4, 3);
            this.lblFormDesc.Margin = new System.Windows.Forms.Padding(1);
            this.lblFormDesc.Name = "lblFormDesc";
            this.lblFormDesc.Size = new System.Drawing.Size(222, 30);
            this.lblFormDesc.TabIndex = 42;
            this.lblFormDesc.Text = "Program - odbiór";
            this.lblFormDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmProgCncRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(980, 625);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.frmMessage);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = FORM_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = FORM_NAME;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgCncRead_FormClosed);
            this.Load += new System.EventHandler(this.frmProgCncRead_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.frmMessage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.frmItemCodeScan.ResumeLayout(false);
            this.frmItemCodeScan.PerformLayout();
            this.frmDataReadProgram.ResumeLayout(false);
            this.frmDataReadProgram.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmProgCncRead()
        {
            InitializeComponent();
        }

        private void frmProgCncRead_Load(System.Object sender, System.EventArgs e)
        {
            // Helpers are created here rather than in the constructor, so no method using them may
            // run before Load.
            cErr = new clsError();
            cSQL = new clsPublicSQL();
            cProgCncRead = new clsProgCncRead(this);
            cFormFunc = new clsFormObjectFillFunction();
            cPlayWave = new clsPalyWave();
            cAppIni = new clsAppIni();
            cItem = new clsItem();
            mSerialPort = new clsSerialPort();
            // Kept true until the end of Load so the combo change event fired by filling and
            // selecting a value neither resizes twice nor writes the value back to the registry.
            mblnLoadForm = true;

            MenuName = "Program-odbiór";

            // jezeli form wywolany z menu z formy frmMain (glowny projekt) pobranie jego parametrow i dodanie do menu 
            clsFormParam cParam = new clsFormParam();
            // Adds a Window submenu entry using image index 2; the same entry name is removed
            // again in FormClosed.
            System.Windows.Forms.ToolStripMenuItem oMenu = cParam.AddDropDownItemsMenu(oMenuStrip, "mnuMainWindow", MenuName, "mnuMainWin_ReadProgCnc", imgList, 2);
            oMenu.Click += mnuMenuItemSub_Click;

            ShowMessage("Odbiór programu od Obrabiarki cnc", false, 3);

            ClearDataOnForm();
            ClearDataOnFormScan();

            // Hidden until a program is read; 480 lets the text box fill the space the save panel
            // would take.
            frmDataReadProgram.Visible = false;
            txtProgCnc.Height = 480;

            // Zaladowanie comboBox danymi prametryzacji wielkosci czciocki
            FillComboBox();

            // A missing or non-numeric stored size falls back to 10.
            string strFontSize = cAppIni.GetRejestrValue("ProgCNCFontSize");
            if (!cSQL.IsNumeric(strFontSize))
            {
                strFontSize = "10";
            }

            dtcFont.SelectedValue = strFontSize;
            txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, Convert.ToInt32(strFontSize));

            // Without a serial connection reading is disabled and the warning goes to the main
            // form's message line.
            if (clsPublicVariables.gblnCoonnectRs232 == false)
            {
                btnReadProg.Enabled = false;
                ofrmMain.ShowMessage("Brak połączenia z portem szeregowym - Brak możliwości wysyłki programu", true, 3);
            }

            mblnLoadForm = false;
        }

        private void frmProgCncRead_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            clsFormParam cParam = new clsFormParam();

            //** usuniecie obiektu formy (okna) z globalnej listy otwartych okien
            cParam.RemoveMcolObjectForm(Name);

            //** usuniecie z menu okna (z listy w formie aplikacji glownej) 
            cParam.ClearMenuDropDownItem(oMenuStrip, "mnuMainWindow", "mnuMainWin_ReadProgCnc");
        }
        #endregion

        #region 3 ZDARZENIA


        private void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void mnuMenuItemSub_Click(System.Object sender, System.EventArgs e)
        {
            // Menu entry added in Load brings this window in front of the other child windows.
            this.BringToFront();
        }

        /// <summary>
        /// Purple marks errors, dark blue information; either way the counter restarts so the new
        /// text gets its full time.
        /// </summary>
        public void ShowMessage(string strMsg, bool blnErr, int intTimeShow)
        {
            if (blnErr)
            {
                lblMessage.Text = strMsg;
                lblMessage.ForeColor = System.Drawing.Color.Purple;

                mintTimerMessageTimeShow = intTimeShow;
            }
            else
            {
                lblMessage.Text = strMsg;
                lblMessage.ForeColor = System.Drawing.Color.DarkBlue;

                mintTimerMessageTimeShow = intTimeShow;
            }

            mintTimerMessageTime = 0;
            timTimerMessage.Enabled = true;
        }

        private void ClearDataOnForm()
        {
            // Resets the selected item and the description and note fields, but not the two check
            // boxes or the program text.
            mstrItemCode = "";
            txtItemCode.Text = "";
            lblItemCodeDat.Text = "";
            lblItemNameDat.Text = "";
            txtDesc.Text = "";
            txtNote.Text = "";
        }

        private void ClearDataOnFormScan()
        {
            // Clears the shown item labels and the received program text.
            lblItemCodeDat.Text = "";
            lblItemNameDat.Text = "";
            txtProgCnc.Text = "";
        }

        private void FillComboBox()
        {

            // Builds a stored-procedure call with the form and control names quoted by TString, so
            // the list of font sizes comes from the database.
            string strSql = "exec jop_cnc_cmb " + cSQL.TString(FORM_NAME) + "," + cSQL.TString("dtcFont");

            cFormFunc.FillCombBoxFromSQL(dtcFont, strSql, -1);
        }

        public string ItemCodeSerch
        {
            get { return mstrItemCodeSerch; }
            set { mstrItemCodeSerch = value; }
        }

        public string StatusFromFormMessage
        {
            get { return mstrStatusFromFormMessage; }
            set { mstrStatusFromFormMessage = value; }
        }

        /// <summary>
        /// Must run before the form is shown, since Load reads both values.
        /// </summary>
        public void SetObjectMainForm(frmMain oForm, System.Windows.Forms.MenuStrip oMenuStripForm)
        {
            ofrmMain = oForm;
            oMenuStrip = oMenuStripForm;
        }

        public string MenuName
        {
            get { return mstrMenuName; }
            set { mstrMenuName = value; }
        }

        void btnSerchItemCode_Click(System.Object sender, System.EventArgs e)
        {
            SerchItemCode();
        }

        private void SerchItemCode()
        {
            // The search form only opens when CheckOpenFormNameObject returns true for its name.
            clsFormParam cParam = new clsFormParam();
            frmItemSerch ofrmItemSerch = new frmItemSerch();

            //** Sprawdzanie czy dany formularz istnieje w kolekcji otwartych formularzy
            if (cParam.CheckOpenFormNameObject(ofrmItemSerch.Name))
            {
                // The search form writes its choice into txtItemCode, which is read back once
                // ShowDialog returns.
                ofrmItemSerch.SetObjectItemsForm(txtItemCode);
                ofrmItemSerch.SetObjectMainForm(ofrmMain, oMenuStrip);
                ofrmItemSerch.SetFatherFormNum(this.Name);

                //* Dodanie otwartej formy do kolekcji otwraych formularzy
                cParam.AddMcolObjectForm(ofrmItemSerch, ofrmItemSerch.Name);

                ofrmItemSerch.ShowDialog();
                ofrmItemSerch.Dispose();

                string strItemCodeTmp = txtItemCode.Text;
                string strItemNameTmp = "";

                // Labels and mstrItemCode change only when GetItemName finds the code; otherwise
                // the earlier selection stays.
                if(cItem.GetItemName(strItemCodeTmp, ref strItemNameTmp))
                {
                    lblItemCodeDat.Text = strItemCodeTmp;
                    lblItemNameDat.Text = strItemNameTmp;
                    mstrItemCode = strItemCodeTmp;
                }
            }

        }
        private void timTimerMessage_Tick(System.Object sender, System.EventArgs e)
        {
            // Example: after ShowMessage with 3 the count goes 1, 2, 3 and the third tick clears
            // the text; a time of 0 clears on the first tick.
            mintTimerMessageTime += 1;
            if (mintTimerMessageTime >= mintTimerMessageTimeShow)
            {
                lblMessage.Text = "";
                timTimerMessage.Enabled = false;
                mintTimerMessageTime = 0;
            }
        }

        private void txtItemCode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyDown fires before the pressed key's character reaches Text, so the search opens
            // on a key pressed while the box already holds exactly "*".
            if (txtItemCode.Text == "*")
            {
                SerchItemCode();
            }
        }

        private void btnReadProg_Click(System.Object sender, System.EventArgs e)
        {
            // Only the bytes already buffered when the button is clicked are taken; later bytes
            // wait for the next click.
            if (mSerialPort.SerialPort.IsOpen)
            {
                // Zliczanie ilosci bajtow w buforze portu COM
                int intIleInput = 0;
                byte[] bytBufferInput = null;

                //* Czytanie z portu
                intIleInput = mSerialPort.SerialPort.BytesToRead;
                bytBufferInput = new byte[intIleInput];
                // Mono's Read waits for a byte even when asked for none, so an empty buffer is not read.
                if (intIleInput > 0) mSerialPort.SerialPort.Read(bytBufferInput, 0, intIleInput);
                // The raw bytes are logged before any translation, including an empty read.
                cErr.SaveBytyLog(bytBufferInput, "Take_Read");

                string strProgReceve = "";
                // Both arguments are passed by ref; the length check below uses bytBufferInput as
                // it stands after this call.
                mSerialPort.TranslateWordReceve(ref bytBufferInput, ref strProgReceve);

                //* Wyswietlenie ramki dazwilocnej w txtProgCnc
                txtProgCnc.Text = strProgReceve;

                if (bytBufferInput.Length > 0)
                {
                    // Shrinks the text box to 340 so it ends at y 353, where the 140-high save
                    // panel appears.
                    txtProgCnc.Height = 340;
                    frmDataReadProgram.Visible = true;
                    // ClearDataOnForm empties the item code (mstrItemCode too), description and note
                    // from any earlier program, but leaves the two flag check boxes as they were.
                    ClearDataOnForm();
                }
                else
                {
                    ShowMessage("Brak danych pobranych z portu", true, 3);
                }
            }
            else
            {
                ShowMessage("Brak otwartego połączenia z portem", true, 3);
            }
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Only hides the panel; the received text and entered fields stay until the next read
            // or save.
            frmDataReadProgram.Visible = false;
            txtProgCnc.Height = 480;
        }

        private void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            // "A" is sent as the operation code, with the machine type fixed to "CNC" and no disk
            // file name.
            string strOperation = "A";
            int intWzorIdNum = -1;
            int intOut_WzorIdNum = -1;
            string strItemCode = "";
            string strProgInp = "";
            string strDesc = "";
            string strNote = "";
            string strIsDef = "N";
            string strActive = "N";
            string strFileDisk = "";
            string strMashType = "CNC";
            string strErrDesc = "";

            strItemCode = mstrItemCode;
            strProgInp = txtProgCnc.Text;
            strDesc = txtDesc.Text;
            strNote = txtNote.Text;
            // TBoolToString turns the check box states into the strings the save call expects.
            strIsDef = cSQL.TBoolToString(chkProgDef.Checked);
            strActive = cSQL.TBoolToString(chkActive.Checked);

            //** poprawna zmiana przejscia do nastepnej lini                    
            strProgInp = strProgInp.Replace("\r\n", "\r").Replace("\r", "\r\n");
            strProgInp = strProgInp + "\r\n";   // dodanie blankowej lini na końcu - bez dodania entera, nie zostanie przekazane do zapisu

            // The lathe number from clsPublicVariables is passed in two positions, and the record
            // id goes in as -1. On failure strErrDesc holds the text shown to the operator, so the
            // form only resets after a true result.
            if (cProgCncRead.SaveProgram(strOperation, strItemCode, intWzorIdNum, clsPublicVariables.gintLatheNum, strProgInp, strDesc, strNote, strIsDef, strActive,
                                         strFileDisk, clsPublicVariables.gintUserSign, strMashType, clsPublicVariables.gintLatheNum,
                                         ref intOut_WzorIdNum, ref strErrDesc))
            {
                // On success the panel closes and the text box regains its full 480 height, ready
                // for the next program.
                ClearDataOnForm();
                frmDataReadProgram.Visible = false;
                txtProgCnc.Height = 480;

                ShowMessage("Program został zapisany poprawnie",false, 3);
                cPlayWave.SoundCplDocOk();
            }
            else
            {
                ShowMessage(strErrDesc, true, 3);
                cPlayWave.SoundWarning();
            }
        }

        private void dtcFont_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            // Skipped during Load; afterwards each pick resizes the program text and is stored
            // under the same key Load reads.
            if (!mblnLoadForm)
            {
                int intFontSize = Convert.ToInt32(dtcFont.SelectedValue);
                txtProgCnc.Font = cFormFunc.ChangeFontSize(txtProgCnc.Font, intFontSize);

                cAppIni.SaveRejestrValue("ProgCNCFontSize", intFontSize.ToString());
            }
        }
        #endregion


    }
}
