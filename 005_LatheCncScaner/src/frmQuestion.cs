/*
 * Confirmation dialog that reports the user's choice by writing "ENTER" or "CANCEL" into a static
 * field of the form that asked. Callers set the text, its colour and their own form name with
 * SetMessageShowParam before the form loads, because Load copies those values onto the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LatheCncScaner {
	public class frmQuestion : System.Windows.Forms.Form {
		
		#region "Windows Form Designer generated code "
		public frmQuestion() {
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btn_CANCEL;
		private System.Windows.Forms.Button btn_ENTER;
		private System.Windows.Forms.GroupBox frmMessage;
		private System.Windows.Forms.Label lblMessageShow;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			this.btn_CANCEL = new System.Windows.Forms.Button();
			this.btn_ENTER = new System.Windows.Forms.Button();
			this.frmMessage = new System.Windows.Forms.GroupBox();
			this.lblMessageShow = new System.Windows.Forms.Label();
			this.frmMessage.SuspendLayout();
			this.SuspendLayout();
			this.btn_CANCEL.BackColor = System.Drawing.Color.Red;
			this.btn_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_CANCEL.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_CANCEL.Location = new System.Drawing.Point(12, 81);
			this.btn_CANCEL.Name = "btn_CANCEL";
			this.btn_CANCEL.Size = new System.Drawing.Size(170, 50);
			this.btn_CANCEL.TabIndex = 54;
			this.btn_CANCEL.TabStop = false;
			this.btn_CANCEL.Text = "Anuluj";
			this.btn_CANCEL.UseVisualStyleBackColor = false;
			this.btn_CANCEL.Click += new System.EventHandler(this.btn_CANCEL_Click);
			this.btn_ENTER.BackColor = System.Drawing.Color.LawnGreen;
			this.btn_ENTER.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_ENTER.Location = new System.Drawing.Point(275, 81);
			this.btn_ENTER.Name = "btn_ENTER";
			this.btn_ENTER.Size = new System.Drawing.Size(170, 50);
			this.btn_ENTER.TabIndex = 53;
			this.btn_ENTER.TabStop = false;
			this.btn_ENTER.Text = "Zatwierdź";
			this.btn_ENTER.UseVisualStyleBackColor = false;
			this.btn_ENTER.Click += new System.EventHandler(this.btn_ENTER_Click);
			this.frmMessage.Controls.Add(this.lblMessageShow);
			this.frmMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.frmMessage.Location = new System.Drawing.Point(7, -2);
			this.frmMessage.Name = "frmMessage";
			this.frmMessage.Size = new System.Drawing.Size(444, 77);
			this.frmMessage.TabIndex = 55;
			this.frmMessage.TabStop = false;
			this.lblMessageShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.lblMessageShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblMessageShow.Location = new System.Drawing.Point(6, 10);
			this.lblMessageShow.Name = "lblMessageShow";
			this.lblMessageShow.Size = new System.Drawing.Size(432, 62);
			this.lblMessageShow.TabIndex = 0;
			this.lblMessageShow.Text = "sdf\r\nsdfsd\r\nsdfy\r\n";
			this.lblMessageShow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.AcceptButton = this.btn_ENTER;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Purple;
			this.CancelButton = this.btn_CANCEL;
			this.ClientSize = new System.Drawing.Size(457, 136);
			this.ControlBox = false;
			this.Controls.Add(this.frmMessage);
			this.Controls.Add(this.btn_CANCEL);
			this.Controls.Add(this.btn_ENTER);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmQuestion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmQuestion_Load);
			this.frmMessage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion 
		private string mstrMessage;
		private System.Drawing.Color moColor;
		private string mstrFormName;
		public void SetMessageShowParam(string strMessage, System.Drawing.Color oColor, string strFormName) {
			
			mstrMessage = strMessage;
			moColor = oColor;
			mstrFormName = strFormName;
			
		}
		/// <summary>
		/// Without a prior SetMessageShowParam call, the label ends up with no text.
		/// </summary>
		private void frmQuestion_Load(System.Object eventSender, System.EventArgs eventArgs) {
			
			this.lblMessageShow.Text = mstrMessage;
			this.lblMessageShow.ForeColor = moColor;
			
		}
		private void btn_ENTER_Click(System.Object eventSender, System.EventArgs eventArgs) {
			
			// A form name not listed here gets no status, so its static field keeps its old value.
			switch ( mstrFormName) {
				case "frmProgCncWrite":
					frmProgCncWrite.mstrStatusFromFormMessage = "ENTER";
					break;
				case "frmProgCncItemDetal":
					frmProgCncItemDetal.mstrStatusFromFormMessage = "ENTER";
					break;
				case "frmProgCncItemChangeProg":
					frmProgCncItemChangeProg.mstrStatusFromFormMessage = "ENTER";
					break;
			}
			
			// Closing a modal form with Close gives DialogResult.Cancel, so callers must read the
			// static status to tell the two buttons apart.
			this.Close();
			
		}
		/// <summary>
		/// There is no Close here: when the form is shown with ShowDialog, the button's
		/// DialogResult.Cancel ends the dialog, and Escape clicks this button through CancelButton.
		/// </summary>
		private void btn_CANCEL_Click(System.Object eventSender, System.EventArgs eventArgs) {
			
			
			switch ( mstrFormName) {
				case "frmProgCncWrite":
					frmProgCncWrite.mstrStatusFromFormMessage = "CANCEL";
					break;
				case "frmProgCncItemDetal":
					frmProgCncItemDetal.mstrStatusFromFormMessage = "CANCEL";
					break;
				case "frmProgCncItemChangeProg":
					frmProgCncItemChangeProg.mstrStatusFromFormMessage = "CANCEL";
					break;
			}
			
		}
	}
}
