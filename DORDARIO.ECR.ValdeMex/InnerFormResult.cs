/*
 * Runs the result screen for one register. On load it sets the login button text, then, once the
 * form is shown, reads the store and tax settings from the drive and may ask the user to confirm
 * the tax settings. It then checks the login, imports the card data and runs RegistFileLists on a
 * worker thread. Each per-report result comes back through a Progress callback that appends a line
 * and feeds the three counters summarised at the end. While the upload runs, SetRegistering leaves
 * only the abort button usable, and abort reaches the worker through the shared
 * _registSalesFileMgr.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.CsInterlop;

namespace DORDARIO.ECR.ValdeMex
{
    /// <summary>
    /// 登録結果画面クラス
    /// アクティブなレジスターの報告書をメモリカードから取り込み、HANJO会計サービスへ登録する
    /// </summary>
    public partial class InnerFormResult : EvveliaFormBase
    {
        /// <summary>
        /// Passed to RegistSalesFileMgr for the upload; when null, Load shows the login text
        /// instead of the logout text.
        /// </summary>
        private EvveliaSerivceManager _loginMgr;        // ログオン情報保持
        /// <summary>
        /// Non-null only between creation before the upload and the line after the await, so an
        /// abort click outside that window does nothing.
        /// </summary>
        private RegistSalesFileMgr _registSalesFileMgr; // 登録中の報告書管理
        /// <summary>
        /// These counts start at zero per instance and are changed only by reference inside
        /// GetResultMessage, called once per reported result.
        /// </summary>
        private int _normalEndCount;
        private int _warningEndCount;
        private int _errorEndCount;

        public InnerFormResult(EvveliaMainFrame mainFrameArg)
        {
            // The container is created before InitializeComponent so that Dispose, which skips a
            // null container, has one to dispose.
            components = new System.ComponentModel.Container();
            InitializeComponent();
            EvveliaMainFrm = mainFrameArg;
        }

        /// <summary>
        /// ログオン情報保持プロパティ
        /// </summary>
        public EvveliaSerivceManager LoginMgr
        {
            get { return this._loginMgr; }
            set { this._loginMgr = value; }
        }

        private void InnerFormResult_Load(object sender, EventArgs e)
        {
            this.textBoxResultRegistEvvelia.BackColor = System.Drawing.SystemColors.Window;
            // Logout text needs a login manager plus either auto-login or an existing service
            // cookie; for example, a manager with AutoLoginFlag false and no cookie gives the
            // login text.
            if (this._loginMgr != null && (this._loginMgr.AutoLoginFlag || EvveliaMainFrm.CookieEvveliaService != null))
            {
                this.buttonLogin.Text = EvveliaResourceMgr.GetResString("LogoutText");
            }
            else
            {
                this.buttonLogin.Text = EvveliaResourceMgr.GetResString("LoginText");
            }

            // 画面表示後に登録を開始する
            BeginInvoke(new Action(RegistActiveRegister));
        }

        /// <summary>
        /// アクティブなレジスターの報告書を登録する
        /// </summary>
        private async void RegistActiveRegister()
        {
            string driveLetter = EvveliaMainFrm.DriveLetter;

            // アクティブなレジスターの情報
            int index = -1;
            int storeNo = -1;
            int machineType = -1;
            StringBuilder machineIdentName = new StringBuilder(CV16MFCCS.MAX_PATH);
            StringBuilder machineViewName = new StringBuilder(CV16MFCCS.MAX_PATH);
            StringBuilder storeName = new StringBuilder(CV16MFCCS.MAX_PATH);
            // The native call fills the three MAX_PATH-sized buffers; index, storeNo and
            // machineType are filled but not read afterwards in this method.
            CV16MFCCS.GetRegisterInfoOfStore(this.Handle, driveLetter, ref index, ref storeNo, ref machineType,
                machineIdentName, machineViewName, storeName);
            this.labelECRName.Text = storeName.ToString();
            this.labelECRType.Text = machineViewName.ToString();

            // 設定ファイルの消費税情報
            StringBuilder timeStamp = new StringBuilder(CV16MFCCS.MAX_PATH);
            // The tax rates and types are written straight into the main frame's fields, which the
            // settings dialog and the upload manager below then copy.
            if (!CV16MFCCS.ReadPgmFileAndTaxInfoFromValdeMex(this.Handle, driveLetter,
                ref EvveliaMainFrm.dwTaxRate1, ref EvveliaMainFrm.dwTaxRate2, ref EvveliaMainFrm.dwTaxRate3, ref EvveliaMainFrm.dwTaxRate4,
                ref EvveliaMainFrm.dwTaxType1, ref EvveliaMainFrm.dwTaxType2, ref EvveliaMainFrm.dwTaxType3, ref EvveliaMainFrm.dwTaxType4,
                timeStamp))
            {
                // On a read failure the user is warned and the method returns before any import,
                // so the buttons keep their designer state with abort disabled.
                CmnClsCS.CmnClsMessageBox(this.Handle, EvveliaResourceMgr.GetResString("WaringCheckDrive"), this.Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                EndRegist(EvveliaResourceMgr.GetResString("EndTitleError"));
                return;
            }

            // 消費税設定の確認（設定ファイルが変わっている場合は必ず表示）
            if (!RegisterInfomation.GetNextShowWnd() || timeStamp.ToString() != RegisterInfomation.GetFile092TimeStamp())
            {
                // The dialog is shown when GetNextShowWnd returns false or the settings file
                // timestamp differs from the stored one.
                using (RegisterSettingForm settingForm = new RegisterSettingForm())
                {
                    settingForm.registerName = storeName.ToString();
                    settingForm.machineType = machineViewName.ToString();
                    settingForm.dwTaxRate1 = EvveliaMainFrm.dwTaxRate1;
                    settingForm.dwTaxRate2 = EvveliaMainFrm.dwTaxRate2;
                    settingForm.dwTaxRate3 = EvveliaMainFrm.dwTaxRate3;
                    settingForm.dwTaxRate4 = EvveliaMainFrm.dwTaxRate4;
                    settingForm.dwTaxType1 = EvveliaMainFrm.dwTaxType1;
                    settingForm.dwTaxType2 = EvveliaMainFrm.dwTaxType2;
                    settingForm.dwTaxType3 = EvveliaMainFrm.dwTaxType3;
                    settingForm.dwTaxType4 = EvveliaMainFrm.dwTaxType4;
                    if (settingForm.ShowDialog(EvveliaMainFrm) != DialogResult.OK)
                    {
                        // Cancelling ends with an empty title and skips saving the timestamp, so
                        // the dialog appears again on the next run.
                        EndRegist("");
                        return;
                    }
                }
                // The timestamp is stored only after OK, marking this settings file as confirmed.
                RegisterInfomation.SetFile092TimeStamp(timeStamp.ToString());
            }

            // ログインしていない場合、再度ログイン
            if (EvveliaMainFrm.CookieEvveliaService == null && !EvveliaMainFrm.ReCreateLogin())
            {
                // Because of the short-circuit, ReCreateLogin runs only when there is no cookie;
                // if it fails, the screen switches to login and nothing is imported.
                EvveliaMainFrm.ShowFormLogin();
                return;
            }

            // 取込中
            this.labelResultTitle.Text = EvveliaResourceMgr.GetResString("NowRegistring");
            // Locking happens before the import so the user cannot leave or start another action
            // while the card is read.
            SetRegistering(true);

            // The card data is imported before the manager is built, so RegistFileLists works on
            // what this call produced.
            CV16MFCCS.ImportSDCardDataFromValdeMex(this.Handle, driveLetter);

            _registSalesFileMgr = new RegistSalesFileMgr(EvveliaMainFrm, _loginMgr, machineIdentName.ToString());
            _registSalesFileMgr.driveLetter = driveLetter;
            _registSalesFileMgr.dwTaxRate1 = EvveliaMainFrm.dwTaxRate1;
            _registSalesFileMgr.dwTaxRate2 = EvveliaMainFrm.dwTaxRate2;
            _registSalesFileMgr.dwTaxRate3 = EvveliaMainFrm.dwTaxRate3;
            _registSalesFileMgr.dwTaxRate4 = EvveliaMainFrm.dwTaxRate4;
            _registSalesFileMgr.dwTaxType1 = EvveliaMainFrm.dwTaxType1;
            _registSalesFileMgr.dwTaxType2 = EvveliaMainFrm.dwTaxType2;
            _registSalesFileMgr.dwTaxType3 = EvveliaMainFrm.dwTaxType3;
            _registSalesFileMgr.dwTaxType4 = EvveliaMainFrm.dwTaxType4;
            // The Progress object is created on the UI thread, so AppendResultLine is posted back
            // to that thread and can touch the text box while the worker runs.
            _registSalesFileMgr.TextProgress = new Progress<RegistHistoryFile.RegistHistoryInfo>(AppendResultLine);

            // The await frees the UI thread, so abort clicks and progress lines are handled while
            // the registration runs on the thread pool.
            await Task.Run(() => _registSalesFileMgr.RegistFileLists());
            _registSalesFileMgr = null;
            SetRegistering(false);

            // 件数
            string countText = EvveliaResourceMgr.GetResString("CountText");
            string commaSign = EvveliaResourceMgr.GetResString("CommaSign");
            string colonSign = EvveliaResourceMgr.GetResString("ColonSign");
            string endSignText = EvveliaResourceMgr.GetResString("EndSignText");
            // Each part is label, colon, count and unit, joined by commas; with 3 normal, 1
            // warning and 0 errors the counts appear as 3, 1 and 0 in that order.
            string resultCount = EvveliaResourceMgr.GetResString("EndNormal") + colonSign + _normalEndCount.ToString("D") + countText + commaSign
                + EvveliaResourceMgr.GetResString("EndWarning") + colonSign + _warningEndCount.ToString("D") + countText + commaSign
                + EvveliaResourceMgr.GetResString("EndError") + colonSign + _errorEndCount.ToString("D") + countText;
            this.textBoxResultRegistEvvelia.AppendText("\r\n" + endSignText + " " + resultCount + " " + endSignText + "\r\n");
            // The hint to reconcile with the register is added only when no report ended in error.
            if (_errorEndCount == 0)
            {
                this.textBoxResultRegistEvvelia.AppendText(EvveliaResourceMgr.GetResString("ReconcileWithReg") + "\r\n");
            }

            // 前回の登録日時とドライブを記憶
            FolderInfo.WritePrivateProfileString("INFOMATION", "LASTREGIST", DateTime.Now.ToString("yyyy/MM/dd HH:mm"),
                FolderInfo.GetSystemIniFileName());
            // The time of this run and the drive used are saved only on the full path, not when
            // the method returns early.
            RegisterInfomation.SetDriveLetter(driveLetter);

            // The final title depends on the error count alone; warnings still give the normal
            // title.
            EndRegist(EvveliaResourceMgr.GetResString(_errorEndCount == 0 ? "EndTitleNormal" : "EndTitleError"));
        }

        /// <summary>
        /// 報告書1件の登録結果を履歴画面と同じ形式で1行表示する
        /// </summary>
        private void AppendResultLine(RegistHistoryFile.RegistHistoryInfo history)
        {
            // The line starts with a tab and joins date, time, Z counter and machine number behind
            // their resource prefixes.
            string line = "\t" + EvveliaResourceMgr.GetResString("DisplayFormat_ZDateTime") + history.dateText + " " + history.timeText
                + EvveliaResourceMgr.GetResString("DisplayFormat_ZCounter") + history.zCounter
                + EvveliaResourceMgr.GetResString("DisplayFormat_MachineNo") + history.machineNo;
            string returnCodeMessage = "";
            // GetResultMessage supplies the return-code text and updates whichever counters it
            // selects through the references.
            EvveliaResourceMgr.GetResultMessage(history,
                ref returnCodeMessage, ref _errorEndCount, ref _warningEndCount, ref _normalEndCount);
            this.textBoxResultRegistEvvelia.AppendText(line + returnCodeMessage + "\r\n");
        }

        /// <summary>
        /// 登録中は中止ボタンのみ有効、閉じるボタンも無効にする
        /// </summary>
        private void SetRegistering(bool registering)
        {
            // The main frame's close button is also disabled during the upload, so the window
            // cannot be closed mid-run.
            EvveliaMainFrm.EnableCloseButton = !registering;
            this.buttonAbort.Enabled = registering;
            this.buttonBackToRegist.Enabled = !registering;
            this.buttonDisplayHistory.Enabled = !registering;
            this.buttonLogin.Enabled = !registering;
            this.buttonExit.Enabled = !registering;
        }

        /// <summary>
        /// 登録終了。次のレジスターがある場合は次へ進むボタンにする
        /// </summary>
        private void EndRegist(string titleText)
        {
            this.labelResultTitle.Text = titleText;
            // EndRegist is called on both success and failure paths, so the next-register choice
            // is offered either way.
            if (EvveliaMainFrm.IsExistNextRegister)
            {
                // This text is not reset; the click handler checks the same IsExistNextRegister
                // property to decide between the next register and the register screen.
                this.buttonBackToRegist.Text = "次のレジスターへ";
            }
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            CmnClsCS.IDMBRet ret = CmnClsCS.CmnClsMessageBox(this.Handle, EvveliaResourceMgr.GetResString("AbortMessge"), this.Text,
                CmnClsCS.MBType.MB_YESNO | CmnClsCS.MBType.MB_ICONQUESTION);
            // Only a Yes answer while an upload is running sets BeAbort; the handler neither waits
            // for nor checks that the worker stops.
            if (ret == CmnClsCS.IDMBRet.IDYES && _registSalesFileMgr != null)
            {
                _registSalesFileMgr.BeAbort = true;
            }
        }

        private void buttonBackToRegist_Click(object sender, EventArgs e)
        {
            if (EvveliaMainFrm.IsExistNextRegister)
            {
                // Moving on goes through the main frame's register flow instead of returning to
                // the register screen.
                EvveliaMainFrm.DoRegistToEvveliaKaikei();
                return;
            }
            EvveliaMainFrm.ShowFormRegist();
        }

        private void buttonDisplayHistory_Click(object sender, EventArgs e)
        {
            EvveliaMainFrm.ShowFormHistory();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            EvveliaMainFrm.LogoutProcedure();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            EvveliaMainFrm.ApplicationClose();
        }

        private void pictureEvveliaLogo_Click(object sender, EventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_HANJOTOWN");
        }

        private void linkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkTerms, "URI_TERMS");
        }

        private void linkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.VisitLink(linkPrivacyPolicy, "URI_PRIVACY");
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvveliaMainFrm.ShowToolPDFFile();
        }
    }
}
