namespace LatheCncScaner {
    partial class frmProgCncItem {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgCncItem));
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.TolBtnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.TolBtnEdit = new System.Windows.Forms.ToolStripButton();
            this.TolBtnDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TolBtnSerch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TolBtnFirst = new System.Windows.Forms.ToolStripButton();
            this.TolBtnBack = new System.Windows.Forms.ToolStripButton();
            this.TolBtnNext = new System.Windows.Forms.ToolStripButton();
            this.TolBtnLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.frmNagItem = new System.Windows.Forms.GroupBox();
            this.btnSerchItemCode = new System.Windows.Forms.Button();
            this.lblItemCodeDat = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemNameDat = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.frmMessage = new System.Windows.Forms.GroupBox();
            this.lblMessageDesc = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.frmProgItem = new System.Windows.Forms.GroupBox();
            this.lstProgCnc = new System.Windows.Forms.ListView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timTimerMessage = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkProgItem = new System.Windows.Forms.CheckBox();
            this.toolStripMenu.SuspendLayout();
            this.frmNagItem.SuspendLayout();
            this.frmMessage.SuspendLayout();
            this.frmProgItem.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolBtnExit,
            this.toolStripSeparator1,
            this.TolBtnAdd,
            this.TolBtnEdit,
            this.TolBtnDel,
            this.toolStripSeparator2,
            this.TolBtnSerch,
            this.toolStripSeparator3,
            this.TolBtnFirst,
            this.TolBtnBack,
            this.TolBtnNext,
            this.TolBtnLast,
            this.toolStripSeparator4});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(980, 25);
            this.toolStripMenu.TabIndex = 2;
            this.toolStripMenu.Text = "toolStrip1";
            this.toolStripMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenu_ItemClicked);
            // 
            // TolBtnExit
            // 
            this.TolBtnExit.Image = global::LatheCncScaner.Properties.Resources.contents2;
            this.TolBtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnExit.Name = "TolBtnExit";
            this.TolBtnExit.Size = new System.Drawing.Size(70, 22);
            this.TolBtnExit.Text = "Zamknij";
            this.TolBtnExit.Click += new System.EventHandler(this.TolBtnExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TolBtnAdd
            // 
            this.TolBtnAdd.Image = global::LatheCncScaner.Properties.Resources.kartoteka_dodaj;
            this.TolBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnAdd.Name = "TolBtnAdd";
            this.TolBtnAdd.Size = new System.Drawing.Size(58, 22);
            this.TolBtnAdd.Text = "Nowy";
            // 
            // TolBtnEdit
            // 
            this.TolBtnEdit.Image = global::LatheCncScaner.Properties.Resources.kartoteka_edytuj;
            this.TolBtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnEdit.Name = "TolBtnEdit";
            this.TolBtnEdit.Size = new System.Drawing.Size(60, 22);
            this.TolBtnEdit.Text = "&Edytuj";
            // 
            // TolBtnDel
            // 
            this.TolBtnDel.Image = global::LatheCncScaner.Properties.Resources.kartoteka_usun;
            this.TolBtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnDel.Name = "TolBtnDel";
            this.TolBtnDel.Size = new System.Drawing.Size(54, 22);
            this.TolBtnDel.Text = "&Usuń";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TolBtnSerch
            // 
            this.TolBtnSerch.Image = global::LatheCncScaner.Properties.Resources.kartoteka_przegladaj;
            this.TolBtnSerch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnSerch.Name = "TolBtnSerch";
            this.TolBtnSerch.Size = new System.Drawing.Size(60, 22);
            this.TolBtnSerch.Text = "Szukaj";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TolBtnFirst
            // 
            this.TolBtnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolBtnFirst.Image = ((System.Drawing.Image)(resources.GetObject("TolBtnFirst.Image")));
            this.TolBtnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnFirst.Name = "TolBtnFirst";
            this.TolBtnFirst.Size = new System.Drawing.Size(23, 22);
            // 
            // TolBtnBack
            // 
            this.TolBtnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("TolBtnBack.Image")));
            this.TolBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnBack.Name = "TolBtnBack";
            this.TolBtnBack.Size = new System.Drawing.Size(23, 22);
            this.TolBtnBack.Text = "toolStripButton1";
            // 
            // TolBtnNext
            // 
            this.TolBtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("TolBtnNext.Image")));
            this.TolBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnNext.Name = "TolBtnNext";
            this.TolBtnNext.Size = new System.Drawing.Size(23, 22);
            this.TolBtnNext.Text = "toolStripButton1";
            // 
            // TolBtnLast
            // 
            this.TolBtnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolBtnLast.Image = ((System.Drawing.Image)(resources.GetObject("TolBtnLast.Image")));
            this.TolBtnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBtnLast.Name = "TolBtnLast";
            this.TolBtnLast.Size = new System.Drawing.Size(23, 22);
            this.TolBtnLast.Text = "toolStripButton1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // frmNagItem
            // 
            this.frmNagItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.frmNagItem.Controls.Add(this.btnSerchItemCode);
            this.frmNagItem.Controls.Add(this.lblItemCodeDat);
            this.frmNagItem.Controls.Add(this.txtItemCode);
            this.frmNagItem.Controls.Add(this.label1);
            this.frmNagItem.Controls.Add(this.lblItemNameDat);
            this.frmNagItem.Controls.Add(this.lblItemName);
            this.frmNagItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmNagItem.Location = new System.Drawing.Point(3, 3);
            this.frmNagItem.Name = "frmNagItem";
            this.frmNagItem.Size = new System.Drawing.Size(949, 67);
            this.frmNagItem.TabIndex = 3;
            this.frmNagItem.TabStop = false;
            // 
            // btnSerchItemCode
            // 
            this.btnSerchItemCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.btnSerchItemCode.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerchItemCode.Image = global::LatheCncScaner.Properties.Resources.search;
            this.btnSerchItemCode.Location = new System.Drawing.Point(321, 9);
            this.btnSerchItemCode.Name = "btnSerchItemCode";
            this.btnSerchItemCode.Size = new System.Drawing.Size(48, 28);
            this.btnSerchItemCode.TabIndex = 66;
            this.btnSerchItemCode.TabStop = false;
            this.btnSerchItemCode.UseVisualStyleBackColor = false;
            this.btnSerchItemCode.Click += new System.EventHandler(this.btnSerchItemCode_Click);
            // 
            // lblItemCodeDat
            // 
            this.lblItemCodeDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemCodeDat.Location = new System.Drawing.Point(382, 13);
            this.lblItemCodeDat.Name = "lblItemCodeDat";
            this.lblItemCodeDat.Size = new System.Drawing.Size(234, 18);
            this.lblItemCodeDat.TabIndex = 61;
            this.lblItemCodeDat.Text = "FP020068030030051904";
            // 
            // txtItemCode
            // 
            this.txtItemCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtItemCode.Location = new System.Drawing.Point(115, 12);
            this.txtItemCode.MaxLength = 20;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(202, 24);
            this.txtItemCode.TabIndex = 64;
            this.txtItemCode.TabStop = false;
            this.txtItemCode.Text = "FP020068030030051904";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(5, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 65;
            this.label1.Text = "Indeks wyrobu:";
            // 
            // lblItemNameDat
            // 
            this.lblItemNameDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemNameDat.Location = new System.Drawing.Point(112, 39);
            this.lblItemNameDat.Name = "lblItemNameDat";
            this.lblItemNameDat.Size = new System.Drawing.Size(776, 18);
            this.lblItemNameDat.TabIndex = 63;
            this.lblItemNameDat.Text = "ROLKA Øzew 140 Øwew 120 L 50   - regeneracja";
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemName.Location = new System.Drawing.Point(5, 39);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(110, 18);
            this.lblItemName.TabIndex = 62;
            this.lblItemName.Text = "Nazwa wyrobu:";
            // 
            // frmMessage
            // 
            this.frmMessage.Controls.Add(this.lblMessageDesc);
            this.frmMessage.Controls.Add(this.lblMessage);
            this.frmMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmMessage.Location = new System.Drawing.Point(11, 27);
            this.frmMessage.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.frmMessage.Name = "frmMessage";
            this.frmMessage.Size = new System.Drawing.Size(959, 36);
            this.frmMessage.TabIndex = 17;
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
            // frmProgItem
            // 
            this.frmProgItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.frmProgItem.Controls.Add(this.lstProgCnc);
            this.frmProgItem.Location = new System.Drawing.Point(3, 66);
            this.frmProgItem.Name = "frmProgItem";
            this.frmProgItem.Size = new System.Drawing.Size(949, 439);
            this.frmProgItem.TabIndex = 18;
            this.frmProgItem.TabStop = false;
            // 
            // lstProgCnc
            // 
            this.lstProgCnc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.lstProgCnc.FullRowSelect = true;
            this.lstProgCnc.GridLines = true;
            this.lstProgCnc.Location = new System.Drawing.Point(8, 12);
            this.lstProgCnc.MultiSelect = false;
            this.lstProgCnc.Name = "lstProgCnc";
            this.lstProgCnc.Size = new System.Drawing.Size(935, 421);
            this.lstProgCnc.SmallImageList = this.imgList;
            this.lstProgCnc.TabIndex = 1;
            this.lstProgCnc.UseCompatibleStateImageBehavior = false;
            this.lstProgCnc.View = System.Windows.Forms.View.Details;
            this.lstProgCnc.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstProgCnc_ItemSelectionChanged);
            this.lstProgCnc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstProgCnc_MouseClick);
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
            this.imgList.Images.SetKeyName(5, "Kartoteka.ICO");
            this.imgList.Images.SetKeyName(6, "DRAG1PG.ICO");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(10, 585);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(272, 36);
            this.panel2.TabIndex = 69;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::LatheCncScaner.Properties.Resources.Kartoteka;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 70;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.Purple;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(4, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 30);
            this.label2.TabIndex = 42;
            this.label2.Text = "Kartoteka programów";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timTimerMessage
            // 
            this.timTimerMessage.Interval = 1000;
            this.timTimerMessage.Tick += new System.EventHandler(this.timTimerMessage_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.panel1.Controls.Add(this.frmNagItem);
            this.panel1.Controls.Add(this.frmProgItem);
            this.panel1.Location = new System.Drawing.Point(13, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(958, 512);
            this.panel1.TabIndex = 70;
            // 
            // chkProgItem
            // 
            this.chkProgItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.chkProgItem.Location = new System.Drawing.Point(435, 4);
            this.chkProgItem.Name = "chkProgItem";
            this.chkProgItem.Size = new System.Drawing.Size(131, 18);
            this.chkProgItem.TabIndex = 93;
            this.chkProgItem.Text = "Indeksy z programami";
            this.chkProgItem.UseVisualStyleBackColor = false;
            this.chkProgItem.CheckedChanged += new System.EventHandler(this.chkProgItem_CheckedChanged);
            // 
            // frmProgCncItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(980, 625);
            this.Controls.Add(this.chkProgItem);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.frmMessage);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStripMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProgCncItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmProgCncItem";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgCncItem_FormClosed);
            this.Load += new System.EventHandler(this.frmProgCncItem_Load);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.frmNagItem.ResumeLayout(false);
            this.frmNagItem.PerformLayout();
            this.frmMessage.ResumeLayout(false);
            this.frmProgItem.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton TolBtnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TolBtnAdd;
        private System.Windows.Forms.ToolStripButton TolBtnEdit;
        private System.Windows.Forms.ToolStripButton TolBtnDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TolBtnSerch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TolBtnFirst;
        private System.Windows.Forms.ToolStripButton TolBtnBack;
        private System.Windows.Forms.ToolStripButton TolBtnNext;
        private System.Windows.Forms.ToolStripButton TolBtnLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.GroupBox frmNagItem;
        private System.Windows.Forms.Button btnSerchItemCode;
        private System.Windows.Forms.Label lblItemCodeDat;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblItemNameDat;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.GroupBox frmMessage;
        private System.Windows.Forms.Label lblMessageDesc;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.GroupBox frmProgItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timTimerMessage;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lstProgCnc;
        private System.Windows.Forms.CheckBox chkProgItem;







    }
}
