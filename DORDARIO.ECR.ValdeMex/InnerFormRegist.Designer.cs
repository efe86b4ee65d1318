namespace DORDARIO.ECR.ValdeMex
{
    partial class InnerFormRegist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerFormRegist));
            this.labelLastRegistTime = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelECRName = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelECRType = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.checkBoxNextShowRegSetting = new DORDARIO.ECR.ValdeMex.SmoothingCheckBox();
            this.comboBoxDriveLetter = new System.Windows.Forms.ComboBox();
            this.smoothingLabel1 = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelSettingFileExplain = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelDriveLetter = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelRegistDataExplain = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.buttonDisplayHistory = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonLogin = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonExit = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonRegist = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.linkHelp = new DORDARIO.ECR.ValdeMex.SmoothingLinkLabel();
            this.linkPrivacyPolicy = new DORDARIO.ECR.ValdeMex.SmoothingLinkLabel();
            this.linkTerms = new DORDARIO.ECR.ValdeMex.SmoothingLinkLabel();
            this.labelPageTitle = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.labelCopyRight = new DORDARIO.ECR.ValdeMex.SmoothingLabel();
            this.pictureEvveliaLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLastRegistTime
            // 
            this.labelLastRegistTime.BackColor = System.Drawing.Color.Transparent;
            this.labelLastRegistTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLastRegistTime.ForeColor = System.Drawing.Color.Blue;
            this.labelLastRegistTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLastRegistTime.Location = new System.Drawing.Point(310, 237);
            this.labelLastRegistTime.Name = "labelLastRegistTime";
            this.labelLastRegistTime.Size = new System.Drawing.Size(385, 27);
            this.labelLastRegistTime.TabIndex = 7;
            this.labelLastRegistTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // checkBoxNextShowRegSetting
            // 
            this.checkBoxNextShowRegSetting.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNextShowRegSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxNextShowRegSetting.ForeColor = System.Drawing.Color.Black;
            this.checkBoxNextShowRegSetting.Location = new System.Drawing.Point(74, 343);
            this.checkBoxNextShowRegSetting.Name = "checkBoxNextShowRegSetting";
            this.checkBoxNextShowRegSetting.Size = new System.Drawing.Size(335, 37);
            this.checkBoxNextShowRegSetting.TabIndex = 9;
            this.checkBoxNextShowRegSetting.Text = "消費税設定の確認画面を表示しない。";
            this.checkBoxNextShowRegSetting.UseVisualStyleBackColor = false;
            this.checkBoxNextShowRegSetting.CheckedChanged += new System.EventHandler(this.checkBoxNextShowRegSetting_CheckedChanged);
            // 
            // comboBoxDriveLetter
            // 
            this.comboBoxDriveLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDriveLetter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDriveLetter.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxDriveLetter.FormattingEnabled = true;
            this.comboBoxDriveLetter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxDriveLetter.Location = new System.Drawing.Point(192, 237);
            this.comboBoxDriveLetter.Name = "comboBoxDriveLetter";
            this.comboBoxDriveLetter.Size = new System.Drawing.Size(92, 24);
            this.comboBoxDriveLetter.TabIndex = 6;
            // 
            // smoothingLabel1
            // 
            this.smoothingLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.smoothingLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.smoothingLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.smoothingLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.smoothingLabel1.Location = new System.Drawing.Point(44, 174);
            this.smoothingLabel1.Name = "smoothingLabel1";
            this.smoothingLabel1.Size = new System.Drawing.Size(30, 32);
            this.smoothingLabel1.TabIndex = 3;
            this.smoothingLabel1.Text = "■";
            this.smoothingLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSettingFileExplain
            // 
            this.labelSettingFileExplain.BackColor = System.Drawing.Color.Transparent;
            this.labelSettingFileExplain.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSettingFileExplain.ForeColor = System.Drawing.Color.Black;
            this.labelSettingFileExplain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSettingFileExplain.Location = new System.Drawing.Point(71, 279);
            this.labelSettingFileExplain.Name = "labelSettingFileExplain";
            this.labelSettingFileExplain.Size = new System.Drawing.Size(626, 51);
            this.labelSettingFileExplain.TabIndex = 8;
            this.labelSettingFileExplain.Text = "SDカードには、レジスターの設定ファイルも保存してください。\r\n設定ファイル内の消費税情報を使用します。";
            this.labelSettingFileExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDriveLetter
            // 
            this.labelDriveLetter.BackColor = System.Drawing.Color.Transparent;
            this.labelDriveLetter.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDriveLetter.ForeColor = System.Drawing.Color.Black;
            this.labelDriveLetter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDriveLetter.Location = new System.Drawing.Point(70, 237);
            this.labelDriveLetter.Name = "labelDriveLetter";
            this.labelDriveLetter.Size = new System.Drawing.Size(118, 27);
            this.labelDriveLetter.TabIndex = 5;
            this.labelDriveLetter.Text = "ドライブ文字(&D)";
            this.labelDriveLetter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegistDataExplain
            // 
            this.labelRegistDataExplain.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelRegistDataExplain.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRegistDataExplain.ForeColor = System.Drawing.Color.Black;
            this.labelRegistDataExplain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRegistDataExplain.Location = new System.Drawing.Point(71, 174);
            this.labelRegistDataExplain.Name = "labelRegistDataExplain";
            this.labelRegistDataExplain.Size = new System.Drawing.Size(626, 32);
            this.labelRegistDataExplain.TabIndex = 4;
            this.labelRegistDataExplain.Text = "売上データをHANJO会計サービスへ登録します。";
            this.labelRegistDataExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.buttonDisplayHistory.TabIndex = 11;
            this.buttonDisplayHistory.Text = "登録履歴を表示する";
            this.buttonDisplayHistory.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonDisplayHistory.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonDisplayHistory.UseVisualStyleBackColor = false;
            this.buttonDisplayHistory.Click += new System.EventHandler(this.buttonHistory_Click);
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
            this.buttonLogin.TabIndex = 12;
            this.buttonLogin.Text = "ログアウト";
            this.buttonLogin.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonLogin.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonLogin.UseVisualStyleBackColor = false;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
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
            this.buttonExit.TabIndex = 13;
            this.buttonExit.Text = "終了";
            this.buttonExit.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonRegist
            // 
            this.buttonRegist.ActiveOn = false;
            this.buttonRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(212)))), ((int)(((byte)(255)))));
            this.buttonRegist.BoldFont = true;
            this.buttonRegist.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonRegist.ForeColor = System.Drawing.Color.Black;
            this.buttonRegist.Location = new System.Drawing.Point(31, 450);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(180, 38);
            this.buttonRegist.TabIndex = 10;
            this.buttonRegist.Text = "登録";
            this.buttonRegist.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonRegist.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonRegist.UseVisualStyleBackColor = false;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // linkHelp
            // 
            this.linkHelp.BackColor = System.Drawing.Color.Transparent;
            this.linkHelp.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.linkHelp.ForeColor = System.Drawing.Color.Black;
            this.linkHelp.Location = new System.Drawing.Point(271, 500);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(93, 23);
            this.linkHelp.TabIndex = 16;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "ヘルプ";
            this.linkHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked_1);
            // 
            // linkPrivacyPolicy
            // 
            this.linkPrivacyPolicy.BackColor = System.Drawing.Color.Transparent;
            this.linkPrivacyPolicy.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.linkPrivacyPolicy.ForeColor = System.Drawing.Color.Black;
            this.linkPrivacyPolicy.Location = new System.Drawing.Point(125, 500);
            this.linkPrivacyPolicy.Name = "linkPrivacyPolicy";
            this.linkPrivacyPolicy.Size = new System.Drawing.Size(134, 23);
            this.linkPrivacyPolicy.TabIndex = 15;
            this.linkPrivacyPolicy.TabStop = true;
            this.linkPrivacyPolicy.Text = "プライバシーポリシー";
            this.linkPrivacyPolicy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPrivacyPolicy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPrivacyPolicy_LinkClicked_1);
            // 
            // linkTerms
            // 
            this.linkTerms.BackColor = System.Drawing.Color.Transparent;
            this.linkTerms.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.linkTerms.ForeColor = System.Drawing.Color.Black;
            this.linkTerms.Location = new System.Drawing.Point(24, 500);
            this.linkTerms.Name = "linkTerms";
            this.linkTerms.Size = new System.Drawing.Size(93, 23);
            this.linkTerms.TabIndex = 14;
            this.linkTerms.TabStop = true;
            this.linkTerms.Text = "利用規約";
            this.linkTerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTerms_LinkClicked_1);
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
            this.labelPageTitle.Text = " データ連携";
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
            this.labelCopyRight.TabIndex = 17;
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
            // InnerFormRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DORDARIO.ECR.ValdeMex.Properties.Resources.BackgroundMain;
            this.ClientSize = new System.Drawing.Size(740, 560);
            this.Controls.Add(this.labelLastRegistTime);
            this.Controls.Add(this.labelECRName);
            this.Controls.Add(this.labelECRType);
            this.Controls.Add(this.checkBoxNextShowRegSetting);
            this.Controls.Add(this.comboBoxDriveLetter);
            this.Controls.Add(this.smoothingLabel1);
            this.Controls.Add(this.labelSettingFileExplain);
            this.Controls.Add(this.labelDriveLetter);
            this.Controls.Add(this.labelRegistDataExplain);
            this.Controls.Add(this.buttonDisplayHistory);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonRegist);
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
            this.Name = "InnerFormRegist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HANJO会計連携ツール";
            this.Load += new System.EventHandler(this.InnerFormRegist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
