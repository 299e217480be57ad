#pragma warning disable 1591

namespace LatheCncScaner
{
	partial class frmQuantity
	{
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose( bool disposing )
		{
			// components owns the image list and the scan timer, so disposing it here also stops
			// timer ticks after the form closes.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// The base call runs whatever the disposing flag is, so the form's own handles are
			// always released.
			base.Dispose( disposing );
		}

		#region Kod generowany przez Projektanta formularzy Windows

		/// <summary>
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuantity));
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.frmQuanrityButon = new System.Windows.Forms.Panel();
			this.btn_Sep = new System.Windows.Forms.Button();
			this.btn_C = new System.Windows.Forms.Button();
			this.btn_ENTER = new System.Windows.Forms.Button();
			this.btn_BEC = new System.Windows.Forms.Button();
			this.btn_0 = new System.Windows.Forms.Button();
			this.btn_9 = new System.Windows.Forms.Button();
			this.btn_8 = new System.Windows.Forms.Button();
			this.btn_7 = new System.Windows.Forms.Button();
			this.btn_6 = new System.Windows.Forms.Button();
			this.btn_5 = new System.Windows.Forms.Button();
			this.btn_4 = new System.Windows.Forms.Button();
			this.btn_3 = new System.Windows.Forms.Button();
			this.btn_2 = new System.Windows.Forms.Button();
			this.btn_1 = new System.Windows.Forms.Button();
			this.txtQuantityShow = new System.Windows.Forms.TextBox();
			this.timTimerScan = new System.Windows.Forms.Timer(this.components);
			this.txtScanBarCode = new System.Windows.Forms.TextBox();
			this.frmScanStatus = new System.Windows.Forms.GroupBox();
			this.prgScanStatus = new System.Windows.Forms.ProgressBar();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnOperation = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblOptionQty = new System.Windows.Forms.Label();
			this.frmQuanrityButon.SuspendLayout();
			this.frmScanStatus.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "plus.ico");
			this.imgList.Images.SetKeyName(1, "minus.ico");
			// 
			// frmQuanrityButon
			// 
			this.frmQuanrityButon.BackColor = System.Drawing.Color.DarkGray;
			this.frmQuanrityButon.Controls.Add(this.btn_Sep);
			this.frmQuanrityButon.Controls.Add(this.btn_C);
			this.frmQuanrityButon.Controls.Add(this.btn_ENTER);
			this.frmQuanrityButon.Controls.Add(this.btn_BEC);
			this.frmQuanrityButon.Controls.Add(this.btn_0);
			this.frmQuanrityButon.Controls.Add(this.btn_9);
			this.frmQuanrityButon.Controls.Add(this.btn_8);
			this.frmQuanrityButon.Controls.Add(this.btn_7);
			this.frmQuanrityButon.Controls.Add(this.btn_6);
			this.frmQuanrityButon.Controls.Add(this.btn_5);
			this.frmQuanrityButon.Controls.Add(this.btn_4);
			this.frmQuanrityButon.Controls.Add(this.btn_3);
			this.frmQuanrityButon.Controls.Add(this.btn_2);
			this.frmQuanrityButon.Controls.Add(this.btn_1);
			this.frmQuanrityButon.Location = new System.Drawing.Point(4, 84);
			this.frmQuanrityButon.Name = "frmQuanrityButon";
			this.frmQuanrityButon.Size = new System.Drawing.Size(212, 211);
			this.frmQuanrityButon.TabIndex = 20;
			// 
			// btn_Sep
			// 
			this.btn_Sep.BackColor = System.Drawing.Color.Goldenrod;
			this.btn_Sep.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_Sep.Location = new System.Drawing.Point(158, 55);
			this.btn_Sep.Name = "btn_Sep";
			this.btn_Sep.Size = new System.Drawing.Size(50, 50);
			this.btn_Sep.TabIndex = 15;
			this.btn_Sep.TabStop = false;
			this.btn_Sep.Text = ",";
			this.btn_Sep.UseVisualStyleBackColor = false;
			this.btn_Sep.Click += new System.EventHandler(this.btn_Sep_Click);
			// 
			// btn_C
			// 
			this.btn_C.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.btn_C.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_C.Location = new System.Drawing.Point(158, 4);
			this.btn_C.Name = "btn_C";
			this.btn_C.Size = new System.Drawing.Size(50, 50);
			this.btn_C.TabIndex = 14;
			this.btn_C.TabStop = false;
			this.btn_C.Text = "C";
			this.btn_C.UseVisualStyleBackColor = false;
			this.btn_C.Click += new System.EventHandler(this.btn_C_Click);
			// 
			// btn_ENTER
			// 
			this.btn_ENTER.BackColor = System.Drawing.Color.Red;
			this.btn_ENTER.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_ENTER.Location = new System.Drawing.Point(158, 106);
			this.btn_ENTER.Name = "btn_ENTER";
			this.btn_ENTER.Size = new System.Drawing.Size(50, 100);
			this.btn_ENTER.TabIndex = 13;
			this.btn_ENTER.TabStop = false;
			this.btn_ENTER.Text = "E";
			this.btn_ENTER.UseVisualStyleBackColor = false;
			this.btn_ENTER.Click += new System.EventHandler(this.btn_ENTER_Click);
			// 
			// btn_BEC
			// 
			this.btn_BEC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.btn_BEC.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_BEC.Location = new System.Drawing.Point(56, 157);
			this.btn_BEC.Name = "btn_BEC";
			this.btn_BEC.Size = new System.Drawing.Size(100, 50);
			this.btn_BEC.TabIndex = 12;
			this.btn_BEC.TabStop = false;
			this.btn_BEC.Text = "BACK";
			this.btn_BEC.UseVisualStyleBackColor = false;
			this.btn_BEC.Click += new System.EventHandler(this.btn_BEC_Click);
			// 
			// btn_0
			// 
			this.btn_0.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_0.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_0.Location = new System.Drawing.Point(2, 156);
			this.btn_0.Name = "btn_0";
			this.btn_0.Size = new System.Drawing.Size(50, 50);
			this.btn_0.TabIndex = 11;
			this.btn_0.TabStop = false;
			this.btn_0.Text = "0";
			this.btn_0.UseVisualStyleBackColor = false;
			this.btn_0.Click += new System.EventHandler(this.btn_0_Click);
			// 
			// btn_9
			// 
			this.btn_9.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_9.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_9.Location = new System.Drawing.Point(107, 106);
			this.btn_9.Name = "btn_9";
			this.btn_9.Size = new System.Drawing.Size(50, 50);
			this.btn_9.TabIndex = 10;
			this.btn_9.TabStop = false;
			this.btn_9.Text = "9";
			this.btn_9.UseVisualStyleBackColor = false;
			this.btn_9.Click += new System.EventHandler(this.btn_9_Click);
			// 
			// btn_8
			// 
			this.btn_8.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_8.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_8.Location = new System.Drawing.Point(55, 106);
			this.btn_8.Name = "btn_8";
			this.btn_8.Size = new System.Drawing.Size(50, 50);
			this.btn_8.TabIndex = 9;
			this.btn_8.TabStop = false;
			this.btn_8.Text = "8";
			this.btn_8.UseVisualStyleBackColor = false;
			this.btn_8.Click += new System.EventHandler(this.btn_8_Click);
			// 
			// btn_7
			// 
			this.btn_7.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_7.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_7.Location = new System.Drawing.Point(2, 105);
			this.btn_7.Name = "btn_7";
			this.btn_7.Size = new System.Drawing.Size(50, 50);
			this.btn_7.TabIndex = 8;
			this.btn_7.TabStop = false;
			this.btn_7.Text = "7";
			this.btn_7.UseVisualStyleBackColor = false;
			this.btn_7.Click += new System.EventHandler(this.btn_7_Click);
			// 
			// btn_6
			// 
			this.btn_6.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_6.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_6.Location = new System.Drawing.Point(107, 54);
			this.btn_6.Name = "btn_6";
			this.btn_6.Size = new System.Drawing.Size(50, 50);
			this.btn_6.TabIndex = 7;
			this.btn_6.TabStop = false;
			this.btn_6.Text = "6";
			this.btn_6.UseVisualStyleBackColor = false;
			this.btn_6.Click += new System.EventHandler(this.btn_6_Click);
			// 
			// btn_5
			// 
			this.btn_5.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_5.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_5.Location = new System.Drawing.Point(55, 54);
			this.btn_5.Name = "btn_5";
			this.btn_5.Size = new System.Drawing.Size(50, 50);
			this.btn_5.TabIndex = 6;
			this.btn_5.TabStop = false;
			this.btn_5.Text = "5";
			this.btn_5.UseVisualStyleBackColor = false;
			this.btn_5.Click += new System.EventHandler(this.btn_5_Click);
			// 
			// btn_4
			// 
			this.btn_4.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_4.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_4.Location = new System.Drawing.Point(2, 55);
			this.btn_4.Name = "btn_4";
			this.btn_4.Size = new System.Drawing.Size(50, 50);
			this.btn_4.TabIndex = 5;
			this.btn_4.TabStop = false;
			this.btn_4.Text = "4";
			this.btn_4.UseVisualStyleBackColor = false;
			this.btn_4.Click += new System.EventHandler(this.btn_4_Click);
			// 
			// btn_3
			// 
			this.btn_3.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_3.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_3.Location = new System.Drawing.Point(107, 3);
			this.btn_3.Name = "btn_3";
			this.btn_3.Size = new System.Drawing.Size(50, 50);
			this.btn_3.TabIndex = 4;
			this.btn_3.TabStop = false;
			this.btn_3.Text = "3";
			this.btn_3.UseVisualStyleBackColor = false;
			this.btn_3.Click += new System.EventHandler(this.btn_3_Click);
			// 
			// btn_2
			// 
			this.btn_2.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_2.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_2.Location = new System.Drawing.Point(55, 3);
			this.btn_2.Name = "btn_2";
			this.btn_2.Size = new System.Drawing.Size(50, 50);
			this.btn_2.TabIndex = 3;
			this.btn_2.TabStop = false;
			this.btn_2.Text = "2";
			this.btn_2.UseVisualStyleBackColor = false;
			this.btn_2.Click += new System.EventHandler(this.btn_2_Click);
			// 
			// btn_1
			// 
			this.btn_1.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btn_1.Location = new System.Drawing.Point(3, 3);
			this.btn_1.Name = "btn_1";
			this.btn_1.Size = new System.Drawing.Size(50, 50);
			this.btn_1.TabIndex = 2;
			this.btn_1.TabStop = false;
			this.btn_1.Text = "1";
			this.btn_1.UseVisualStyleBackColor = false;
			this.btn_1.Click += new System.EventHandler(this.btn_1_Click);
			// 
			// txtQuantityShow
			// 
			this.txtQuantityShow.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtQuantityShow.Location = new System.Drawing.Point(59, 36);
			this.txtQuantityShow.MaxLength = 10;
			this.txtQuantityShow.Name = "txtQuantityShow";
			this.txtQuantityShow.Size = new System.Drawing.Size(106, 46);
			this.txtQuantityShow.TabIndex = 18;
			this.txtQuantityShow.TabStop = false;
			this.txtQuantityShow.Text = "88888";
			this.txtQuantityShow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// timTimerScan
			// 
			this.timTimerScan.Interval = 1;
			this.timTimerScan.Tick += new System.EventHandler(this.timTimerScan_Tick);
			// 
			// txtScanBarCode
			// 
			this.txtScanBarCode.ForeColor = System.Drawing.Color.Blue;
			this.txtScanBarCode.Location = new System.Drawing.Point(171, 71);
			this.txtScanBarCode.Multiline = true;
			this.txtScanBarCode.Name = "txtScanBarCode";
			this.txtScanBarCode.Size = new System.Drawing.Size(37, 20);
			this.txtScanBarCode.TabIndex = 48;
			this.txtScanBarCode.TabStop = false;
			this.txtScanBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanBarCode_KeyDown);
			// 
			// frmScanStatus
			// 
			this.frmScanStatus.Controls.Add(this.prgScanStatus);
			this.frmScanStatus.Location = new System.Drawing.Point(6, 293);
			this.frmScanStatus.Margin = new System.Windows.Forms.Padding(1);
			this.frmScanStatus.Name = "frmScanStatus";
			this.frmScanStatus.Size = new System.Drawing.Size(208, 36);
			this.frmScanStatus.TabIndex = 49;
			this.frmScanStatus.TabStop = false;
			// 
			// prgScanStatus
			// 
			this.prgScanStatus.Location = new System.Drawing.Point(7, 10);
			this.prgScanStatus.Margin = new System.Windows.Forms.Padding(0);
			this.prgScanStatus.Name = "prgScanStatus";
			this.prgScanStatus.Size = new System.Drawing.Size(195, 23);
			this.prgScanStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.prgScanStatus.TabIndex = 0;
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnExit.Image = global::LatheCncScaner.Properties.Resources.contents1;
			this.btnExit.Location = new System.Drawing.Point(5, 34);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(50, 50);
			this.btnExit.TabIndex = 50;
			this.btnExit.TabStop = false;
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnOperation
			// 
			this.btnOperation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.btnOperation.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnOperation.ImageList = this.imgList;
			this.btnOperation.Location = new System.Drawing.Point(175, 44);
			this.btnOperation.Name = "btnOperation";
			this.btnOperation.Size = new System.Drawing.Size(33, 31);
			this.btnOperation.TabIndex = 51;
			this.btnOperation.TabStop = false;
			this.btnOperation.UseVisualStyleBackColor = false;
			this.btnOperation.Click += new System.EventHandler(this.btnOperation_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblOptionQty);
			this.groupBox1.Location = new System.Drawing.Point(6, -3);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(208, 36);
			this.groupBox1.TabIndex = 52;
			this.groupBox1.TabStop = false;
			// 
			// lblOptionQty
			// 
			this.lblOptionQty.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblOptionQty.ForeColor = System.Drawing.Color.White;
			this.lblOptionQty.Location = new System.Drawing.Point(3, 10);
			this.lblOptionQty.Name = "lblOptionQty";
			this.lblOptionQty.Size = new System.Drawing.Size(199, 23);
			this.lblOptionQty.TabIndex = 0;
			this.lblOptionQty.Text = "Ilość niezgodnych";
			this.lblOptionQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmQuantity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(220, 335);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.frmQuanrityButon);
			this.Controls.Add(this.btnOperation);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.frmScanStatus);
			this.Controls.Add(this.txtScanBarCode);
			this.Controls.Add(this.txtQuantityShow);
			this.Font = new System.Drawing.Font("Arial", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(220, 335);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(220, 335);
			this.Name = "frmQuantity";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmQuantity_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmQuantity_KeyDown);
			this.frmQuanrityButon.ResumeLayout(false);
			this.frmScanStatus.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
#pragma warning restore 1591
