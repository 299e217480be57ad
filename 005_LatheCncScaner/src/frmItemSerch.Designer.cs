namespace LatheCncScaner
{
    partial class frmItemSerch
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemSerch));
            this.frmFiltr = new System.Windows.Forms.GroupBox();
            this.chkProgItem = new System.Windows.Forms.CheckBox();
            this.dtcGroup = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.btnFiltr = new System.Windows.Forms.Button();
            this.chkSerchAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKeySerch = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstItemCodeSerch = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnAkcept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.frmFiltr.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmFiltr
            // 
            this.frmFiltr.Controls.Add(this.chkProgItem);
            this.frmFiltr.Controls.Add(this.dtcGroup);
            this.frmFiltr.Controls.Add(this.lblGroup);
            this.frmFiltr.Controls.Add(this.btnFiltr);
            this.frmFiltr.Controls.Add(this.chkSerchAll);
            this.frmFiltr.Controls.Add(this.label1);
            this.frmFiltr.Controls.Add(this.txtKeySerch);
            this.frmFiltr.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frmFiltr.Location = new System.Drawing.Point(4, -2);
            this.frmFiltr.Margin = new System.Windows.Forms.Padding(0);
            this.frmFiltr.Name = "frmFiltr";
            this.frmFiltr.Size = new System.Drawing.Size(633, 69);
            this.frmFiltr.TabIndex = 11;
            this.frmFiltr.TabStop = false;
            // 
            // chkProgItem
            // 
            this.chkProgItem.Location = new System.Drawing.Point(352, 40);
            this.chkProgItem.Name = "chkProgItem";
            this.chkProgItem.Size = new System.Drawing.Size(131, 18);
            this.chkProgItem.TabIndex = 92;
            this.chkProgItem.Text = "Indeksy z programami";
            this.chkProgItem.UseVisualStyleBackColor = true;
            this.chkProgItem.CheckedChanged += new System.EventHandler(this.chkProgItem_CheckedChanged);
            // 
            // dtcGroup
            // 
            this.dtcGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtcGroup.FormattingEnabled = true;
            this.dtcGroup.Location = new System.Drawing.Point(71, 37);
            this.dtcGroup.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.dtcGroup.Name = "dtcGroup";
            this.dtcGroup.Size = new System.Drawing.Size(260, 21);
            this.dtcGroup.TabIndex = 91;
            // 
            // lblGroup
            // 
            this.lblGroup.Image = global::LatheCncScaner.Properties.Resources.material;
            this.lblGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGroup.Location = new System.Drawing.Point(8, 39);
            this.lblGroup.Margin = new System.Windows.Forms.Padding(1);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(62, 16);
            this.lblGroup.TabIndex = 90;
            this.lblGroup.Text = "Grupa:";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFiltr
            // 
            this.btnFiltr.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.btnFiltr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFiltr.Image = global::LatheCncScaner.Properties.Resources.filter_22;
            this.btnFiltr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFiltr.Location = new System.Drawing.Point(542, 41);
            this.btnFiltr.Name = "btnFiltr";
            this.btnFiltr.Size = new System.Drawing.Size(85, 25);
            this.btnFiltr.TabIndex = 73;
            this.btnFiltr.Text = "   Filtruj";
            this.btnFiltr.UseVisualStyleBackColor = false;
            this.btnFiltr.Click += new System.EventHandler(this.btnFiltr_Click);
            // 
            // chkSerchAll
            // 
            this.chkSerchAll.Location = new System.Drawing.Point(184, 15);
            this.chkSerchAll.Name = "chkSerchAll";
            this.chkSerchAll.Size = new System.Drawing.Size(64, 18);
            this.chkSerchAll.TabIndex = 21;
            this.chkSerchAll.Text = "Zawiera";
            this.chkSerchAll.UseVisualStyleBackColor = true;
            this.chkSerchAll.CheckedChanged += new System.EventHandler(this.chkSerchAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Image = global::LatheCncScaner.Properties.Resources.materialy2_przegladaj;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 20);
            this.label1.TabIndex = 41;
            this.label1.Text = "     ";
            // 
            // txtKeySerch
            // 
            this.txtKeySerch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKeySerch.Location = new System.Drawing.Point(36, 13);
            this.txtKeySerch.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtKeySerch.MaxLength = 20;
            this.txtKeySerch.Name = "txtKeySerch";
            this.txtKeySerch.Size = new System.Drawing.Size(142, 20);
            this.txtKeySerch.TabIndex = 10;
            this.txtKeySerch.TextChanged += new System.EventHandler(this.txtKeySerch_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstItemCodeSerch);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(4, 65);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(633, 397);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // lstItemCodeSerch
            // 
            this.lstItemCodeSerch.BackColor = System.Drawing.Color.Thistle;
            this.lstItemCodeSerch.FullRowSelect = true;
            this.lstItemCodeSerch.GridLines = true;
            this.lstItemCodeSerch.Location = new System.Drawing.Point(6, 12);
            this.lstItemCodeSerch.MultiSelect = false;
            this.lstItemCodeSerch.Name = "lstItemCodeSerch";
            this.lstItemCodeSerch.Size = new System.Drawing.Size(621, 379);
            this.lstItemCodeSerch.SmallImageList = this.imageList;
            this.lstItemCodeSerch.StateImageList = this.imageList;
            this.lstItemCodeSerch.TabIndex = 0;
            this.lstItemCodeSerch.UseCompatibleStateImageBehavior = false;
            this.lstItemCodeSerch.View = System.Windows.Forms.View.Details;
            this.lstItemCodeSerch.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstItemCodeSerch_ColumnClick);
            this.lstItemCodeSerch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstItemCodeSerch_KeyDown);
            this.lstItemCodeSerch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstItemCodeSerch_MouseDoubleClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tab left.ico");
            // 
            // btnAkcept
            // 
            this.btnAkcept.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.btnAkcept.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAkcept.Image = global::LatheCncScaner.Properties.Resources.ok;
            this.btnAkcept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAkcept.Location = new System.Drawing.Point(546, 465);
            this.btnAkcept.Name = "btnAkcept";
            this.btnAkcept.Size = new System.Drawing.Size(85, 25);
            this.btnAkcept.TabIndex = 14;
            this.btnAkcept.Text = "Zatwierdź";
            this.btnAkcept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAkcept.UseVisualStyleBackColor = false;
            this.btnAkcept.Click += new System.EventHandler(this.btnAkcept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(190, 185, 205);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::LatheCncScaner.Properties.Resources.contents;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(455, 465);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "   Anuluj";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmItemSerch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 226, 255);
            this.ClientSize = new System.Drawing.Size(643, 494);
            this.Controls.Add(this.frmFiltr);
            this.Controls.Add(this.btnAkcept);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemSerch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Wyszukiwanie indeksów";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItemSerch_FormClosed);
            this.Load += new System.EventHandler(this.frmProjectSerch_Load);
            this.frmFiltr.ResumeLayout(false);
            this.frmFiltr.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox frmFiltr;
        private System.Windows.Forms.Button btnFiltr;
        private System.Windows.Forms.CheckBox chkSerchAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKeySerch;
        private System.Windows.Forms.ComboBox dtcGroup;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAkcept;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.ListView lstItemCodeSerch;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.CheckBox chkProgItem;
    }
}
