/*
 * Lets an operator choose an employee or an activity from a list filled by a database query. It
 * builds a numeric code string from the chosen record, has an ActiveX picture-box control draw
 * that string as a barcode and save it as a bitmap, then previews and prints that bitmap. Load
 * adds the form to the main window's menu and hides every group. A menu item fills a list and
 * shows its selection group, and its accept button calls GenerateBarCode, which stores the saved
 * file's path in picShowBarCode.Tag. Refresh rebuilds the image from the code shown in
 * lblShowBarCode, and print reads the path back from the Tag. Closing removes the form's entry
 * from the main window's collection and menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace LatheCncScaner
{
    /// <summary>
    /// Borderless form with no control box that is kept out of the taskbar, so the Zamknij menu
    /// item is the form's own way to close.
    /// </summary>
    public class frmGenerate : Form
    {
        // Definicja nazwy biezacego formularza
        private const string FORM_NAME = "frmGenerate";

       #region Deklaracja Kontrolek
       
       // Control
       private System.Windows.Forms.MenuStrip mnuMain;
       private System.Windows.Forms.ToolStripMenuItem mnuExit;
       private System.Windows.Forms.GroupBox frmUserBarCode;
       private System.Windows.Forms.Label lblUser;
       private System.Windows.Forms.ComboBox dtcUser;
       private System.Windows.Forms.Button btnAkceptUser;
       private System.Windows.Forms.ToolStripMenuItem mnuUser;
       private System.Windows.Forms.GroupBox frmShowBarCode;
       private System.Windows.Forms.Button btnPrintBarCode;
       /// <summary>
       /// Shows the saved horizontal bitmap; its Tag holds that file's path and is the only link
       /// the print code has to the file.
       /// </summary>
       private System.Windows.Forms.PictureBox picShowBarCode;
       private System.Windows.Forms.Label lblShowBarCode;
       private System.Windows.Forms.Label lblUserName;
       /// <summary>
       /// Holds the bar height; SetParamBarCodeShow fills it before any generate button can be
       /// reached.
       /// </summary>
       private System.Windows.Forms.ComboBox cmbHeight;
       /// <summary>
       /// When checked, GenerateBarCode passes density 2 instead of 1.
       /// </summary>
       private System.Windows.Forms.CheckBox chkDensity;
       private System.Windows.Forms.Label label1;
       private System.Windows.Forms.Label lblHeight;
       private System.Windows.Forms.Button btnRefreshBarCode;
       /// <summary>
       /// Display mode whose item texts the refresh switch matches exactly.
       /// </summary>
       private System.Windows.Forms.ComboBox cmbSizeMode;
       private System.Windows.Forms.Label label2;
       /// <summary>
       /// Image 0 is the icon for the entry this form adds to the main window's menu.
       /// </summary>
       private System.Windows.Forms.ImageList imgList;
       /// <summary>
       /// Panels sit behind the groups as coloured frames: the user panel at (266,41) sized 498x80
       /// surrounds the group at (272,46) sized 486x71 with a 6-pixel border at each side and a 4
       /// or 5 pixel border above and below.
       /// </summary>
       private System.Windows.Forms.Panel pnlUserBarCode;
       private System.Windows.Forms.Panel pnlShowBarCode;
       private System.Windows.Forms.ToolStripMenuItem mnuService;
       private System.Windows.Forms.GroupBox frmServiceBarCode;
       private System.Windows.Forms.Button btnAkceptService;
       private System.Windows.Forms.Label lblService;
       private System.Windows.Forms.ComboBox dtcService;
       private System.Windows.Forms.Label lblFormDesc;
       private System.Windows.Forms.Panel panel1;
       /// <summary>
       /// ActiveX control that draws and saves the barcode; Load hides it, so it serves only as a
       /// drawing surface.
       /// </summary>
       private AxBarCodeEan128C.AxPicBox picBoxBarCode;

       private System.ComponentModel.IContainer components = null;
       
       #endregion Deklaracja Kontrolek
       
       // DEklaracja zmiennych
       private clsPublicSQL cSQL;
       private clsError     cErr;
       private frmMain      ofrmMain;
       /// <summary>
       /// Static, so every instance shares it; SetObjectMainForm must set it before Load and
       /// FormClosed use it.
       /// </summary>
       private static MenuStrip  oMenuStrip;       
       
       private clsFormObjectFillFunction cFill;       
       /// <summary>
       /// Receives this form; it supplies the employee and activity records read by the accept
       /// buttons.
       /// </summary>
       private clsGenerate cGenerate;

        // Zwalnianie zasobow formularza
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Inicjacja kontrolek formularza
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenerate));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuService = new System.Windows.Forms.ToolStripMenuItem();
            this.frmUserBarCode = new System.Windows.Forms.GroupBox();
            this.btnAkceptUser = new System.Windows.Forms.Button();
            this.lblUser = new System.Windows.Forms.Label();
            this.dtcUser = new System.Windows.Forms.ComboBox();
            this.frmShowBarCode = new System.Windows.Forms.GroupBox();
            this.cmbSizeMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRefreshBarCode = new System.Windows.Forms.Button();
            this.chkDensity = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.cmbHeight = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblShowBarCode = new System.Windows.Forms.Label();
            this.btnPrintBarCode = new System.Windows.Forms.Button();
            this.picShowBarCode = new System.Windows.Forms.PictureBox();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlUserBarCode = new System.Windows.Forms.Panel();
            this.pnlShowBarCode = new System.Windows.Forms.Panel();
            this.frmServiceBarCode = new System.Windows.Forms.GroupBox();
            this.btnAkceptService = new System.Windows.Forms.Button();
            this.lblService = new System.Windows.Forms.Label();
            this.dtcService = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFormDesc = new System.Windows.Forms.Label();
            this.picBoxBarCode = new AxBarCodeEan128C.AxPicBox();
            this.mnuMain.SuspendLayout();
            this.frmUserBarCode.SuspendLayout();
            this.frmShowBarCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShowBarCode)).BeginInit();
            this.frmServiceBarCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBarCode)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnuUser,
            this.mnuService});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(980, 24);
            this.mnuMain.TabIndex = 10;
            this.mnuMain.Text = "menuStrip";
            // 
            // mnuExit
            // 
            this.mnuExit.Image = LatheCncScaner.Properties.Resources.contents;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(78, 20);
            this.mnuExit.Text = "&Zamknij";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuUser
            // 
            this.mnuUser.Image = LatheCncScaner.Properties.Resources.klienci;
            this.mnuUser.Name = "mnuUser";
            this.mnuUser.Size = new System.Drawing.Size(96, 20);
            this.mnuUser.Text = "Pracownicy";
            this.mnuUser.Click += new System.EventHandler(this.mnuUser_Click);
            // 
            // mnuService
            // 
            this.mnuService.Image = LatheCncScaner.Properties.Resources.cog;
            this.mnuService.Name = "mnuService";
            this.mnuService.Size = new System.Drawing.Size(89, 20);
            this.mnuService.Text = "Czynności";
            this.mnuService.Click += new System.EventHandler(this.mnuService_Click);
            // 
            // frmUserBarCode
            // 
            this.frmUserBarCode.Controls.Add(this.btnAkceptUser);
            this.frmUserBarCode.Controls.Add(this.lblUser);
            this.frmUserBarCode.Controls.Add(this.dtcUser);
            this.frmUserBarCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmUserBarCode.Location = new System.Drawing.Point(272, 46);
            this.frmUserBarCode.Name = "frmUserBarCode";
            this.frmUserBarCode.Size = new System.Drawing.Size(486, 71);
            this.frmUserBarCode.TabIndex = 16;
            this.frmUserBarCode.TabStop = false;
            // 
            // btnAkceptUser
            // 
            this.btnAkceptUser.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.btnAkceptUser.Image = LatheCncScaner.Properties.Resources.tick;
            this.btnAkceptUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAkceptUser.Location = new System.Drawing.Point(326, 39);
            this.btnAkceptUser.Name = "btnAkceptUser";
            this.btnAkceptUser.Size = new System.Drawing.Size(154, 25);
            this.btnAkceptUser.TabIndex = 37;
            this.btnAkceptUser.Text = "Zatwierdź pracownika";
            this.btnAkceptUser.UseVisualStyleBackColor = false;
            this.btnAkceptUser.Click += new System.EventHandler(this.btnAkceptUser_Click);
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUser.Image = LatheCncScaner.Properties.Resources.klienci;
            this.lblUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Location = new System.Drawing.Point(4, 17);
            this.lblUser.Margin = new System.Windows.Forms.Padding(1);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(91, 15);
            this.lblUser.TabIndex = 36;
            this.lblUser.Text = "Pracownicy:";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtcUser
            // 
            this.dtcUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtcUser.FormattingEnabled = true;
            this.dtcUser.Location = new System.Drawing.Point(100, 14);
            this.dtcUser.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.dtcUser.Name = "dtcUser";
            this.dtcUser.Size = new System.Drawing.Size(380, 21);
            this.dtcUser.TabIndex = 35;
            // 
            // frmShowBarCode
            // 
            this.frmShowBarCode.Controls.Add(this.cmbSizeMode);
            this.frmShowBarCode.Controls.Add(this.label2);
            this.frmShowBarCode.Controls.Add(this.btnRefreshBarCode);
            this.frmShowBarCode.Controls.Add(this.chkDensity);
            this.frmShowBarCode.Controls.Add(this.label1);
            this.frmShowBarCode.Controls.Add(this.lblHeight);
            this.frmShowBarCode.Controls.Add(this.cmbHeight);
            this.frmShowBarCode.Controls.Add(this.lblUserName);
            this.frmShowBarCode.Controls.Add(this.lblShowBarCode);
            this.frmShowBarCode.Controls.Add(this.btnPrintBarCode);
            this.frmShowBarCode.Controls.Add(this.picShowBarCode);
            this.frmShowBarCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmShowBarCode.Location = new System.Drawing.Point(272, 123);
            this.frmShowBarCode.Name = "frmShowBarCode";
            this.frmShowBarCode.Size = new System.Drawing.Size(486, 196);
            this.frmShowBarCode.TabIndex = 17;
            this.frmShowBarCode.TabStop = false;
            // 
            // cmbSizeMode
            // 
            this.cmbSizeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSizeMode.FormattingEnabled = true;
            this.cmbSizeMode.Location = new System.Drawing.Point(292, 122);
            this.cmbSizeMode.Name = "cmbSizeMode";
            this.cmbSizeMode.Size = new System.Drawing.Size(133, 21);
            this.cmbSizeMode.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(227, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 15);
            this.label2.TabIndex = 46;
            this.label2.Text = "Styl widoku:";
            // 
            // btnRefreshBarCode
            // 
            this.btnRefreshBarCode.Image = LatheCncScaner.Properties.Resources.configure;
            this.btnRefreshBarCode.Location = new System.Drawing.Point(350, 91);
            this.btnRefreshBarCode.Name = "btnRefreshBarCode";
            this.btnRefreshBarCode.Size = new System.Drawing.Size(23, 23);
            this.btnRefreshBarCode.TabIndex = 45;
            this.btnRefreshBarCode.UseVisualStyleBackColor = true;
            this.btnRefreshBarCode.Click += new System.EventHandler(this.btnRefreshBarCode_Click);
            // 
            // chkDensity
            // 
            this.chkDensity.Location = new System.Drawing.Point(227, 99);
            this.chkDensity.Name = "chkDensity";
            this.chkDensity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDensity.Size = new System.Drawing.Size(116, 17);
            this.chkDensity.TabIndex = 44;
            this.chkDensity.Text = ":Podwójna gęstość";
            this.chkDensity.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(227, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 43;
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(227, 78);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(60, 15);
            this.lblHeight.TabIndex = 42;
            this.lblHeight.Text = "Wysokość:";
            // 
            // cmbHeight
            // 
            this.cmbHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeight.FormattingEnabled = true;
            this.cmbHeight.Location = new System.Drawing.Point(292, 74);
            this.cmbHeight.Name = "cmbHeight";
            this.cmbHeight.Size = new System.Drawing.Size(50, 21);
            this.cmbHeight.TabIndex = 41;
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUserName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUserName.Location = new System.Drawing.Point(4, 13);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(1);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(465, 16);
            this.lblUserName.TabIndex = 40;
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShowBarCode
            // 
            this.lblShowBarCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblShowBarCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowBarCode.Location = new System.Drawing.Point(346, 42);
            this.lblShowBarCode.Margin = new System.Windows.Forms.Padding(1);
            this.lblShowBarCode.Name = "lblShowBarCode";
            this.lblShowBarCode.Size = new System.Drawing.Size(134, 19);
            this.lblShowBarCode.TabIndex = 39;
            this.lblShowBarCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrintBarCode
            // 
            this.btnPrintBarCode.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.btnPrintBarCode.Image = LatheCncScaner.Properties.Resources.print;
            this.btnPrintBarCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintBarCode.Location = new System.Drawing.Point(348, 167);
            this.btnPrintBarCode.Name = "btnPrintBarCode";
            this.btnPrintBarCode.Size = new System.Drawing.Size(132, 25);
            this.btnPrintBarCode.TabIndex = 38;
            this.btnPrintBarCode.Text = "Drukuj kod";
            this.btnPrintBarCode.UseVisualStyleBackColor = false;
            this.btnPrintBarCode.Click += new System.EventHandler(this.btnPrintBarCode_Click);
            // 
            // picShowBarCode
            // 
            this.picShowBarCode.BackColor = System.Drawing.Color.White;
            this.picShowBarCode.Location = new System.Drawing.Point(7, 42);
            this.picShowBarCode.Name = "picShowBarCode";
            this.picShowBarCode.Size = new System.Drawing.Size(200, 110);
            this.picShowBarCode.TabIndex = 15;
            this.picShowBarCode.TabStop = false;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "tools.ico");
            this.imgList.Images.SetKeyName(1, "klient.ico");
            // 
            // pnlUserBarCode
            // 
            this.pnlUserBarCode.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.pnlUserBarCode.Location = new System.Drawing.Point(266, 41);
            this.pnlUserBarCode.Name = "pnlUserBarCode";
            this.pnlUserBarCode.Size = new System.Drawing.Size(498, 80);
            this.pnlUserBarCode.TabIndex = 18;
            // 
            // pnlShowBarCode
            // 
            this.pnlShowBarCode.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.pnlShowBarCode.Location = new System.Drawing.Point(266, 121);
            this.pnlShowBarCode.Name = "pnlShowBarCode";
            this.pnlShowBarCode.Size = new System.Drawing.Size(498, 202);
            this.pnlShowBarCode.TabIndex = 19;
            // 
            // frmServiceBarCode
            // 
            this.frmServiceBarCode.Controls.Add(this.btnAkceptService);
            this.frmServiceBarCode.Controls.Add(this.lblService);
            this.frmServiceBarCode.Controls.Add(this.dtcService);
            this.frmServiceBarCode.Location = new System.Drawing.Point(272, 329);
            this.frmServiceBarCode.Name = "frmServiceBarCode";
            this.frmServiceBarCode.Size = new System.Drawing.Size(486, 71);
            this.frmServiceBarCode.TabIndex = 20;
            this.frmServiceBarCode.TabStop = false;
            // 
            // btnAkceptService
            // 
            this.btnAkceptService.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.btnAkceptService.Image = LatheCncScaner.Properties.Resources.ok1;
            this.btnAkceptService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAkceptService.Location = new System.Drawing.Point(334, 39);
            this.btnAkceptService.Name = "btnAkceptService";
            this.btnAkceptService.Size = new System.Drawing.Size(146, 25);
            this.btnAkceptService.TabIndex = 37;
            this.btnAkceptService.Text = "Zatwierdź czynność";
            this.btnAkceptService.UseVisualStyleBackColor = false;
            this.btnAkceptService.Click += new System.EventHandler(this.btnAkceptService_Click);
            // 
            // lblService
            // 
            this.lblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblService.Image = LatheCncScaner.Properties.Resources.cog;
            this.lblService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblService.Location = new System.Drawing.Point(4, 17);
            this.lblService.Margin = new System.Windows.Forms.Padding(1);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(91, 16);
            this.lblService.TabIndex = 36;
            this.lblService.Text = "Czynności:";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtcService
            // 
            this.dtcService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtcService.FormattingEnabled = true;
            this.dtcService.Location = new System.Drawing.Point(100, 14);
            this.dtcService.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.dtcService.Name = "dtcService";
            this.dtcService.Size = new System.Drawing.Size(380, 21);
            this.dtcService.TabIndex = 35;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.panel1.Location = new System.Drawing.Point(2, 581);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 36);
            this.panel1.TabIndex = 38;
            // 
            // lblFormDesc
            // 
            this.lblFormDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFormDesc.ForeColor = System.Drawing.Color.Purple;
            this.lblFormDesc.Image = LatheCncScaner.Properties.Resources.BarKody;
            this.lblFormDesc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFormDesc.Location = new System.Drawing.Point(6, 584);
            this.lblFormDesc.Margin = new System.Windows.Forms.Padding(1);
            this.lblFormDesc.Name = "lblFormDesc";
            this.lblFormDesc.Size = new System.Drawing.Size(223, 30);
            this.lblFormDesc.TabIndex = 37;
            this.lblFormDesc.Text = "Generator kodów";
            this.lblFormDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picBoxBarCode
            // 
            this.picBoxBarCode.Enabled = true;
            this.picBoxBarCode.Location = new System.Drawing.Point(119, 165);
            this.picBoxBarCode.Name = "picBoxBarCode";
            this.picBoxBarCode.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("picBoxBarCode.OcxState")));
            this.picBoxBarCode.Size = new System.Drawing.Size(45, 40);
            this.picBoxBarCode.TabIndex = 39;
            // 
            // frmGenerate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 226, 255);
            this.ClientSize = new System.Drawing.Size(980, 625);
            this.ControlBox = false;
            this.Controls.Add(this.picBoxBarCode);
            this.Controls.Add(this.lblFormDesc);
            this.Controls.Add(this.frmServiceBarCode);
            this.Controls.Add(this.frmShowBarCode);
            this.Controls.Add(this.frmUserBarCode);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.pnlUserBarCode);
            this.Controls.Add(this.pnlShowBarCode);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = FORM_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGenerate_FormClosed);
            this.Load += new System.EventHandler(this.frmGenerate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGenerate_KeyDown);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.frmUserBarCode.ResumeLayout(false);
            this.frmShowBarCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShowBarCode)).EndInit();
            this.frmServiceBarCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBarCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
            
       // Deklaracja Funkcji i pocedur
       // ...................... Rozpoczecie
        public frmGenerate()
        {
            InitializeComponent();
        }

        // Obsluga pola Nazwa Menu
        public static string mstrMenuName;
        /// <summary>
        /// Backed by a static field, so all instances share one value; Load sets it and uses it as
        /// the menu entry's text.
        /// </summary>
        public string MenuName
        {
            get { return mstrMenuName; }
            set { mstrMenuName = value; }
        }

        // Ustawia obiekt okna glownego
        public void SetObjectMainForm(frmMain oForm, MenuStrip oMenuStripForm)
        { 
            // Must be called before the form is shown, because Load adds the menu entry to
            // oMenuStrip and the accept and refresh buttons show messages through ofrmMain.
            ofrmMain = oForm;  oMenuStrip = oMenuStripForm;
        }
        
        // Obsluga zdarzenia - Uruchomienie formatki.
        private void frmGenerate_Load(object sender, EventArgs e)
        {
            // Inicjacja zmiennych formularza
            cErr = new clsError();            
            // Helpers are created in Load rather than in the constructor, so the handlers that use
            // them work only after the form has loaded.
            cSQL = new clsPublicSQL();            
            // Inicjacja klas
            cFill = new clsFormObjectFillFunction();            
            cGenerate = new clsGenerate(this);            
            // Ustawi nazwe okna
            MenuName = "Generator";
            // Dodanie obiektu i przypisanie procedury obslugi zdarzenia:
            clsFormParam cFO = new clsFormParam();
            // Adds the entry under mnuMainWindow with the name mnuMainWin_Generate; FormClosed
            // removes it by that same name, so the two strings must stay equal.
            ToolStripMenuItem oTmp = cFO.AddDropDownItemsMenu(oMenuStrip, "mnuMainWindow", MenuName, "mnuMainWin_Generate", imgList, 0);
            oTmp.Click += new System.EventHandler(mnuMenuItemSub_Click);
            // Every group starts hidden, so the operator must pick Pracownicy or Czynności first,
            // and those menu handlers fill the lists before any button shows.
            frmUserBarCode.Visible = false;
            frmShowBarCode.Visible = false;
            pnlUserBarCode.Visible = false;
            pnlShowBarCode.Visible = false;
            picBoxBarCode.Visible = false;
            frmServiceBarCode.Visible = false;
        }
        // Obsluga zdarzenia - Uruchomienie wybranej pozycji z MAIN MENU.
        private void mnuMenuItemSub_Click(object sender, EventArgs e)
        {
            this.BringToFront();
        }
        // Obsluga zdarzenia - Click - Zamykanie Aplikacji
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        // Obsluga zdarzenia - Generuj kod kreskowy
        private void GenerateBarCode(String strBarCode, String strFilePatchSave, bool blbShowHor, bool blbShowWer, bool blnDescOnBarCode, bool blnFontBoold, bool blnDeleteBitmapHor, bool blnDeleteBitmapWer, PictureBox oPicShowBarCodeHor, PictureBox oPicShowBarCodeWer)
        {
            // obiety
            clsFile cFile = new clsFile();

            // Positions and sizes the hidden drawing control before each draw.
            picBoxBarCode.Left = 10;
            picBoxBarCode.Top = 100;            

            // Fixed values passed to the drawing call: height and width factors of 32 and 17, font
            // size 6, and density 1 unless chkDensity raises it to 2.
            double ldblWspSizeHeight = 32.0;
            int lintWspSizeWidth = 17;
            double ldblHeight = 20.0;
            int lintDensity = 1;
            short sintFontSize = 6;

            // Converts the chosen height, for example "20", to an integer and stores it as a
            // double; the combo always holds one of the listed values because SetParamBarCodeShow
            // sets it before the generate buttons appear.
            ldblHeight = Convert.ToInt32(cmbHeight.Text);

            if (chkDensity.Checked) { lintDensity = 2; }

            picBoxBarCode.Height = 125;
            picBoxBarCode.Width = 75;
            
            // KOD KRESKOWY HORYZONTALNY
            // Wlasciwosci ktore skladaja sie na wartosci funkcji PicBoxMakeBarCodeEan128C
            picBoxBarCode.PicBoxHeight(3815);
            picBoxBarCode.PicBoxWidth(3775);
            picBoxBarCode.PicBoxAutoRedraw(true);
            picBoxBarCode.PicBoxScaleMode(3);
            picBoxBarCode.PicBoxHorizontalVisable(true);
            picBoxBarCode.PicBoxVerticalVisable(true);
            picBoxBarCode.PicBoxBackColor(0xFFFFFF);
            
            // Zmienne dozwolonej funkcji drukowania                      
            String strStorePatchHorizontal = "";
            // Both paths start empty, so when drawing fails the horizontal path stays empty and
            // the later existence check loads no preview.
            String strStorePatchVertical = "";
            object vntPicBox = null;
            bool blnOrntHorizontal = false;

            blnOrntHorizontal = true;

            // Draws the code at offsets 10 and 5 with the chosen height and density; bold is
            // passed by ref, and the last flag places the text under the bars because all callers
            // pass true. The horizontal bitmap is saved only if this returns true, for example
            // code 1234567890 goes to the path in strFilePatchSave followed by \1234567890H.bmp.
            if (picBoxBarCode.PicBoxMakeBarCodeEan128CWertical(picBoxBarCode, strBarCode, 10, 5, ldblHeight, lintDensity, sintFontSize, ref blnFontBoold, ldblWspSizeHeight, lintWspSizeWidth, blnOrntHorizontal, blnDescOnBarCode))
            { 
                // Zmienne dozwolonej funkcji drukowania                      
                strStorePatchHorizontal = strFilePatchSave + "\\" + strBarCode + "H.bmp";

                vntPicBox = picBoxBarCode;
                // The control is passed by ref as an object because the save call takes that form
                // of argument.
                if (picBoxBarCode.PicBoxSaveBitmapHorizontal(ref vntPicBox, strStorePatchHorizontal))
                {
                    // All callers pass false, so the file is kept for preview and printing.
                    if (blnDeleteBitmapHor)
                    {
                        if (picBoxBarCode.PicBoxDeleteBitmap(strStorePatchHorizontal))
                        {
                        }
                    }
                }                            
            }
            
            // Zmienne dozwolonej funkcji drukowania                      
            strStorePatchVertical = strFilePatchSave + "\\" + strBarCode + "W.bmp";

            vntPicBox = picBoxBarCode;
            // The vertical bitmap, named with a W suffix, is saved whatever the draw call
            // returned.
            if (picBoxBarCode.PicBoxSaveBitmapWertical(ref vntPicBox, strStorePatchVertical))
            {
                // All callers pass false here as well, so the vertical file also stays on disk.
                if (blnDeleteBitmapWer)
                {
                    if (picBoxBarCode.PicBoxDeleteBitmap(strStorePatchVertical))
                    {
                    }
                }
            }

            // Podglad w JPG kodu kreskowego HORYZONTALNEGO
            if (blbShowHor)
            {
                // The preview only loads when the horizontal file exists; if drawing or saving
                // failed, the path stays empty or the file is absent, and the picture box keeps no
                // image and no Tag (the callers clear both), so print has nothing to print.
                if (cFile.FileExistWithPatch(strStorePatchHorizontal))
                { 
                    // Ustawiamy obraz tylko do odczytu
                    oPicShowBarCodeHor.Load(strStorePatchHorizontal.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    // Zapamietuje obiekt w PictureBox
                    oPicShowBarCodeHor.Tag = strStorePatchHorizontal;
                }
            }
	    }
        
        // DRUKUJ PLIK BITMAPY
        // DRUKOWANIE GRAFICZNE bitmapy BMP
        private void PrintBarCodePage(Object o, PrintPageEventArgs e)
        {
            // Grafika w czasie rzeczywistym
            using (Image img = Image.FromFile(picShowBarCode.Tag.ToString().Replace('\\', System.IO.Path.DirectorySeparatorChar)))
            {
                // The image is drawn at (100,100) from the page's top-left corner, in the Graphics
                // object's default units. The using block disposes it, so the file is released
                // after each page.
                Point loc = new Point(100, 100);
                e.Graphics.DrawImage(img, loc);
            }
        }
        // Drukowanie bitmapy BMP
        private void PrintBarCodeImage(String strFilePath, String strFileName)
        {
            // Prints one page on the default printer with no dialog. PrintBarCodePage reads the
            // path from picShowBarCode.Tag, so the Tag must stay set until Print returns.
            PrintDocument p = new PrintDocument();
            p.PrintPage += new PrintPageEventHandler(PrintBarCodePage);
            // The job name is the bare file name worked out by the print button.
            p.DocumentName = strFileName;
            p.Print();            
        }
        // Obsluga zdarzenia - Klawisze szybkiego dostepu
        private void frmGenerate_KeyDown(object sender, KeyEventArgs e)
        {
            string strParam = "";
            strParam = e.KeyValue.ToString(); // Odczytuje wartosc klawiasza w postaci liczby.
        }
        // Obsluga zdarzenia - Usuniecie obiektu z kolekcji w MAIN
        private void frmGenerate_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Dostep do zewnetrznych procedur i funkcji
            clsFormParam cFO = new clsFormParam();
            // Usuniecie obiektu z kolekcji
            cFO.RemoveMcolObjectForm(this.Name);
            // Skasuj indeks
            cFO.ClearMenuDropDownItem(oMenuStrip, "mnuMainWindow", "mnuMainWin_Generate");
        }

        // Obsluga zdarzenia - Click - Wyswietlanie form kodu kreskowego dla uzytkownika
        private void mnuUser_Click(object sender, EventArgs e)
        {
            // Combo box z lista uzytkownikow
            string strCmbSQL = "exec jop_cnc_cmb_user";
            // Wypelnianie wskazanego obiektu wynikiem funkcji
            cFill.FillCombBoxFromSQL(dtcUser, strCmbSQL, -1);

            // Wyswietlanie Form
            frmUserBarCode.Visible = true;
            pnlUserBarCode.Visible = true;
            // SHOW
            frmShowBarCode.Visible = false;
            pnlShowBarCode.Visible = false;
            // SERVICE
            frmServiceBarCode.Visible = false;

            // Rebuilds the height and mode lists each time, so earlier choices reset to 20 and
            // Normal.
            SetParamBarCodeShow();

        }
        // Ustaw parametry wyswietlania kodu kreskowego
        private void SetParamBarCodeShow()
        {
            // Wysokosc kodu
            cmbHeight.Items.Clear();
            // Gives the eight heights 10, 20, and so on up to 80.
            for (int i = 10; i <= 80; i += 10)
            {
                cmbHeight.Items.Add(i.ToString());
            }
            // In a DropDownList, setting Text selects the matching item, here 20.
            cmbHeight.Text = "20";
            // Styl wyswietlania
            cmbSizeMode.Items.Clear();
            // The texts match PictureBoxSizeMode member names and the cases in
            // btnRefreshBarCode_Click.
            cmbSizeMode.Items.Add("Normal");
            cmbSizeMode.Items.Add("StretchImage");
            cmbSizeMode.Items.Add("AutoSize");
            cmbSizeMode.Items.Add("CenterImage");
            cmbSizeMode.Items.Add("Zoom");
            cmbSizeMode.Text = "Normal";
        }
        // Obsluga zdarzenia - Podaj dane i wygeneruj kod kreskowy
        private void btnAkceptUser_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty selection falls to
            // the message branch.
            int lngShowID     = Convert.ToInt32(dtcUser.SelectedValue);

            if (lngShowID > 0)
            {
                String strUserLog = "";
                String strUserName = "";
                String strUserBarCode = "";
                String strUserActive = "N";
                String strBarCode = "";
                String strFilePatch = "";

                // Sprawdz poprawnosc danych
                if (cGenerate.GetUserData(lngShowID, ref strUserLog, ref strUserName, ref strUserBarCode, ref strUserActive))
                { 
                    // Joins Right applied to the year string with 2, the digit 1, Right applied to
                    // "0" plus the ID with 2, the stored user code and the suffix 10. For a stored
                    // code 345 the result ends in 34510.
                    strBarCode = cSQL.Right(System.DateTime.Now.Year.ToString(), 2) + '1' + cSQL.Right("0" + lngShowID.ToString(), 2) + strUserBarCode + "10";

                    // Wyswietlanie kodu kreskowego i odczytanych danych z bazy
                    lblShowBarCode.Text = strBarCode;
                    lblUserName.Text = strUserLog + " - " + strUserName;

                    // Clearing the image and Tag first means a failed generation leaves nothing
                    // for the print button.
                    picShowBarCode.Image = null;
                    picShowBarCode.Tag = null;
                    picShowBarCode.SizeMode = PictureBoxSizeMode.Normal;
                    // Bitmaps go to the BarCodeGen folder under the application's local path.
                    strFilePatch = clsPublicVariables.gstrAppPatchFileLocal + "\\BarCodeGen";

                    // The drawing call is made only when the code string passes IsNumeric;
                    // otherwise the message is shown instead.
                    if (cSQL.IsNumeric(strBarCode))
                    {
                        GenerateBarCode(strBarCode, strFilePatch, true, false, true, false, false, false, picShowBarCode, null);
                    }
                    else
                    {
                        ofrmMain.ShowMessage("Błąd składni kodu do generowania", true, 3);
                    }

                    // Wyswietlanie Form
                    frmShowBarCode.Visible = true;
                    // The result group is shown even after the syntax message, so the label keeps
                    // the code and Refresh checks it again.
                    pnlShowBarCode.Visible = true;
                }
            }
            else
            {
                ofrmMain.ShowMessage("Brak wybranego użytkownika", false, 3);
            }
        }
        // Obsluga zdarzenia - Drukuj BarCode
        private void btnPrintBarCode_Click(object sender, EventArgs e)
        {
            // A null Tag means no preview file was loaded, so nothing is printed and no message is
            // shown.
            if (picShowBarCode.Tag == null) { return; }
            String strFileName = "";
            String strFile = "";
            String strExt = "";
            // Only the file-name part of the returned value is used, as the print job's name.
            strFileName = cSQL.GetFileNameFromFullPath(picShowBarCode.Tag.ToString(), ref strFile, ref strExt);
            PrintBarCodeImage(picShowBarCode.Tag.ToString(), strFileName);            
        }
        // Obsluga zdarzenia - Odswiez kod kreskowy (width stretch odswiezy)
        private void btnRefreshBarCode_Click(object sender, EventArgs e)
        {
            // Refresh redraws the code last put in the label, not the current list selection.
            // GenerateBarCode re-reads the height and density controls, so changes to those take
            // effect too.
            String strBarCode = lblShowBarCode.Text;
            String strFilePatch = "";

            // Sprawdzenie parametrow
            picShowBarCode.Image = null;
            // The old image and path are dropped before regenerating, so a failed redraw cannot
            // print a stale file.
            picShowBarCode.Tag = null;

            String strShowMode = cmbSizeMode.Text;

            // Every case applies the same 200x110 size, so only the size mode differs. AutoSize
            // then resizes the box to the loaded bitmap, and an empty selection falls to default
            // and keeps the previous mode.
            switch (strShowMode)
            {
                case "Normal":
                    picShowBarCode.SizeMode = PictureBoxSizeMode.Normal;
                    picShowBarCode.Width = 200;
                    picShowBarCode.Height = 110;
                    break;
                case "StretchImage":
                    picShowBarCode.SizeMode = PictureBoxSizeMode.StretchImage;
                    picShowBarCode.Width = 200;
                    picShowBarCode.Height = 110;
                    break;
                case "AutoSize":
                    picShowBarCode.SizeMode = PictureBoxSizeMode.AutoSize;
                    picShowBarCode.Width = 200;
                    picShowBarCode.Height = 110;
                    break;
                case "CenterImage":
                    picShowBarCode.SizeMode = PictureBoxSizeMode.CenterImage;
                    picShowBarCode.Width = 200;
                    picShowBarCode.Height = 110;
                    break;
                case "Zoom":
                    picShowBarCode.SizeMode = PictureBoxSizeMode.Zoom;
                    picShowBarCode.Width = 200;
                    picShowBarCode.Height = 110;
                    break;
                default:
                    break;
            }

            strFilePatch = clsPublicVariables.gstrAppPatchFileLocal + "\\BarCodeGen";

            if (cSQL.IsNumeric(strBarCode))
            {
                GenerateBarCode(strBarCode, strFilePatch, true, false, true, false, false, false, picShowBarCode, null);
            }
            else
            {
                ofrmMain.ShowMessage("Błąd składni kodu do generowania", true, 3);
            }
        }

        // Obsluga zdarzenia - Click - Wyswietlanie form kodu kreskowego dla uslugi
        private void mnuService_Click(object sender, EventArgs e)
        {
            // Combo box z lista uslug
            string strCmbSQL = "exec jop_cnc_cmb_service";
            // Wypelnianie wskazanego obiektu wynikiem funkcji
            cFill.FillCombBoxFromSQL(dtcService, strCmbSQL, -1);

            // Wyswietlanie Form
            frmServiceBarCode.Left = frmUserBarCode.Left;
            // Places the activity group where the user group sits, so both share pnlUserBarCode as
            // their frame.
            frmServiceBarCode.Top = frmUserBarCode.Top;
            frmUserBarCode.Visible = false;
            frmServiceBarCode.Visible = true;
            // The user panel stays visible because it frames the activity group in this spot.
            pnlUserBarCode.Visible = true;
            // SHOW
            frmShowBarCode.Visible = false;
            pnlShowBarCode.Visible = false;

            // Resets height and mode, as the employee path does.
            SetParamBarCodeShow();

        }
        // Obsluga zdarzenia - Podaj dane i wygeneruj kod kreskowy
        private void btnAkceptService_Click(object sender, EventArgs e)
        {
            // As with employees, an empty selection converts to 0 and shows the missing-selection
            // message.
            int lngShowID = Convert.ToInt32(dtcService.SelectedValue);

            if (lngShowID > 0)
            {
                String strServiceName = "";
                String strServiceKod = "";
                String strServiceDesc = "";
                String strBarCode = "";
                String strFilePatch = "";

                // Sprawdz poprawnosc danych
                if (cGenerate.GetServiceData(lngShowID, ref strServiceKod, ref strServiceName, ref strServiceDesc))
                {
                    // The code is the Right-trimmed year followed by the value GetBarCodeRate
                    // returns for the activity code with arguments 3 and 0.
                    strBarCode = cSQL.Right(System.DateTime.Now.Year.ToString(), 2) + cSQL.GetBarCodeRate(strServiceKod, 3, 0);

                    // Wyswietlanie kodu kreskowego i odczytanych danych z bazy
                    lblShowBarCode.Text = strBarCode;
                    // The same label that shows the employee's login and name shows the activity
                    // name here.
                    lblUserName.Text = strServiceName;

                    picShowBarCode.Image = null;
                    picShowBarCode.Tag = null;
                    picShowBarCode.SizeMode = PictureBoxSizeMode.Normal;
                    // Activity bitmaps go to the same BarCodeGen folder as employee bitmaps, named
                    // by their code.
                    strFilePatch = clsPublicVariables.gstrAppPatchFileLocal + "\\BarCodeGen";

                    if (cSQL.IsNumeric(strBarCode))
                    {
                        GenerateBarCode(strBarCode, strFilePatch, true, false, true, false, false, false, picShowBarCode, null);
                    }
                    else
                    {
                        ofrmMain.ShowMessage("Błąd składni kodu do generowania", true, 3);
                    }

                    // Wyswietlanie Form
                    frmShowBarCode.Visible = true;
                    // The result group is shown even after a syntax message, so the displayed code
                    // can be checked again with Refresh.
                    pnlShowBarCode.Visible = true;

                }
            }
            else
            {
                ofrmMain.ShowMessage("Brak wybranej czynności", false, 3);
            }
        }
    }
}
