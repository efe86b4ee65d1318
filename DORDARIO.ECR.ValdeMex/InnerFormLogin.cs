/*
 * Runs the login screen shown inside the main frame. On load it reuses a service manager or
 * creates one, which reads the saved login info, then fills the user and password boxes from it.
 * The login button copies the inputs and the keep-logged-in choice into that manager and calls its
 * login. When the Web API error code is zero, it saves the credentials and proxy settings and
 * switches the main frame to the registration screen. The other buttons and links hand off to the
 * main frame to open a browser link, the help PDF, the history, registration, or to close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using DORDARIO.ECR.ValdeMex.Properties;

namespace DORDARIO.ECR.ValdeMex {
	public class InnerFormLogin : EvveliaFormBase {
		// ログイン処理クラス
		private EvveliaSerivceManager _loginMgr = null;
		/// <summary>
		/// If a manager is set here before the form loads, the load handler skips creating one and
		/// skips reading the saved login info.
		/// </summary>
		public EvveliaSerivceManager LoginMgr { get => _loginMgr; set => _loginMgr = value; }

		// 文字バッファサイズ
		private const int sizeBuffer = 256;


        // 画面ロード時
        private void DispLogin_Load(object sender, EventArgs e) {

			// 管理クラス
			if (null == _loginMgr) {
				// Only a manager created here reads the saved info, so state already held by a
				// manager set through LoginMgr is kept.
				_loginMgr = new EvveliaSerivceManager(EvveliaMainFrm);

				// ログイン情報読み込み
				_loginMgr.ReadLoginInfo();
			}

			// 認証失敗時
			if( _loginMgr.IsAuthenticationFailed()) {

				// 認証 失敗時
				labelFailedAuthentication.Visible = true;
			} else {

				// 未表示
				labelFailedAuthentication.Visible = false;
			}

			// ユーザコード
			textBoxLoginId.Text = _loginMgr.ServiceUser;

			// パスワード
			// ユーザー指定なしの場合、ログインできない。例外のせずに、何もしない
			if( 0 < _loginMgr.ServiceUser.Length ){
				// The password is filled only when a stored user exists; with an empty user, the
				// password box is left as it is.
				textBoxLoginPass.Text = _loginMgr.ServicePass;
			}
		}

        // ｢ログイン｣ボタンクリック
        private void buttonLogin_Click(object sender, EventArgs e) {
			try {
				// The login call takes no arguments, so these values must be copied into the
				// manager before it runs.
				_loginMgr.ServiceUser = textBoxLoginId.Text;
				_loginMgr.ServicePass = textBoxLoginPass.Text;

				_loginMgr.AutoLoginFlag = checkBoxStillLogin.Checked;

				// ログインを試行
				_loginMgr.LoginEvveliaService();

			} catch (WebException we) {

				// 通信できない
				CmnClsCS.CmnClsMessageBox(Handle
					, EvveliaResourceMgr.GetResString("WarningCantConnnect") + "\r\n" + we.Message
					, Text, CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
				// On a connection failure, the warning shows the exception text and returns, so
				// nothing is saved and the screen stays.
				return;

			} catch (Exception ex) {
				// Any other error is logged with its stack trace before being rethrown to the
				// caller.
				LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
				throw ex;
			}

			// Web API上エラー ⇒ ログイン認証失敗
			if (_loginMgr.ErrorProxyAuthentication) {
				// A proxy authentication error ends the handler here, with no label change and no
				// save.
				return;
			}

			// WebAPI エラーなし
			if (_loginMgr.WebApiErrCode == 0) {

				// 認証情報を記憶
				_loginMgr.WriteServiceLoginInfo();

				// プロキシ情報を設定ファイルに保存
				_loginMgr.WriteProxyLoginInfo();

				// 画面制御
				EvveliaMainFrm.ShowFormRegist();

			} else if (_loginMgr.IsAuthenticationFailed()) {

				// 認証 失敗時
				labelFailedAuthentication.Visible = true;
				// Clears only the password and moves focus to the user box; a nonzero code that is
				// not an authentication failure changes nothing on screen.
				textBoxLoginPass.Text = "";
				textBoxLoginId.Focus();
			}
		}


		//
		// リンク作成
		//
		#region Link

		// ｢パスワードを忘れた方(Webブラウザを表示します)｣
		private void linkForgotPass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The main frame gets the link control and a resource key that names the address.
            EvveliaMainFrm.VisitLink(linkForgotPass, "URI_PASSRESET");
        }


		// ｢利用規約｣
		private void linkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            EvveliaMainFrm.VisitLink(linkTerms, "URI_TERMS");
        }



		// ｢プライバシーポリシー｣
		private void linkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_PRIVACY");
        }

		// ｢ヘルプ｣
		private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			EvveliaMainFrm.ShowToolPDFFile();
		}

		// ｢会計へ進む｣
		private void buttonKaikei_Click(object sender, EventArgs e) {
			// Goes to the registration screen without logging in.
			EvveliaMainFrm.ShowFormRegist();
		}

		#endregion

		//
		// ｢登録履歴を表示する｣をクリックした場合
		//
		private void buttonDisplayHistory_Click(object sender, EventArgs e) {
			EvveliaMainFrm.ShowFormHistory();
		}

        // ｢HANJO株式会社｣ロゴ をクリック
		private void pictureEvveliaLogo_Click(object sender, EventArgs e) {
			EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_HANJOTOWN");
		}

		//
		// 終了ボタン
		//
		private void buttonExit_Click(object sender, EventArgs e) {
			EvveliaMainFrm.ApplicationClose();
		}

		//
		// 破棄
		//
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerFormLogin));
			this.buttonExit = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
			this.buttonLogin = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
			this.pictureEvveliaLogo = new System.Windows.Forms.PictureBox();
			this.textBoxLoginPass = new System.Windows.Forms.TextBox();
			this.textBoxLoginId = new System.Windows.Forms.TextBox();
			this.linkHelp = new SmoothingLinkLabel();
			this.linkPrivacyPolicy = new SmoothingLinkLabel();
			this.linkTerms = new SmoothingLinkLabel();
			this.linkForgotPass = new SmoothingLinkLabel();
			this.checkBoxStillLogin = new SmoothingCheckBox();
			this.labelPageTitle = new SmoothingLabel();
			this.labelPassword = new SmoothingLabel();
			this.labelFailedAuthentication = new SmoothingLabel();
			this.smoothingLabel2 = new SmoothingLabel();
			this.labelUserCode = new SmoothingLabel();
			this.labelCopyRight = new SmoothingLabel();
			this.buttonDisplayHistory = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
			this.labelRectangleMark1 = new SmoothingLabel();
			this.labelRectangleMark2 = new SmoothingLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).BeginInit();
			this.SuspendLayout();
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
			this.buttonExit.TabIndex = 0;
			this.buttonExit.Text = "終了";
			this.buttonExit.TextPos = CmnClsCS.EnumTextPos.eTextPosRight;
			this.buttonExit.UseVisualStyleBackColor = false;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonLogin
			// 
			this.buttonLogin.ActiveOn = false;
			this.buttonLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(212)))), ((int)(((byte)(255)))));
			this.buttonLogin.BoldFont = true;
			this.buttonLogin.Font = new System.Drawing.Font("メイリオ", 9F);
			this.buttonLogin.ForeColor = System.Drawing.Color.Black;
			this.buttonLogin.Location = new System.Drawing.Point(31, 450);
			this.buttonLogin.Name = "buttonLogin";
			this.buttonLogin.Size = new System.Drawing.Size(180, 38);
			this.buttonLogin.TabIndex = 16;
			this.buttonLogin.Text = "ログイン";
			this.buttonLogin.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.buttonLogin.TextPos = CmnClsCS.EnumTextPos.eTextPosRight;
			this.buttonLogin.UseVisualStyleBackColor = false;
			this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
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
			this.pictureEvveliaLogo.TabIndex = 50;
			this.pictureEvveliaLogo.TabStop = false;
			this.pictureEvveliaLogo.Click += new System.EventHandler(this.pictureEvveliaLogo_Click);
			// 
			// textBoxLoginPass
			// 
			this.textBoxLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxLoginPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxLoginPass.Location = new System.Drawing.Point(40, 303);
			this.textBoxLoginPass.MaxLength = 220;
			this.textBoxLoginPass.Name = "textBoxLoginPass";
			this.textBoxLoginPass.PasswordChar = '●';
			this.textBoxLoginPass.Size = new System.Drawing.Size(653, 23);
			this.textBoxLoginPass.TabIndex = 12;
			// 
			// textBoxLoginId
			// 
			this.textBoxLoginId.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxLoginId.ForeColor = System.Drawing.Color.Black;
			this.textBoxLoginId.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxLoginId.Location = new System.Drawing.Point(40, 231);
			this.textBoxLoginId.MaxLength = 220;
			this.textBoxLoginId.Name = "textBoxLoginId";
			this.textBoxLoginId.Size = new System.Drawing.Size(653, 23);
			this.textBoxLoginId.TabIndex = 9;
			// 
			// linkHelp
			// 
			this.linkHelp.BackColor = System.Drawing.Color.Transparent;
			this.linkHelp.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.linkHelp.ForeColor = System.Drawing.Color.Black;
			this.linkHelp.Location = new System.Drawing.Point(271, 500);
			this.linkHelp.Name = "linkHelp";
			this.linkHelp.Size = new System.Drawing.Size(93, 23);
			this.linkHelp.TabIndex = 3;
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
			this.linkPrivacyPolicy.TabIndex = 2;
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
			this.linkTerms.TabIndex = 1;
			this.linkTerms.TabStop = true;
			this.linkTerms.Text = "利用規約";
			this.linkTerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTerms_LinkClicked);
			// 
			// linkForgotPass
			// 
			this.linkForgotPass.BackColor = System.Drawing.Color.Transparent;
			this.linkForgotPass.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linkForgotPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(122)))), ((int)(((byte)(183)))));
			this.linkForgotPass.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(96)))), ((int)(((byte)(144)))));
			this.linkForgotPass.Location = new System.Drawing.Point(356, 333);
			this.linkForgotPass.Name = "linkForgotPass";
			this.linkForgotPass.Size = new System.Drawing.Size(337, 30);
			this.linkForgotPass.TabIndex = 14;
			this.linkForgotPass.TabStop = true;
			this.linkForgotPass.Text = "> パスワードを忘れた方 (WEBを表示します）";
			this.linkForgotPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkForgotPass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkForgotPass_LinkClicked);
			// 
			// checkBoxStillLogin
			// 
			this.checkBoxStillLogin.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxStillLogin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.checkBoxStillLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(122)))), ((int)(((byte)(183)))));
			this.checkBoxStillLogin.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(96)))), ((int)(((byte)(144)))));
			this.checkBoxStillLogin.Location = new System.Drawing.Point(40, 333);
			this.checkBoxStillLogin.Name = "checkBoxStillLogin";
			this.checkBoxStillLogin.Size = new System.Drawing.Size(219, 30);
			this.checkBoxStillLogin.TabIndex = 13;
			this.checkBoxStillLogin.Text = "ログインしたままにする";
			this.checkBoxStillLogin.UseVisualStyleBackColor = false;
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
			this.labelPageTitle.TabIndex = 1;
			this.labelPageTitle.Text = " ログイン";
			this.labelPageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPassword
			// 
			this.labelPassword.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.labelPassword.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelPassword.ForeColor = System.Drawing.Color.Black;
			this.labelPassword.Location = new System.Drawing.Point(67, 266);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(626, 32);
			this.labelPassword.TabIndex = 11;
			this.labelPassword.Text = " パスワード";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFailedAuthentication
			// 
			this.labelFailedAuthentication.BackColor = System.Drawing.Color.Transparent;
			this.labelFailedAuthentication.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelFailedAuthentication.ForeColor = System.Drawing.Color.Red;
			this.labelFailedAuthentication.Location = new System.Drawing.Point(40, 375);
			this.labelFailedAuthentication.Name = "labelFailedAuthentication";
			this.labelFailedAuthentication.Size = new System.Drawing.Size(653, 28);
			this.labelFailedAuthentication.TabIndex = 15;
			this.labelFailedAuthentication.Text = "認証に失敗しました。";
			this.labelFailedAuthentication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// smoothingLabel2
			// 
			this.smoothingLabel2.BackColor = System.Drawing.Color.Transparent;
			this.smoothingLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.smoothingLabel2.ForeColor = System.Drawing.Color.Black;
			this.smoothingLabel2.Location = new System.Drawing.Point(40, 138);
			this.smoothingLabel2.Name = "smoothingLabel2";
			this.smoothingLabel2.Size = new System.Drawing.Size(653, 43);
			this.smoothingLabel2.TabIndex = 3;
			this.smoothingLabel2.Text = "お客様のメールアドレスとパスワードを指定して「ログイン」ボタンを押してください。\r\nネットレジサービスのユーザーコードとパスワードでもログインできます。";
			// 
			// labelUserCode
			// 
			this.labelUserCode.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.labelUserCode.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelUserCode.ForeColor = System.Drawing.Color.Black;
			this.labelUserCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelUserCode.Location = new System.Drawing.Point(67, 196);
			this.labelUserCode.Name = "labelUserCode";
			this.labelUserCode.Size = new System.Drawing.Size(626, 32);
			this.labelUserCode.TabIndex = 7;
			this.labelUserCode.Text = "メールアドレス（またはネットレジサービスのユーザーコード）";
			this.labelUserCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.labelCopyRight.TabIndex = 4;
			this.labelCopyRight.Text = "HANJO会計連携ツール [Ver. 1.0.0] © 2017 DORDARIO COMPUTER CO., LTD.";
			this.labelCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.buttonDisplayHistory.TabIndex = 17;
			this.buttonDisplayHistory.Text = "登録履歴を表示する";
			this.buttonDisplayHistory.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.buttonDisplayHistory.TextPos = CmnClsCS.EnumTextPos.eTextPosRight;
			this.buttonDisplayHistory.UseVisualStyleBackColor = false;
			this.buttonDisplayHistory.Click += new System.EventHandler(this.buttonDisplayHistory_Click);
			// 
			// labelRectangleMark1
			// 
			this.labelRectangleMark1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.labelRectangleMark1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelRectangleMark1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.labelRectangleMark1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRectangleMark1.Location = new System.Drawing.Point(40, 196);
			this.labelRectangleMark1.Name = "labelRectangleMark1";
			this.labelRectangleMark1.Size = new System.Drawing.Size(30, 32);
			this.labelRectangleMark1.TabIndex = 5;
			this.labelRectangleMark1.Text = "■";
			this.labelRectangleMark1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelRectangleMark2
			// 
			this.labelRectangleMark2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.labelRectangleMark2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelRectangleMark2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.labelRectangleMark2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRectangleMark2.Location = new System.Drawing.Point(40, 266);
			this.labelRectangleMark2.Name = "labelRectangleMark2";
			this.labelRectangleMark2.Size = new System.Drawing.Size(30, 32);
			this.labelRectangleMark2.TabIndex = 10;
			this.labelRectangleMark2.Text = "■";
			this.labelRectangleMark2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DispLogin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::DORDARIO.ECR.ValdeMex.Properties.Resources.BackgroundMain;
			this.ClientSize = new System.Drawing.Size(740, 560);
			this.Controls.Add(this.buttonDisplayHistory);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonLogin);
			this.Controls.Add(this.pictureEvveliaLogo);
			this.Controls.Add(this.linkHelp);
			this.Controls.Add(this.linkPrivacyPolicy);
			this.Controls.Add(this.linkTerms);
			this.Controls.Add(this.linkForgotPass);
			this.Controls.Add(this.checkBoxStillLogin);
			this.Controls.Add(this.labelPageTitle);
			this.Controls.Add(this.textBoxLoginPass);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxLoginId);
			this.Controls.Add(this.labelFailedAuthentication);
			this.Controls.Add(this.smoothingLabel2);
			this.Controls.Add(this.labelRectangleMark2);
			this.Controls.Add(this.labelRectangleMark1);
			this.Controls.Add(this.labelUserCode);
			this.Controls.Add(this.labelCopyRight);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "InnerFormLogin";
			this.Text = "HANJO会計連携ツール";
			this.Load += new System.EventHandler(this.DispLogin_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		//
		// メンバー定義
		//
		#region member


		IContainer components;
		private SmoothingLabel labelCopyRight;
		private SmoothingLabel labelUserCode;
		private TextBox textBoxLoginId;
		private SmoothingLabel labelPassword;
		private SmoothingLabel smoothingLabel2;
		private TextBox textBoxLoginPass;
		private SmoothingLabel labelPageTitle;
		private SmoothingCheckBox checkBoxStillLogin;
		private SmoothingLinkLabel linkForgotPass;
		private SmoothingLinkLabel linkHelp;
		private SmoothingLinkLabel linkPrivacyPolicy;
		private SmoothingLinkLabel linkTerms;
		private SmoothingLabel labelFailedAuthentication;
		private PictureBox pictureEvveliaLogo;
		private CsECRCV16.Controls.ColorButton buttonExit;
		private CsECRCV16.Controls.ColorButton buttonLogin;
		private CsECRCV16.Controls.ColorButton buttonDisplayHistory;
		private SmoothingLabel labelRectangleMark1;
		private SmoothingLabel labelRectangleMark2;
		#endregion


		//
		// コンストラクタ
		//
		public InnerFormLogin(EvveliaMainFrame mainFrameArg) {
			// The container is created so that Dispose can release it; the main frame is stored
			// before Load runs, because the load and click handlers use it.
			components = new System.ComponentModel.Container();

			// ログイン画面デザイナー
			InitializeComponent();

			// メインフレームを記憶
			EvveliaMainFrm = mainFrameArg;
		}
	}
}
