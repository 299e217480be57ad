namespace LatheCncScaner
{
    partial class frmProgCncItemDetal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgCncItemDetal));
            this.txtProgCnc = new System.Windows.Forms.TextBox();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendProg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveProg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProgChange = new System.Windows.Forms.ToolStripMenuItem();
            this.frmProgData = new System.Windows.Forms.GroupBox();
            this.lblProgData = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblProgNum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblItemCodeDat = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemNameDat = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.dtcFont = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.frmProgDetal = new System.Windows.Forms.GroupBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.chkProgDef = new System.Windows.Forms.CheckBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.ProgNote = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblProgDesc = new System.Windows.Forms.Label();
            this.mnuMain.SuspendLayout();
            this.frmProgData.SuspendLayout();
            this.frmProgDetal.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtProgCnc
            // 
            this.txtProgCnc.Location = new System.Drawing.Point(12, 80);
            this.txtProgCnc.MaxLength = 4000;
            this.txtProgCnc.Multiline = true;
            this.txtProgCnc.Name = "txtProgCnc";
            this.txtProgCnc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProgCnc.Size = new System.Drawing.Size(570, 370);
            this.txtProgCnc.TabIndex = 59;
            this.txtProgCnc.TabStop = false;
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnuSendProg,
            this.mnuSaveProg,
            this.mnuProgChange});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(593, 24);
            this.mnuMain.TabIndex = 60;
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
            // mnuSendProg
            // 
            this.mnuSendProg.Image = global::LatheCncScaner.Properties.Resources.LatheOut3;
            this.mnuSendProg.Name = "mnuSendProg";
            this.mnuSendProg.Size = new System.Drawing.Size(188, 20);
            this.mnuSendProg.Text = "Wyślij program do obrabiarki";
            this.mnuSendProg.Click += new System.EventHandler(this.mnuSendProg_Click);
            // 
            // mnuSaveProg
            // 
            this.mnuSaveProg.Image = global::LatheCncScaner.Properties.Resources.save;
            this.mnuSaveProg.Name = "mnuSaveProg";
            this.mnuSaveProg.Size = new System.Drawing.Size(117, 20);
            this.mnuSaveProg.Text = "Zapisz program";
            this.mnuSaveProg.Click += new System.EventHandler(this.mnuSaveProg_Click);
            // 
            // mnuProgChange
            // 
            this.mnuProgChange.Image = global::LatheCncScaner.Properties.Resources.clock_2;
            this.mnuProgChange.Name = "mnuProgChange";
            this.mnuProgChange.Size = new System.Drawing.Size(111, 20);
            this.mnuProgChange.Text = "Historia zmian";
            this.mnuProgChange.Click += new System.EventHandler(this.mnuProgChange_Click);
            // 
            // frmProgData
            // 
            this.frmProgData.Controls.Add(this.lblProgData);
            this.frmProgData.Controls.Add(this.label5);
            this.frmProgData.Controls.Add(this.lblProgNum);
            this.frmProgData.Controls.Add(this.label2);
            this.frmProgData.Controls.Add(this.lblItemCodeDat);
            this.frmProgData.Controls.Add(this.label1);
            this.frmProgData.Controls.Add(this.lblItemNameDat);
            this.frmProgData.Controls.Add(this.lblItemName);
            this.frmProgData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmProgData.Location = new System.Drawing.Point(12, 26);
            this.frmProgData.Name = "frmProgData";
            this.frmProgData.Size = new System.Drawing.Size(570, 48);
            this.frmProgData.TabIndex = 61;
            this.frmProgData.TabStop = false;
            // 
            // lblProgData
            // 
            this.lblProgData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgData.Location = new System.Drawing.Point(414, 12);
            this.lblProgData.Name = "lblProgData";
            this.lblProgData.Size = new System.Drawing.Size(125, 12);
            this.lblProgData.TabIndex = 67;
            this.lblProgData.Text = "2014-10-10 12:12";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(335, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 66;
            this.label5.Text = "Data programu:";
            // 
            // lblProgNum
            // 
            this.lblProgNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgNum.Location = new System.Drawing.Point(297, 12);
            this.lblProgNum.Name = "lblProgNum";
            this.lblProgNum.Size = new System.Drawing.Size(30, 12);
            this.lblProgNum.TabIndex = 65;
            this.lblProgNum.Text = "999";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(237, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 14);
            this.label2.TabIndex = 64;
            this.label2.Text = "Program nr:";
            // 
            // lblItemCodeDat
            // 
            this.lblItemCodeDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemCodeDat.Location = new System.Drawing.Point(87, 12);
            this.lblItemCodeDat.Name = "lblItemCodeDat";
            this.lblItemCodeDat.Size = new System.Drawing.Size(152, 15);
            this.lblItemCodeDat.TabIndex = 60;
            this.lblItemCodeDat.Text = "FP020068030030051904";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 63;
            this.label1.Text = "Indeks wyrobu:";
            // 
            // lblItemNameDat
            // 
            this.lblItemNameDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemNameDat.Location = new System.Drawing.Point(87, 28);
            this.lblItemNameDat.Name = "lblItemNameDat";
            this.lblItemNameDat.Size = new System.Drawing.Size(474, 14);
            this.lblItemNameDat.TabIndex = 62;
            this.lblItemNameDat.Text = "ROLKA Øzew 140 Øwew 120 L 50   - regeneracja";
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblItemName.Location = new System.Drawing.Point(9, 28);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(80, 14);
            this.lblItemName.TabIndex = 61;
            this.lblItemName.Text = "Nazwa wyrobu:";
            // 
            // dtcFont
            // 
            this.dtcFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcFont.FormattingEnabled = true;
            this.dtcFont.Location = new System.Drawing.Point(538, 2);
            this.dtcFont.Name = "dtcFont";
            this.dtcFont.Size = new System.Drawing.Size(50, 21);
            this.dtcFont.TabIndex = 68;
            this.dtcFont.SelectedValueChanged += new System.EventHandler(this.dtcFont_SelectedValueChanged);
            // 
            // lblFont
            // 
            this.lblFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.lblFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFont.Location = new System.Drawing.Point(503, 6);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(31, 15);
            this.lblFont.TabIndex = 69;
            this.lblFont.Text = "Font:";
            // 
            // frmProgDetal
            // 
            this.frmProgDetal.Controls.Add(this.chkActive);
            this.frmProgDetal.Controls.Add(this.chkProgDef);
            this.frmProgDetal.Controls.Add(this.txtNote);
            this.frmProgDetal.Controls.Add(this.ProgNote);
            this.frmProgDetal.Controls.Add(this.txtDesc);
            this.frmProgDetal.Controls.Add(this.lblProgDesc);
            this.frmProgDetal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmProgDetal.Location = new System.Drawing.Point(12, 449);
            this.frmProgDetal.Name = "frmProgDetal";
            this.frmProgDetal.Size = new System.Drawing.Size(570, 77);
            this.frmProgDetal.TabIndex = 70;
            this.frmProgDetal.TabStop = false;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(495, 11);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(66, 17);
            this.chkActive.TabIndex = 74;
            this.chkActive.Text = "Aktywny";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // chkProgDef
            // 
            this.chkProgDef.AutoSize = true;
            this.chkProgDef.Location = new System.Drawing.Point(421, 13);
            this.chkProgDef.Name = "chkProgDef";
            this.chkProgDef.Size = new System.Drawing.Size(71, 17);
            this.chkProgDef.TabIndex = 73;
            this.chkProgDef.Text = "Domyślny";
            this.chkProgDef.UseVisualStyleBackColor = true;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(39, 34);
            this.txtNote.MaxLength = 255;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(525, 36);
            this.txtNote.TabIndex = 71;
            // 
            // ProgNote
            // 
            this.ProgNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ProgNote.Location = new System.Drawing.Point(2, 34);
            this.ProgNote.Name = "ProgNote";
            this.ProgNote.Size = new System.Drawing.Size(40, 13);
            this.ProgNote.TabIndex = 70;
            this.ProgNote.Text = "Uwagi:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(39, 11);
            this.txtDesc.MaxLength = 50;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(376, 20);
            this.txtDesc.TabIndex = 69;
            // 
            // lblProgDesc
            // 
            this.lblProgDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgDesc.Location = new System.Drawing.Point(5, 13);
            this.lblProgDesc.Name = "lblProgDesc";
            this.lblProgDesc.Size = new System.Drawing.Size(32, 15);
            this.lblProgDesc.TabIndex = 68;
            this.lblProgDesc.Text = "Opis:";
            // 
            // frmProgCncItemDetal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(593, 530);
            this.Controls.Add(this.txtProgCnc);
            this.Controls.Add(this.frmProgDetal);
            this.Controls.Add(this.dtcFont);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.frmProgData);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgCncItemDetal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program obrabiarki";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgCncItemDetal_FormClosed);
            this.Load += new System.EventHandler(this.frmProgCncItemDetal_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.frmProgData.ResumeLayout(false);
            this.frmProgDetal.ResumeLayout(false);
            this.frmProgDetal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtProgCnc;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.GroupBox frmProgData;
        private System.Windows.Forms.Label lblProgData;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblProgNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblItemCodeDat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblItemNameDat;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.ToolStripMenuItem mnuSendProg;
        private System.Windows.Forms.ComboBox dtcFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.GroupBox frmProgDetal;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblProgDesc;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label ProgNote;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.CheckBox chkProgDef;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveProg;
        private System.Windows.Forms.ToolStripMenuItem mnuProgChange;
    }
}
