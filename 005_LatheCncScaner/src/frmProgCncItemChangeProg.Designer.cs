namespace LatheCncScaner
{
    partial class frmProgCncItemChangeProg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgCncItemChangeProg));
            this.txtProgCnc = new System.Windows.Forms.TextBox();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendProg = new System.Windows.Forms.ToolStripMenuItem();
            this.dtcFont = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtProgCnc
            // 
            this.txtProgCnc.Location = new System.Drawing.Point(12, 39);
            this.txtProgCnc.MaxLength = 4000;
            this.txtProgCnc.Multiline = true;
            this.txtProgCnc.Name = "txtProgCnc";
            this.txtProgCnc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProgCnc.Size = new System.Drawing.Size(570, 370);
            this.txtProgCnc.TabIndex = 60;
            this.txtProgCnc.TabStop = false;
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit,
            this.mnuSendProg});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(588, 24);
            this.mnuMain.TabIndex = 61;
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
            // dtcFont
            // 
            this.dtcFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcFont.FormattingEnabled = true;
            this.dtcFont.Location = new System.Drawing.Point(532, 2);
            this.dtcFont.Name = "dtcFont";
            this.dtcFont.Size = new System.Drawing.Size(50, 21);
            this.dtcFont.TabIndex = 70;
            this.dtcFont.SelectedValueChanged += new System.EventHandler(this.dtcFont_SelectedValueChanged);
            // 
            // lblFont
            // 
            this.lblFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(185)))), ((int)(((byte)(205)))));
            this.lblFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFont.Location = new System.Drawing.Point(497, 6);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(31, 15);
            this.lblFont.TabIndex = 71;
            this.lblFont.Text = "Font:";
            // 
            // frmProgCncItemChangeProg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(226)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(588, 421);
            this.Controls.Add(this.dtcFont);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.txtProgCnc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgCncItemChangeProg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProgCncItemChangeProg_FormClosed);
            this.Load += new System.EventHandler(this.frmProgCncItemChangeProg_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtProgCnc;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ComboBox dtcFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.ToolStripMenuItem mnuSendProg;
    }
}
