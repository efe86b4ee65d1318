namespace DORDARIO.ECR.ValdeMex
{
    partial class InnerFormResult
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerFormResult));
            this.labelECRName = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelECRType = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelResultTitle = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.textBoxResultRegistEvvelia = new System.Windows.Forms.TextBox();
            this.buttonDisplayHistory = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonLogin = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonBackToRegist = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonAbort = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonExit = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.linkHelp = new DORDARIO.ECR.ValdeMex.SmoothingLinkLabel();
            this.linkPrivacyPolicy = new DORDARIO.ECR.ValdeMex.SmoothingLinkLabel();
            this.linkTerms = new DORDARIO.ECR.ValdeMex.SmoothingLinkLabel();
            this.labelPageTitle = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelCopyRight = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.pictureEvveliaLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelECRName
            // 
            this.labelECRName.BackColor = System.Drawing.Color.Transparent;
            this.labelECRName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelECRName.ForeColor = System.Drawing.Color.Black;
            this.labelECRName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelECRName.Location = new System.Drawing.Point(176, 22);
            this.labelECRName.Name = "labelECRName";
            this.labelECRName.Size = new System.Drawing.Size(330, 21);
            this.labelECRName.TabIndex = 0;
            this.labelECRName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelECRType
            // 
            this.labelECRType.BackColor = System.Drawing.Color.Transparent;
            this.labelECRType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelECRType.ForeColor = System.Drawing.Color.Black;
            this.labelECRType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelECRType.Location = new System.Drawing.Point(176, 43);
            this.labelECRType.Name = "labelECRType";
            this.labelECRType.Size = new System.Drawing.Size(330, 21);
            this.labelECRType.TabIndex = 1;
            this.labelECRType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelResultTitle
            // 
            this.labelResultTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelResultTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelResultTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelResultTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelResultTitle.Location = new System.Drawing.Point(44, 125);
            this.labelResultTitle.Name = "labelResultTitle";
            this.labelResultTitle.Size = new System.Drawing.Size(650, 32);
            this.labelResultTitle.TabIndex = 3;
            this.labelResultTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxResultRegistEvvelia
            // 
            this.textBoxResultRegistEvvelia.Location = new System.Drawing.Point(47, 162);
            this.textBoxResultRegistEvvelia.MaxLength = 0;
            this.textBoxResultRegistEvvelia.Multiline = true;
            this.textBoxResultRegistEvvelia.Name = "textBoxResultRegistEvvelia";
            this.textBoxResultRegistEvvelia.ReadOnly = true;
            this.textBoxResultRegistEvvelia.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResultRegistEvvelia.Size = new System.Drawing.Size(650, 282);
            this.textBoxResultRegistEvvelia.TabIndex = 4;
            this.textBoxResultRegistEvvelia.WordWrap = false;
            // 
            // buttonDisplayHistory
            // 
            this.buttonDisplayHistory.ActiveOn = false;
            this.buttonDisplayHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.buttonDisplayHistory.BoldFont = true;
            this.buttonDisplayHistory.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonDisplayHistory.ForeColor = System.Drawing.Color.Black;
            this.buttonDisplayHistory.Location = new System.Drawing.Point(528, 15);
            this.buttonDisplayHistory.Name = "buttonDisplayHistory";
            this.buttonDisplayHistory.Size = new System.Drawing.Size(180, 30);
            this.buttonDisplayHistory.TabIndex = 8;
            this.buttonDisplayHistory.Text = "登録履歴を表示する";
            this.buttonDisplayHistory.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonDisplayHistory.UseVisualStyleBackColor = false;
            this.buttonDisplayHistory.Click += new System.EventHandler(this.buttonDisplayHistory_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.ActiveOn = false;
            this.buttonLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(212)))), ((int)(((byte)(255)))));
            this.buttonLogin.BoldFont = true;
            this.buttonLogin.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonLogin.ForeColor = System.Drawing.Color.Black;
            this.buttonLogin.Location = new System.Drawing.Point(528, 45);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(180, 30);
            this.buttonLogin.TabIndex = 9;
            this.buttonLogin.Text = "ログアウト";
            this.buttonLogin.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonLogin.UseVisualStyleBackColor = false;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonBackToRegist
            // 
            this.buttonBackToRegist.ActiveOn = false;
            this.buttonBackToRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.buttonBackToRegist.BoldFont = true;
            this.buttonBackToRegist.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonBackToRegist.ForeColor = System.Drawing.Color.Black;
            this.buttonBackToRegist.Location = new System.Drawing.Point(31, 450);
            this.buttonBackToRegist.Name = "buttonBackToRegist";
            this.buttonBackToRegist.Size = new System.Drawing.Size(180, 38);
            this.buttonBackToRegist.TabIndex = 5;
            this.buttonBackToRegist.Text = "登録画面に戻る";
            this.buttonBackToRegist.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonBackToRegist.UseVisualStyleBackColor = false;
            this.buttonBackToRegist.Click += new System.EventHandler(this.buttonBackToRegist_Click);
            // 
            // buttonAbort
            // 
            this.buttonAbort.ActiveOn = false;
            this.buttonAbort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(176)))));
            this.buttonAbort.BoldFont = true;
            this.buttonAbort.Enabled = false;
            this.buttonAbort.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonAbort.ForeColor = System.Drawing.Color.Black;
            this.buttonAbort.Location = new System.Drawing.Point(280, 450);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(180, 38);
            this.buttonAbort.TabIndex = 6;
            this.buttonAbort.Text = "中止";
            this.buttonAbort.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonAbort.UseVisualStyleBackColor = false;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.ActiveOn = false;
            this.buttonExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.buttonExit.BoldFont = true;
            this.buttonExit.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonExit.ForeColor = System.Drawing.Color.Black;
            this.buttonExit.Location = new System.Drawing.Point(528, 450);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(180, 38);
            this.buttonExit.TabIndex = 7;
            this.buttonExit.Text = "終了";
            this.buttonExit.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // linkHelp
            // 
            this.linkHelp.BackColor = System.Drawing.Color.Transparent;
            this.linkHelp.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.linkHelp.ForeColor = System.Drawing.Color.Black;
            this.linkHelp.Location = new System.Drawing.Point(271, 500);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(93, 23);
            this.linkHelp.TabIndex = 12;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "ヘルプ";
            this.linkHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // linkPrivacyPolicy
            // 
            this.linkPrivacyPolicy.BackColor = System.Drawing.Color.Transparent;
            this.linkPrivacyPolicy.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.linkPrivacyPolicy.ForeColor = System.Drawing.Color.Black;
            this.linkPrivacyPolicy.Location = new System.Drawing.Point(125, 500);
            this.linkPrivacyPolicy.Name = "linkPrivacyPolicy";
            this.linkPrivacyPolicy.Size = new System.Drawing.Size(134, 23);
            this.linkPrivacyPolicy.TabIndex = 11;
            this.linkPrivacyPolicy.TabStop = true;
            this.linkPrivacyPolicy.Text = "プライバシーポリシー";
            this.linkPrivacyPolicy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPrivacyPolicy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPrivacyPolicy_LinkClicked);
            // 
            // linkTerms
            // 
            this.linkTerms.BackColor = System.Drawing.Color.Transparent;
            this.linkTerms.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.linkTerms.ForeColor = System.Drawing.Color.Black;
            this.linkTerms.Location = new System.Drawing.Point(24, 500);
            this.linkTerms.Name = "linkTerms";
            this.linkTerms.Size = new System.Drawing.Size(93, 23);
            this.linkTerms.TabIndex = 10;
            this.linkTerms.TabStop = true;
            this.linkTerms.Text = "利用規約";
            this.linkTerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTerms_LinkClicked);
            // 
            // labelPageTitle
            // 
            this.labelPageTitle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelPageTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelPageTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPageTitle.ForeColor = System.Drawing.Color.Black;
            this.labelPageTitle.Location = new System.Drawing.Point(28, 87);
            this.labelPageTitle.Name = "labelPageTitle";
            this.labelPageTitle.Size = new System.Drawing.Size(680, 29);
            this.labelPageTitle.TabIndex = 2;
            this.labelPageTitle.Text = " 登録結果";
            this.labelPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopyRight
            // 
            this.labelCopyRight.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyRight.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.labelCopyRight.ForeColor = System.Drawing.Color.Black;
            this.labelCopyRight.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelCopyRight.Location = new System.Drawing.Point(202, 523);
            this.labelCopyRight.Name = "labelCopyRight";
            this.labelCopyRight.Size = new System.Drawing.Size(526, 28);
            this.labelCopyRight.TabIndex = 13;
            this.labelCopyRight.Text = "HANJO会計連携ツール [Ver. 1.0.0] © 2017 DORDARIO COMPUTER CO., LTD.";
            this.labelCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureEvveliaLogo
            // 
            this.pictureEvveliaLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureEvveliaLogo.BackgroundImage = global::DORDARIO.ECR.ValdeMex.Properties.Resources.HANJOLOGO;
            this.pictureEvveliaLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEvveliaLogo.Image = global::DORDARIO.ECR.ValdeMex.Properties.Resources.HANJOLOGO;
            this.pictureEvveliaLogo.InitialImage = global::DORDARIO.ECR.ValdeMex.Properties.Resources.HANJOLOGO;
            this.pictureEvveliaLogo.Location = new System.Drawing.Point(31, 21);
            this.pictureEvveliaLogo.Name = "pictureEvveliaLogo";
            this.pictureEvveliaLogo.Size = new System.Drawing.Size(136, 44);
            this.pictureEvveliaLogo.TabIndex = 52;
            this.pictureEvveliaLogo.TabStop = false;
            this.pictureEvveliaLogo.Click += new System.EventHandler(this.pictureEvveliaLogo_Click);
            // 
            // InnerFormResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DORDARIO.ECR.ValdeMex.Properties.Resources.BackgroundMain;
            this.ClientSize = new System.Drawing.Size(740, 560);
            this.Controls.Add(this.labelECRName);
            this.Controls.Add(this.labelECRType);
            this.Controls.Add(this.labelResultTitle);
            this.Controls.Add(this.textBoxResultRegistEvvelia);
            this.Controls.Add(this.buttonDisplayHistory);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonBackToRegist);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.linkPrivacyPolicy);
            this.Controls.Add(this.linkTerms);
            this.Controls.Add(this.labelPageTitle);
            this.Controls.Add(this.labelCopyRight);
            this.Controls.Add(this.pictureEvveliaLogo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "InnerFormResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HANJO会計連携ツール";
            this.Load += new System.EventHandler(this.InnerFormResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DORDARIO.ECR.ValdeMex.SmoothingLabel labelECRName;
        private DORDARIO.ECR.ValdeMex.SmoothingLabel labelECRType;
        private DORDARIO.ECR.ValdeMex.SmoothingLabel labelResultTitle;
        private System.Windows.Forms.TextBox textBoxResultRegistEvvelia;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonDisplayHistory;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonLogin;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonBackToRegist;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonAbort;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonExit;
        private DORDARIO.ECR.ValdeMex.SmoothingLinkLabel linkHelp;
        private DORDARIO.ECR.ValdeMex.SmoothingLinkLabel linkPrivacyPolicy;
        private DORDARIO.ECR.ValdeMex.SmoothingLinkLabel linkTerms;
        private DORDARIO.ECR.ValdeMex.SmoothingLabel labelPageTitle;
        private DORDARIO.ECR.ValdeMex.SmoothingLabel labelCopyRight;
        private System.Windows.Forms.PictureBox pictureEvveliaLogo;
    }
}
