/*
 * Asks for proxy credentials in a modal dialog. The caller sets ProxyUser, ProxyPass and
 * UriAuthority before showing it, and the Load handler copies them into the controls. After an OK
 * result the properties hold what was typed. On Cancel they keep the values the caller gave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex {
    public class InputProxyPassDlg : Form {
        private System.ComponentModel.IContainer components;
        private PictureBox iconPictureBox;
        private Label titleLabel;
        private Label userNameLabel;
        private Label passwordLabel;
        private TextBox userNameTextBox;
        private TextBox passwordTextBox;
        private Button cancelButton;
        private Button okButton;
        private string _proxyUser = "";
        private string _proxyPass = "";
        private string _UriAuthority = "";

        public InputProxyPassDlg() {
            InitializeComponent();
            // SystemIcons.Question supplies the standard question icon; it is set here because the
            // designer code leaves the picture box empty.
            this.iconPictureBox.Image = SystemIcons.Question.ToBitmap();
        }

        public string ProxyUser {
            get { return _proxyUser; }
            set { _proxyUser = value; }
        }

        public string ProxyPass {
            get { return _proxyPass; }
            set { _proxyPass = value; }
        }

        public string UriAuthority {
            get { return _UriAuthority; }
            set { _UriAuthority = value; }
        }

        /// <summary>
        /// The stored password is shown only when a user name is present. The title is rebuilt from
        /// the ProxyServer and RequestUserPass resources around the authority only when an
        /// authority was given; otherwise the designer text stays.
        /// </summary>
        private void InputProxyPassDlg_Load(object sender, System.EventArgs e) {
            this.userNameTextBox.Text = _proxyUser;
            if( _proxyUser.Length > 0 ) {
                this.passwordTextBox.Text = _proxyPass;
            }
            if( _UriAuthority.Length > 0 ) {
                String strPreText = EvveliaResourceMgr.GetResString("ProxyServer");
                String strAftText = EvveliaResourceMgr.GetResString("RequestUserPass");
                String strShowText = strPreText + _UriAuthority + strAftText;
                this.titleLabel.Text = strShowText;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e) {
            _proxyUser = this.userNameTextBox.Text;
            _proxyPass = this.passwordTextBox.Text;
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, System.EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Location = new System.Drawing.Point(15, 9);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(33, 33);
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(80, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(419, 33);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "プロキシがユーザー名とパスワードを要求しています。";
            // 
            // userNameLabel
            // 
            this.userNameLabel.Location = new System.Drawing.Point(11, 55);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(65, 26);
            this.userNameLabel.TabIndex = 1;
            this.userNameLabel.Text = "ユーザー名：";
            this.userNameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(11, 82);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(65, 26);
            this.passwordLabel.TabIndex = 3;
            this.passwordLabel.Text = "パスワード：";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userNameTextBox.Location = new System.Drawing.Point(81, 52);
            this.userNameTextBox.MaxLength = 256;
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(501, 20);
            this.userNameTextBox.TabIndex = 2;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.passwordTextBox.Location = new System.Drawing.Point(81, 79);
            this.passwordTextBox.MaxLength = 256;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '●';
            this.passwordTextBox.Size = new System.Drawing.Size(501, 20);
            this.passwordTextBox.TabIndex = 4;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(305, 114);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 29);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(193, 114);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(93, 29);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // InputProxyPassDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(594, 158);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.iconPictureBox);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputProxyPassDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザ名とパスワードを入力してください。";
            this.Load += new System.EventHandler(this.InputProxyPassDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
