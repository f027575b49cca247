namespace Allerex.SMS.Win.o {
    partial class Editcurves {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editcurves));
            this.txtremark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.lbltimer1 = new SelsaNia.lbltimer();
            this.btnok = new DevComponents.DotNetBar.ButtonItem();
            this.label2 = new System.Windows.Forms.Label();
            this.btnsave = new DevComponents.DotNetBar.ButtonItem();
            this.txttitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnclose = new DevComponents.DotNetBar.ButtonItem();
            this.label1 = new System.Windows.Forms.Label();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txteveryCon = new Allerex.WinControls.RegexTextBox();
            this.txtfifthCon = new Allerex.WinControls.RegexTextBox();
            this.txtfourthCon = new Allerex.WinControls.RegexTextBox();
            this.txtthirdCon = new Allerex.WinControls.RegexTextBox();
            this.txtsecondCon = new Allerex.WinControls.RegexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtremark
            // 
            this.txtremark.Border.Class = "TextBoxBorder";
            this.txtremark.Location = new System.Drawing.Point(107, 202);
            this.txtremark.MaxLength = 50;
            this.txtremark.Multiline = true;
            this.txtremark.Name = "txtremark";
            this.txtremark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtremark.Size = new System.Drawing.Size(216, 27);
            this.txtremark.TabIndex = 40;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(71, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 39;
            this.label5.Text = "备注:";
            // 
            // lbltimer1
            // 
            this.lbltimer1.BackColor = System.Drawing.Color.Transparent;
            this.lbltimer1.ColorType = SelsaNia.lbltimer.colorType.custom;
            this.lbltimer1.content = null;
            this.lbltimer1.lblcolor = System.Drawing.Color.Black;
            this.lbltimer1.Location = new System.Drawing.Point(254, 2);
            this.lbltimer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbltimer1.Name = "lbltimer1";
            this.lbltimer1.second = 3;
            this.lbltimer1.Size = new System.Drawing.Size(80, 25);
            this.lbltimer1.start = false;
            this.lbltimer1.TabIndex = 0;
            // 
            // btnok
            // 
            this.btnok.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            this.btnok.ImagePaddingHorizontal = 8;
            this.btnok.Name = "btnok";
            this.btnok.Text = "保存关闭";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "第二次相加天数:";
            // 
            // btnsave
            // 
            this.btnsave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnsave.Image = ((System.Drawing.Image)(resources.GetObject("btnsave.Image")));
            this.btnsave.ImagePaddingHorizontal = 8;
            this.btnsave.Name = "btnsave";
            this.btnsave.Text = "保存并继续添加";
            this.btnsave.Click += new System.EventHandler(this.btnok_Click);
            // 
            // txttitle
            // 
            this.txttitle.Border.Class = "TextBoxBorder";
            this.txttitle.Location = new System.Drawing.Point(107, 39);
            this.txttitle.MaxLength = 30;
            this.txttitle.Name = "txttitle";
            this.txttitle.Size = new System.Drawing.Size(216, 21);
            this.txttitle.TabIndex = 30;
            // 
            // btnclose
            // 
            this.btnclose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnclose.Image = ((System.Drawing.Image)(resources.GetObject("btnclose.Image")));
            this.btnclose.ImagePaddingHorizontal = 8;
            this.btnclose.Name = "btnclose";
            this.btnclose.Text = "关闭";
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "曲线名称:";
            // 
            // bar1
            // 
            this.bar1.Controls.Add(this.lbltimer1);
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnok,
            this.btnsave,
            this.btnclose});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(347, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 28;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "第三次相加天数:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "第五次相加天数:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "第四次相加天数:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 48;
            this.label7.Text = "以后每天加的天数:";
            // 
            // txteveryCon
            // 
            this.txteveryCon.AcceptButton = this.btnok;
            this.txteveryCon.AcceptButton2 = this.btnsave;
            this.txteveryCon.errorView = Allerex.WinControls.RegexTextBox.ErrorView.None;
            this.txteveryCon.Expression = "^-?\\d+$";
            this.txteveryCon.IsValidated = false;
            this.txteveryCon.keepFocus = Allerex.WinControls.RegexTextBox.KeepFocus.No;
            this.txteveryCon.Location = new System.Drawing.Point(107, 175);
            this.txteveryCon.Name = "txteveryCon";
            this.txteveryCon.SelectAlled = false;
            this.txteveryCon.SetError = "只能输入整数";
            this.txteveryCon.Size = new System.Drawing.Size(216, 21);
            this.txteveryCon.TabIndex = 49;
            this.txteveryCon.Text = "0";
            this.txteveryCon.ValidateType = Allerex.WinControls.ValidateEnum.Expression;
            // 
            // txtfifthCon
            // 
            this.txtfifthCon.AcceptButton = this.btnok;
            this.txtfifthCon.AcceptButton2 = this.btnsave;
            this.txtfifthCon.errorView = Allerex.WinControls.RegexTextBox.ErrorView.None;
            this.txtfifthCon.Expression = "^-?\\d+$";
            this.txtfifthCon.IsValidated = false;
            this.txtfifthCon.keepFocus = Allerex.WinControls.RegexTextBox.KeepFocus.No;
            this.txtfifthCon.Location = new System.Drawing.Point(107, 148);
            this.txtfifthCon.Name = "txtfifthCon";
            this.txtfifthCon.SelectAlled = false;
            this.txtfifthCon.SetError = "只能输入整数";
            this.txtfifthCon.Size = new System.Drawing.Size(216, 21);
            this.txtfifthCon.TabIndex = 47;
            this.txtfifthCon.Text = "0";
            this.txtfifthCon.ValidateType = Allerex.WinControls.ValidateEnum.Expression;
            // 
            // txtfourthCon
            // 
            this.txtfourthCon.AcceptButton = this.btnok;
            this.txtfourthCon.AcceptButton2 = this.btnsave;
            this.txtfourthCon.errorView = Allerex.WinControls.RegexTextBox.ErrorView.None;
            this.txtfourthCon.Expression = "^-?\\d+$";
            this.txtfourthCon.IsValidated = false;
            this.txtfourthCon.keepFocus = Allerex.WinControls.RegexTextBox.KeepFocus.No;
            this.txtfourthCon.Location = new System.Drawing.Point(107, 121);
            this.txtfourthCon.Name = "txtfourthCon";
            this.txtfourthCon.SelectAlled = false;
            this.txtfourthCon.SetError = "只能输入整数";
            this.txtfourthCon.Size = new System.Drawing.Size(216, 21);
            this.txtfourthCon.TabIndex = 45;
            this.txtfourthCon.Text = "0";
            this.txtfourthCon.ValidateType = Allerex.WinControls.ValidateEnum.Expression;
            // 
            // txtthirdCon
            // 
            this.txtthirdCon.AcceptButton = this.btnok;
            this.txtthirdCon.AcceptButton2 = this.btnsave;
            this.txtthirdCon.errorView = Allerex.WinControls.RegexTextBox.ErrorView.None;
            this.txtthirdCon.Expression = "^-?\\d+$";
            this.txtthirdCon.IsValidated = false;
            this.txtthirdCon.keepFocus = Allerex.WinControls.RegexTextBox.KeepFocus.No;
            this.txtthirdCon.Location = new System.Drawing.Point(107, 94);
            this.txtthirdCon.Name = "txtthirdCon";
            this.txtthirdCon.SelectAlled = false;
            this.txtthirdCon.SetError = "只能输入整数";
            this.txtthirdCon.Size = new System.Drawing.Size(216, 21);
            this.txtthirdCon.TabIndex = 43;
            this.txtthirdCon.Text = "0";
            this.txtthirdCon.ValidateType = Allerex.WinControls.ValidateEnum.Expression;
            // 
            // txtsecondCon
            // 
            this.txtsecondCon.AcceptButton = this.btnok;
            this.txtsecondCon.AcceptButton2 = this.btnsave;
            this.txtsecondCon.errorView = Allerex.WinControls.RegexTextBox.ErrorView.None;
            this.txtsecondCon.Expression = "^-?\\d+$";
            this.txtsecondCon.IsValidated = false;
            this.txtsecondCon.keepFocus = Allerex.WinControls.RegexTextBox.KeepFocus.No;
            this.txtsecondCon.Location = new System.Drawing.Point(107, 67);
            this.txtsecondCon.Name = "txtsecondCon";
            this.txtsecondCon.SelectAlled = false;
            this.txtsecondCon.SetError = "只能输入整数";
            this.txtsecondCon.Size = new System.Drawing.Size(216, 21);
            this.txtsecondCon.TabIndex = 41;
            this.txtsecondCon.Text = "0";
            this.txtsecondCon.ValidateType = Allerex.WinControls.ValidateEnum.Expression;
            // 
            // Editcurves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 243);
            this.Controls.Add(this.txteveryCon);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtfifthCon);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtfourthCon);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtthirdCon);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtsecondCon);
            this.Controls.Add(this.txtremark);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txttitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bar1);
            this.MaximizeBox = false;
            this.Name = "Editcurves";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑跟踪曲线";
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtremark;
        private System.Windows.Forms.Label label5;
        private SelsaNia.lbltimer lbltimer1;
        private DevComponents.DotNetBar.ButtonItem btnok;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonItem btnsave;
        private DevComponents.DotNetBar.Controls.TextBoxX txttitle;
        private DevComponents.DotNetBar.ButtonItem btnclose;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Bar bar1;
        private Allerex.WinControls.RegexTextBox txtsecondCon;
        private Allerex.WinControls.RegexTextBox txtthirdCon;
        private System.Windows.Forms.Label label3;
        private Allerex.WinControls.RegexTextBox txtfifthCon;
        private System.Windows.Forms.Label label4;
        private Allerex.WinControls.RegexTextBox txtfourthCon;
        private System.Windows.Forms.Label label6;
        private Allerex.WinControls.RegexTextBox txteveryCon;
        private System.Windows.Forms.Label label7;
    }
}
