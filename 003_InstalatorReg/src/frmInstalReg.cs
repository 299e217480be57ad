/*
 * A Windows Forms window that prepares the client installation. When Install is clicked, it
 * creates a fixed folder tree and then writes a fixed set of named string values through
 * clsAppIni.SaveRejestrValue. The helper objects are created in the Load handler rather than the
 * constructor, so the click handlers depend on Load having run first. Every registry write is
 * attempted even after an earlier one fails, and the outcome is reported once at the end by a
 * message box and the label. Errors during folder creation are logged through clsError instead of
 * being thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Layout;
using Scripting;
using System.Management;

namespace InstalatorReg
{
	public class frmInstalReg : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnInstal;
		private System.Windows.Forms.Label lblInicjacja;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.StatusStrip stsBar;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		/// <summary>
		/// These three fields stay null until FrmInstalRegLoad assigns them.
		/// </summary>
		private clsError cErr;
		private clsPublicSQL cSQL;
		private clsAppIni cAppIni;

		public frmInstalReg()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstalReg));
			this.lblInicjacja = new System.Windows.Forms.Label();
			this.stsBar = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnInstal = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.stsBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblInicjacja
			// 
			this.lblInicjacja.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.lblInicjacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblInicjacja.Location = new System.Drawing.Point(8, 159);
			this.lblInicjacja.Name = "lblInicjacja";
			this.lblInicjacja.Size = new System.Drawing.Size(426, 19);
			this.lblInicjacja.TabIndex = 14;
			this.lblInicjacja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stsBar
			// 
			this.stsBar.AutoSize = false;
			this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.stsBar.Location = new System.Drawing.Point(0, 227);
			this.stsBar.Name = "stsBar";
			this.stsBar.Size = new System.Drawing.Size(441, 22);
			this.stsBar.SizingGrip = false;
			this.stsBar.Stretch = false;
			this.stsBar.TabIndex = 16;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(438, 17);
			this.toolStripStatusLabel1.Text = "Zarządzanie porgramami obrabiarki CNC - Demo";
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnClose
			// 
			this.btnClose.Image = global::InstalatorReg.Properties.Resources.db_cancel;
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(6, 189);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(87, 24);
			this.btnClose.TabIndex = 15;
			this.btnClose.Text = "   Zamknij";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnInstal
			// 
			this.btnInstal.Image = global::InstalatorReg.Properties.Resources.execute;
			this.btnInstal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnInstal.Location = new System.Drawing.Point(347, 190);
			this.btnInstal.Name = "btnInstal";
			this.btnInstal.Size = new System.Drawing.Size(87, 23);
			this.btnInstal.TabIndex = 1;
			this.btnInstal.Text = "  Instaluj";
			this.btnInstal.UseVisualStyleBackColor = true;
			this.btnInstal.Click += new System.EventHandler(this.BtnInstalClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBox1.Image = global::InstalatorReg.Properties.Resources._04;
			this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(441, 228);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// frmInstalReg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(441, 249);
			this.Controls.Add(this.stsBar);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblInicjacja);
			this.Controls.Add(this.btnInstal);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInstalReg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FrmInstalRegLoad);
			this.stsBar.ResumeLayout(false);
			this.stsBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		
		void FrmInstalRegLoad(object sender, EventArgs e)
		{
            cAppIni = new clsAppIni();
            cErr = new clsError();
            cSQL = new clsPublicSQL();


            this.Text = "Instalator: Klient";

		    lblInicjacja.Text =  "Zarządzanie porgramami obrabiarki CNC - Demo";
		}
		
		void BtnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
		
		void BtnInstalClick(object sender, EventArgs e)
		{
		    // Folders are created before any registry value is written, so the stored paths point
		    // at folders that already exist. A folder failure stops the install before any value
		    // is written.
		    if (!CreateFolderPathLocal("C:\\Program Files\\Ralnomex") || !CreateFolderPathLocal("C:\\Program Files\\Ralnomex\\LatheCncScaner"))
		    {
		        // The error box is shown and nothing is written to the registry. Any folders
		        // already made by the first call are left in place.
		        cErr.ShowMessageBox("Błąd tworzenia folderów", "Komunikat", MessageBoxIcon.Error);
		        return;
		    }
		    // bRegStatus only ever moves from true to false, so one failed write marks the whole
		    // install as failed while the remaining values are still written.
		    bool bRegStatus = true;
		    bool bRez = cAppIni.SaveRejestrValue("ConnectionPath", "C:\\Program Files\\Ralnomex\\LatheCncScaner");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("AppFilePathLocal", "C:\\Program Files\\Ralnomex\\LatheCncScaner");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MU", "2922234974surgCmrsdo1frp1tp");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MS", "1;;;1722;;;;;8vpws1mrsdo1frp1tp");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MP", "21172263;458");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    } 
		    bRez = cAppIni.SaveRejestrValue("MPS", "2922236432surg78(");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MF", "2922233643surgCmrsdo1frp1tp");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MT", "1915263265]du}dg}dqlh#Surkveqeqm$Xsoevom$GRG");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MSU", "1915263899OdwkhFqfVfdqhu");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MA1", "2922234974surgCmrsdo1frp1tp");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    // Several values are written as empty strings. GetRejestrValue returns the same empty
		    // string for these as for a value that was never written.
		    bRez = cAppIni.SaveRejestrValue("MA2", "");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("MA3", "");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("SSM", "");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("LDSM", "");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("CSM", "");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("INS", "32222357;;Wuxh");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }
		    bRez = cAppIni.SaveRejestrValue("WWR", "32222394;;;2Ghpr");
		    if (!bRez)
		    {
		        bRegStatus = false;
		    }

		    // Success needs every SaveRejestrValue call to return true.
		    if (bRegStatus)
		    {
		        // Hiding the button stops the install from running again from this form instance
		        // after success. On failure the button stays visible so the user can try again.
		        btnInstal.Visible = false;
		        cErr.ShowMessageBox("Instalacja zakończona sukcesem", "Komunikat", MessageBoxIcon.Information);
		        lblInicjacja.Text = "Rejestracja: Zakończona sukcesem";
		    }
		    else
		    {
		        cErr.ShowMessageBox("Błąd rejestracji", "Komunikat", MessageBoxIcon.Error);
		    }
		       
		    
		}
	    /// <summary>
	    /// Creates each level of the given path in turn, then a BarCodeGen folder beneath it. For
	    /// "C:\Program Files\Ralnomex" it checks "C:\Program Files\", then "C:\Program
	    /// Files\Ralnomex\", and finally "C:\Program Files\Ralnomex\BarCodeGen". It returns false
	    /// when a folder could not be created or an exception was caught and logged.
	    /// </summary>
	    private bool CreateFolderPathLocal(string strPatchFileLocal)
		{
            bool bErrStatus = true;
            clsFile cFile = new clsFile();
            string[] strPatchFileLocalSplit;
		    string strFolderPathLocal = "";
		    try
		    {
		        
                strPatchFileLocalSplit = strPatchFileLocal.Split(new char[] { '\\' });

                // A path that is empty or starts with a backslash splits into an empty first part,
                // so nothing is created and the method returns true.
                if ((strPatchFileLocalSplit.Length > 0) && (strPatchFileLocalSplit[0] != ""))
                {
                    for (int index = 0; index < strPatchFileLocalSplit.Length; ++index)
                    {
                        strFolderPathLocal = strFolderPathLocal + strPatchFileLocalSplit[index] + "\\";

                        // Index 0 is the drive part, such as "C:\", which is never checked or
                        // created.
                        if (index > 0)
                        {
                            if (!cFile.FolderExists(strFolderPathLocal))
                            {
                                // The &= keeps any earlier failure while still trying the deeper
                                // folders, so deeper CreateFolder calls run even when a parent
                                // folder failed.
                                bErrStatus &= cFile.CreateFolder(strFolderPathLocal);
                            }
                        }
                    }
                    // The loop leaves a trailing backslash, so the subfolder name is appended
                    // directly. Each of the two calls from BtnInstalClick therefore gets its own
                    // BarCodeGen folder.
                    strFolderPathLocal = strFolderPathLocal + "BarCodeGen";
                    if (!cFile.FolderExists(strFolderPathLocal))
                    {
                        bErrStatus &= cFile.CreateFolder(strFolderPathLocal);

                    }

                }
		    }
		    catch (Exception ex)
		    {
		        bErrStatus = false;
		        // An exception stops creation at the failing level, and any folders created before
		        // it stay in place.
		        cErr.SaveErrLog(ex.Message + ":CreateFolderPathLocal");
		    }
		    return bErrStatus;
		}

	}
}
