namespace LatheCncScaner
{
    partial class frmProgCncItemChange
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
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowProg = new System.Windows.Forms.ToolStripMenuItem();
            this.frmProgData = new System.Windows.Forms.GroupBox();
            this.lblProgNum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblItemCodeDat = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemNameDat = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lstProgChange = new System.Windows.Forms.ListView();
            this.mnuMain.SuspendLayout();
            this.frmProgData.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnuShowProg});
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
            // mnuShowProg
            // 
            this.mnuShowProg.Image = global::LatheCncScaner.Properties.Resources.DRAG1PG_change;
            this.mnuShowProg.Name = "mnuShowProg";
            this.mnuShowProg.Size = new System.Drawing.Size(117, 20);
            this.mnuShowProg.Text = "Pokaż program";
            this.mnuShowProg.Click += new System.EventHandler(this.mnuShowProg_Click);
            // 
            // frmProgData
            // 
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
            // lblProgNum
            // 
            this.lblProgNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProgNum.Location = new System.Drawing.Point(317, 12);
            this.lblProgNum.Name = "lblProgNum";
            this.lblProgNum.Size = new System.Drawing.Size(40, 15);
            this.lblProgNum.TabIndex = 65;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(257, 12);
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
            this.lblItemCodeDat.Size = new System.Drawing.Size(165, 15);
            this.lblItemCodeDat.TabIndex = 60;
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
            // lstProgChange
            // 
            this.lstProgChange.BackColor = System.Drawing.Color.Thistle;
            this.lstProgChange.FullRowSelect = true;
            this.lstProgChange.GridLines = true;
            this.lstProgChange.HideSelection = false;
            this.lstProgChange.Location = new System.Drawing.Point(12, 80);
            this.lstProgChange.MultiSelect = false;
            this.lstProgChange.Name = "lstProgChange";
            this.lstProgChange.Size = new System.Drawing.Size(570, 300);
            this.lstProgChange.TabIndex = 0;
            this.lstProgChange.UseCompatibleStateImageBehavior = false;
            this.lstProgChange.View = System.Windows.Forms.View.Details;
            this.lstProgChange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstProgChange_KeyDown);
            this.lstProgChange.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstProgChange_MouseDoubleClick);
            // 
            // frmProgCncItemChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(593, 392);
            this.Controls.Add(this.lstProgChange);
            this.Controls.Add(this.frmProgData);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgCncItemChange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Historia zmian programu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgCncItemChange_FormClosed);
            this.Load += new System.EventHandler(this.frmProgCncItemChange_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.frmProgData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuShowProg;
        private System.Windows.Forms.GroupBox frmProgData;
        private System.Windows.Forms.Label lblProgNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblItemCodeDat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblItemNameDat;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.ListView lstProgChange;
    }
}
