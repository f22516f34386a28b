namespace VelteNo
{
    partial class frmMode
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
            this.rbUserMe = new System.Windows.Forms.RadioButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.rbUserAll = new System.Windows.Forms.RadioButton();
            this.picSetupSplash = new System.Windows.Forms.PictureBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMemo = new System.Windows.Forms.Label();
            this.lblCurrentUser = new System.Windows.Forms.Label();
            this.pnlLang = new System.Windows.Forms.Panel();
            this.picProductIcon = new System.Windows.Forms.PictureBox();
            this.lblProdcutTitle1 = new System.Windows.Forms.Label();
            this.lblProdcutTitle2 = new System.Windows.Forms.Label();
            this.grpLang = new System.Windows.Forms.GroupBox();
            this.rbLangArabic = new System.Windows.Forms.RadioButton();
            this.rbLangEnglish = new System.Windows.Forms.RadioButton();
            this.pnlUsers = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picSetupSplash)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProductIcon)).BeginInit();
            this.grpLang.SuspendLayout();
            this.pnlUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbUserMe
            // 
            this.rbUserMe.Checked = true;
            this.rbUserMe.Location = new System.Drawing.Point(52, 23);
            this.rbUserMe.Name = "rbUserMe";
            this.rbUserMe.Size = new System.Drawing.Size(276, 25);
            this.rbUserMe.TabIndex = 326;
            this.rbUserMe.TabStop = true;
            this.rbUserMe.Text = "حسابي الحالي فقط .(مستحسن)";
            this.rbUserMe.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(18, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(370, 37);
            this.lblTitle.TabIndex = 324;
            this.lblTitle.Text = "اين تريد تنصيب البرنامج ؟";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbUserAll
            // 
            this.rbUserAll.Location = new System.Drawing.Point(52, 95);
            this.rbUserAll.Name = "rbUserAll";
            this.rbUserAll.Size = new System.Drawing.Size(276, 25);
            this.rbUserAll.TabIndex = 325;
            this.rbUserAll.Text = "جميع المستخدمين.";
            this.rbUserAll.UseVisualStyleBackColor = true;
            this.picSetupSplash.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSetupSplash.Location = new System.Drawing.Point(0, 0);
            this.picSetupSplash.Name = "picSetupSplash";
            this.picSetupSplash.Size = new System.Drawing.Size(200, 364);
            this.picSetupSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSetupSplash.TabIndex = 327;
            this.picSetupSplash.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(338, 319);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(142, 23);
            this.btnNext.TabIndex = 328;
            this.btnNext.Text = "Next | التالي";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMemo);
            this.groupBox1.Controls.Add(this.lblCurrentUser);
            this.groupBox1.Controls.Add(this.rbUserMe);
            this.groupBox1.Controls.Add(this.rbUserAll);
            this.groupBox1.Location = new System.Drawing.Point(14, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 208);
            this.groupBox1.TabIndex = 329;
            this.groupBox1.TabStop = false;
            // 
            // lblMemo
            // 
            this.lblMemo.Location = new System.Drawing.Point(18, 117);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(339, 81);
            this.lblMemo.TabIndex = 330;
            this.lblMemo.Text = "عند اختيارك  ( جميع المستخدمين ) :سيتم تنصيب البرنامج على جميع الحسابات الحالية في" +
    " نظام وندوز على هذا الجهاز  وأيضا أي حساب جديد يتم إنشاءه على هذا الجهاز سيتم تن" +
    "صيب البرنامج تلقائيا فيه.";
            this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCurrentUser.Location = new System.Drawing.Point(69, 56);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(229, 21);
            this.lblCurrentUser.TabIndex = 327;
            this.lblCurrentUser.Text = "[CurrentUser]";
            this.lblCurrentUser.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlLang
            // 
            this.pnlLang.Controls.Add(this.picProductIcon);
            this.pnlLang.Controls.Add(this.lblProdcutTitle1);
            this.pnlLang.Controls.Add(this.lblProdcutTitle2);
            this.pnlLang.Controls.Add(this.grpLang);
            this.pnlLang.Location = new System.Drawing.Point(203, 8);
            this.pnlLang.Name = "pnlLang";
            this.pnlLang.Size = new System.Drawing.Size(400, 300);
            this.pnlLang.TabIndex = 330;
            // 
            // picProductIcon
            // 
            this.picProductIcon.Location = new System.Drawing.Point(350, 16);
            this.picProductIcon.Name = "picProductIcon";
            this.picProductIcon.Size = new System.Drawing.Size(40, 40);
            this.picProductIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProductIcon.TabIndex = 9;
            this.picProductIcon.TabStop = false;
            // 
            // lblProdcutTitle1
            // 
            this.lblProdcutTitle1.Font = new System.Drawing.Font("Tahoma", 18F);
            this.lblProdcutTitle1.Location = new System.Drawing.Point(15, 17);
            this.lblProdcutTitle1.Name = "lblProdcutTitle1";
            this.lblProdcutTitle1.Size = new System.Drawing.Size(326, 55);
            this.lblProdcutTitle1.TabIndex = 7;
            this.lblProdcutTitle1.Text = "صادر 1.1.1.0";
            // 
            // lblProdcutTitle2
            // 
            this.lblProdcutTitle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdcutTitle2.Location = new System.Drawing.Point(14, 94);
            this.lblProdcutTitle2.Name = "lblProdcutTitle2";
            this.lblProdcutTitle2.Size = new System.Drawing.Size(366, 60);
            this.lblProdcutTitle2.TabIndex = 8;
            this.lblProdcutTitle2.Text = "مرحبا بكم في تنصيب برنامج xxx ، سيأخذ أقل من دقيقة لتحميله إلى جهازك .\r\n\r\n قم بال" +
    "ضغط الان على أمر التالي.";
            // 
            // grpLang
            // 
            this.grpLang.Controls.Add(this.rbLangArabic);
            this.grpLang.Controls.Add(this.rbLangEnglish);
            this.grpLang.Location = new System.Drawing.Point(18, 181);
            this.grpLang.Name = "grpLang";
            this.grpLang.Size = new System.Drawing.Size(366, 98);
            this.grpLang.TabIndex = 6;
            this.grpLang.TabStop = false;
            this.grpLang.Text = ":اختر لغة الواجهة المفضلة لك";
            // 
            // rbLangArabic
            // 
            this.rbLangArabic.Checked = true;
            this.rbLangArabic.Location = new System.Drawing.Point(67, 30);
            this.rbLangArabic.Name = "rbLangArabic";
            this.rbLangArabic.Size = new System.Drawing.Size(220, 21);
            this.rbLangArabic.TabIndex = 4;
            this.rbLangArabic.TabStop = true;
            this.rbLangArabic.Text = "عربي";
            this.rbLangArabic.UseVisualStyleBackColor = true;
            this.rbLangArabic.CheckedChanged += new System.EventHandler(this.rbLangArabic_CheckedChanged);
            // 
            // rbLangEnglish
            // 
            this.rbLangEnglish.Location = new System.Drawing.Point(67, 62);
            this.rbLangEnglish.Name = "rbLangEnglish";
            this.rbLangEnglish.Size = new System.Drawing.Size(220, 21);
            this.rbLangEnglish.TabIndex = 2;
            this.rbLangEnglish.Text = "English";
            this.rbLangEnglish.UseVisualStyleBackColor = true;
            this.rbLangEnglish.CheckedChanged += new System.EventHandler(this.rbLangEnglish_CheckedChanged);
            // 
            // pnlUsers
            // 
            this.pnlUsers.Controls.Add(this.lblTitle);
            this.pnlUsers.Controls.Add(this.groupBox1);
            this.pnlUsers.Location = new System.Drawing.Point(999, 0);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.Size = new System.Drawing.Size(400, 300);
            this.pnlUsers.TabIndex = 331;
            // 
            // frmMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 364);
            this.Controls.Add(this.pnlUsers);
            this.Controls.Add(this.pnlLang);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.picSetupSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.frmMode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picSetupSplash)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlLang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProductIcon)).EndInit();
            this.grpLang.ResumeLayout(false);
            this.pnlUsers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RadioButton rbUserMe;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.RadioButton rbUserAll;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.PictureBox picSetupSplash;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.Panel pnlLang;
        private System.Windows.Forms.GroupBox grpLang;
        private System.Windows.Forms.RadioButton rbLangArabic;
        private System.Windows.Forms.RadioButton rbLangEnglish;
        private System.Windows.Forms.Panel pnlUsers;
        private System.Windows.Forms.Label lblProdcutTitle1;
        private System.Windows.Forms.Label lblProdcutTitle2;
        internal System.Windows.Forms.PictureBox picProductIcon;
    }
}
