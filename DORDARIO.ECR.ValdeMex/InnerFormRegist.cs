/*
 * Hosts the data-registration screen inside the main frame. On load it fills a drive-letter list
 * from the machine's drives, restores the saved drive and the "don't show" choice, and picks login
 * or logout text for the button. In remote mode it also shows the store and machine names read for
 * that drive. Clicking Register checks that the chosen drive's root exists and saves it on the
 * main frame. It then shows the result form in remote mode, or registers every register directly
 * in stand-alone mode. Navigation, links, help and exit are passed to EvveliaMainFrm, which the
 * constructor sets.
 */
using System;
using System.Collections;
using System.Web;
using System.Windows.Forms;
using System.IO;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using System.Data.Common;
using Microsoft.VisualBasic;
using System.Text;


namespace DORDARIO.ECR.ValdeMex
{
    public partial class InnerFormRegist: EvveliaFormBase
    {
        // バッファサイズ
        private const int sizeBuffer = 256;
        
        #region インスタンス
        /// <summary>
        /// Stays null until LoginMgr is assigned; Load reads it only once, so it must be set before
        /// the form loads for the button text to reflect it.
        /// </summary>
        EvveliaSerivceManager _loginMgr;
        private System.Windows.Forms.PictureBox pictureEvveliaLogo;
        
        #endregion

        #region コンポーネント

        /// <summary>
        /// Created and laid out by InitializeComponent; these fields only hold the references.
        /// </summary>
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonExit;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonRegist;
        private SmoothingLinkLabel linkHelp;
        private SmoothingLinkLabel linkPrivacyPolicy;
        private SmoothingLinkLabel linkTerms;
        private SmoothingLabel labelPageTitle;
        private SmoothingLabel labelCopyRight;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonLogin;
        private DORDARIO.ECR.CsECRCV16.Controls.ColorButton buttonDisplayHistory;
        private SmoothingLabel smoothingLabel1;
        private SmoothingLabel labelRegistDataExplain;
        private SmoothingLabel labelDriveLetter;
        private System.Windows.Forms.ComboBox comboBoxDriveLetter;
        private SmoothingLabel labelSettingFileExplain;
        private SmoothingCheckBox checkBoxNextShowRegSetting;
        private SmoothingLabel labelECRType;
        private SmoothingLabel labelECRName;
        private SmoothingLabel labelLastRegistTime;

        #endregion

        public InnerFormRegist(EvveliaMainFrame mainFrameArg)
        {
            // The container exists before InitializeComponent runs, so the designer's Dispose
            // override has something to release.
            components = new System.ComponentModel.Container();
            InitializeComponent();
            // Every click handler below delegates to this frame, so it must be non-null before any
            // event fires.
            EvveliaMainFrm = mainFrameArg;
        }

        /// <summary>
        /// Reads the saved settings first, because both the drive match and the remote-mode store
        /// lookup use the saved drive letter rather than the combo's selection.
        /// </summary>
        private void InnerFormRegist_Load(object sender, EventArgs e)
        {
            string defaultDriveLetter = RegisterInfomation.GetDriveLetter();
            // ドライブのコンボを初期化しておく
            int defaultIndex = -1;
            // Counts only the drives actually added, so it stays aligned with the combo's item
            // indexes.
            int no = 0;
            // 次回から表示しないか
            bool nofDisp = RegisterInfomation.GetNextShowWnd();
            // The CheckedChanged handler is already wired, so a saved true here fires it and
            // writes the same value back.
            this.checkBoxNextShowRegSetting.Checked = nofDisp;

            ArrayList drives = new ArrayList();

            DriveInfo[] driveList = System.IO.DriveInfo.GetDrives();
            foreach (DriveInfo info in driveList)
            {
                // A root such as "C:\" has length 3 and is cut to "C:"; roots of two characters or
                // fewer are skipped and do not advance the index.
                string drv = Path.GetPathRoot(info.Name);
                if (drv.Length > 2)
                {
                    drv = drv.Substring(0, 2);
                    drives.Add(drv);
                    if (defaultDriveLetter == drv)
                    {
                        defaultIndex = no;
                    }
                    no++;
                }
            }

            // Binding replaces any items, and each item is the two-character drive string that the
            // Register click later reads back through SelectedValue.
            this.comboBoxDriveLetter.DataSource = drives;

            // When no drive matches, defaultIndex stays -1 and nothing is set here.
            if (defaultIndex > 0)
            {
                this.comboBoxDriveLetter.SelectedIndex = defaultIndex;
            }

            //自動ログインしない場合 or ユーザー未登録の場合は、ログインボタン、それ以外はログアウトボタンを表示
            if (this._loginMgr == null)
            {
                // With no login manager, the button always offers login.
                SetLoginButtonText(true);
            }
            else if (this._loginMgr.AutoLoginFlag == true ||
                EvveliaMainFrm.CookieEvveliaService != null)
            {
                // Either auto-login or an existing service cookie counts as logged in, so the
                // button offers logout.
                SetLoginButtonText(false);
            }
            else
            {
                SetLoginButtonText(true);
            }

            // リモートモードで起動したときだけ処理
            if (!EvveliaMainFrm.RunningAloneMode)
            {
                int index = -1; 
                int storeNo = -1;
                int machineType = -1;
                StringBuilder machineIdentName = new StringBuilder(sizeBuffer);
                StringBuilder machineViewName = new StringBuilder(sizeBuffer);
                StringBuilder storeName = new StringBuilder(sizeBuffer);

                // The three buffers are filled by the call and keep their 256-character capacity;
                // index, storeNo and machineType come back by reference but are not shown.
                bool result = CV16MFCCS.GetRegisterInfoOfStore(
                    this.Handle, defaultDriveLetter, ref index, ref storeNo, ref machineType, machineIdentName, machineViewName, storeName);

                if (result == true)
                {
                    // The labels change only on success; otherwise they keep the empty text set by
                    // the designer.
                    labelECRName.Text = storeName.ToString();
                    labelECRType.Text = machineViewName.ToString();
                }
            }

            // 前回の登録日時を表示する
            StringBuilder bufferLastRegist = new StringBuilder(sizeBuffer);
            string sFileFullPath = FolderInfo.GetSystemIniFileName(); 

            // Reads LASTREGIST from the INFOMATION section of the system INI, defaulting to empty;
            // the return value is the number of characters copied.
            uint retUL = FolderInfo.GetPrivateProfileString("INFOMATION", "LASTREGIST",
            "", bufferLastRegist, (uint)bufferLastRegist.Capacity, sFileFullPath);
            if (retUL > 0)
            {
                string resText = EvveliaResourceMgr.GetResString("LastRegistTime");

                // For example, a stored "2017/04/01 10:00" is shown after the resource prefix
                // text.
                labelLastRegistTime.Text = resText + bufferLastRegist.ToString();
            }
            else
            {
                // Cleared when the key is missing or empty, so no bare prefix is shown.
                labelLastRegistTime.Text = "";
            }
        }
        /// <summary>
        /// ログインボタンの表示文字を設定
        /// </summary>
        /// <param name="dispLoginFlag"></param>
        public void SetLoginButtonText(bool dispLoginFlag)
        {
            // True shows the login caption and false the logout caption; both come from the
            // resource manager rather than the designer text.
            if (dispLoginFlag == true)
            {
                string loginText = EvveliaResourceMgr.GetResString("LoginText");
                this.buttonLogin.Text = loginText;
                return;
            }
            else
            {
                string logoutText = EvveliaResourceMgr.GetResString("LogoutText");
                this.buttonLogin.Text = logoutText;
                return;
            }
        }

        #region プロパティ

        /// <summary>
        /// ログイン情報
        /// </summary>
        public EvveliaSerivceManager LoginMgr
        {
            // Plain field access; assigning after Load does not refresh the button, so callers
            // must call SetLoginButtonText themselves.
            set { this._loginMgr = value; }
            get { return this._loginMgr; }
        }


        #endregion

        #region リンクラベルのクリックイベント

        private void linkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkTerms, "URI_TERMS");
        }

        private void linkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_PRIVACY");
        }


        #endregion

        #region ボタンクリックイベント

        /// <summary>
        /// ✔ ログアウトボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            //自動ログイン状態を保存し、ログインフォームへ遷移 
            EvveliaMainFrm.LogoutProcedure();
        }
        /// <summary>
        /// 登録履歴ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHistory_Click(object sender, EventArgs e)
        {
            // Screen switching is done by the main frame; this form only asks for it.
            EvveliaMainFrm.ShowFormHistory();
        }

        private void buttonKaikei_Click(object sender, EventArgs e)
        {
            EvveliaMainFrm.ShowFormRegist();
        }
        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRegist_Click(object sender, EventArgs e)
        {
            // Any exception here, including a null SelectedValue when the drive list is empty, is
            // only logged and shows the user no message.
            try
            {
                //選択したドライブ文字
                String driveLetter = this.comboBoxDriveLetter.SelectedValue.ToString();
                /// 選んだドライブ文字を保存する
                EvveliaMainFrm.DriveLetter = driveLetter;

                // Checks the root such as "E:\"; the drive letter is already saved on the main
                // frame even when this check fails.
                if (Directory.Exists(driveLetter + "\\") == false)
                {
                    // ドライブがおかしい
                    string message = EvveliaResourceMgr.GetResString("WaringCheckDrive");
                    CmnClsCS.CmnClsMessageBox(this.Handle, message, this.Text, CmnClsCS.MBType.MB_ICONWARNING);
                    return;
                }
                // リモートモードで起動したときだけ処理
                if (!EvveliaMainFrm.RunningAloneMode)
                {
                    // Remote mode only opens the confirmation form; the registration itself starts
                    // from there.
                    RegistToEvveliaKaikei();
                }
                else
                {
                    // スタンドアローンモードで起動したとき
                    bool isZFolderFind = false;
                    // The flag comes back false when no Z-report folder was found, which triggers
                    // the warning below.
                    EvveliaMainFrm.RegistAllRegister(ref isZFolderFind);

                    if (!isZFolderFind)
                    {
                        string errorMessage = EvveliaResourceMgr.GetResString("NoneZReportFile");
                        CmnClsCS.CmnClsMessageBox(this.Handle, errorMessage, this.Text, CmnClsCS.MBType.MB_ICONWARNING);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
            }
        }

        private void RegistToEvveliaKaikei()
        {
            //確認フォーム表示
            EvveliaMainFrm.ShowFormResult();
        }

        /// <summary>
        /// 次回表示しないクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxNextShowRegSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool nextShow = this.checkBoxNextShowRegSetting.Checked;

                // Saved on every change, so the setting persists without a separate save step.
                RegisterInfomation.SetNextShowWnd(nextShow);
            }
            catch (Exception ex)
            {
                LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
            }
        }


        #endregion

        /// <summary>
        /// Opens the home-page link key through the same VisitLink path as the text links.
        /// </summary>
        private void pictureEvveliaLogo_Click(object sender, EventArgs e)
        {
            //ホームページ開く
            EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_HANJOTOWN");
        }

        private void linkHelp_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // マニュアルＰＤＦを開く
            EvveliaMainFrm.ShowToolPDFFile();
        }

        /// <summary>
        /// Closing is left to the main frame, which owns the application's lifetime.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            //アプリ終了
            EvveliaMainFrm.ApplicationClose();
        }

        /// <summary>
        /// This is the handler wired in the designer for the terms link.
        /// </summary>
        private void linkTerms_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkTerms, "URI_TERMS");
        }

        private void linkPrivacyPolicy_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_PRIVACY");
        }
    } 
}
