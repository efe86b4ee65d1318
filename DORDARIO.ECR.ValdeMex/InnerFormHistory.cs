/*
 * Shows one register's registration history for one month as text in a read-only box, and sets the
 * login/logout button and the navigation buttons from the login state held in _loginMgr and the
 * main frame's cookie. On load it reads the active store number, fills the register combo from the
 * CV16MFCCS store list and the year-month combo with 2000 to 2099, then sets _onLoaded and draws
 * the history once. Changing either combo calls ChangeShowHistoryData, which finds the year and
 * month by combo index in two parallel lists. It formats each history entry and ends with a count
 * of normal, warning and error results. Hiding the form writes the store number read at load back
 * as the active store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV16.CsInterlop;
using DORDARIO.ECR.CsECRCV16.Controls;
using System.ComponentModel;
using DORDARIO.ECR.ValdeMex.Properties;

namespace DORDARIO.ECR.ValdeMex
{
    /// <summary>
    /// 登録履歴画面クラス
    /// </summary>
    public class InnerFormHistory : EvveliaFormBase
    {
        private const Int32 sizeBuffer = 256;       // 文字列取得 バッファーサイズ
        /// <summary>
        /// Win32 message that turns a window's repainting off (wParam 0) or back on (wParam 1);
        /// BeginUpdate and EndUpdate send it around the bulk AppendText calls so the box is drawn
        /// once rather than after each line.
        /// </summary>
        public const Int32 WM_SETREDRAW = 11;
        /// <summary>
        /// Direct user32 call, used here only to send WM_SETREDRAW to a control's window handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern  IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Stays false until both combos are filled in Load; ChangeShowHistoryData returns early
        /// while it is false, so selection events raised while the register combo is filled do not
        /// read the year-month combo before it has a selection.
        /// </summary>
        private Boolean _onLoaded = false;              // 初期ロード完了フラグ
        private Int32 _currentComboBoxIndex;            // KeyPress() 用
        /// <summary>
        /// Year and month of the history last drawn, set by ChangeShowHistoryData.
        /// </summary>
        private Int32 _selectedYYYY;
        private Int32 _selectedMM;
        /// <summary>
        /// Login data set by the owner through LoginMgr; null means none, which leads to the login
        /// screen both in the button text chosen in Load and in the back-to-registration button.
        /// </summary>
        private EvveliaSerivceManager _loginMgr;          // ログオン情報保持

        private IContainer components = null;
        private PictureBox pictureEvveliaLogo;
        private ColorButton buttonExit;
        private SmoothingLinkLabel linkHelp;
        private SmoothingLinkLabel linkPrivacyPolicy;
        private SmoothingLinkLabel linkTerms;
        private SmoothingLabel labelPageTitle;
        private SmoothingLabel labelCopyRight;
        private ColorButton buttonLogin;
        private ColorButton buttonBackToRegist;
        private TextBox textBoxResultRegistEvvelia;
        private SmoothingLabel labelHistoryDate;
        private ComboBox comboBoxRegistYearMonth;
        private SmoothingLabel smoothingLabel1;
        private ComboBox comboBoxSelectECR;
        /// <summary>
        /// Store number read from CV16MFCCS when the form loads; it is -1 until then, and
        /// VisibleChanged writes it back only when it is above zero.
        /// </summary>
        private int _activeStoreNo = -1;
        /// <summary>
        /// One entry per register, in the same order as the items of comboBoxSelectECR, so the
        /// combo's SelectedIndex indexes this list directly.
        /// </summary>
        List<EvveliaMainFrame.ECRInfo> _ecrInfos = new List<EvveliaMainFrame.ECRInfo>();

        /// <summary>
        /// Parallel lists with one year and one month per entry of comboBoxRegistYearMonth; entry i
        /// holds year 2000 + i / 12 and month i % 12 + 1.
        /// </summary>
        ArrayList yearArrayList = new ArrayList();
        ArrayList monthArrayList = new ArrayList();
 
        /// <summary>
        /// Keeps the main frame used for screen changes, links, help and exit. LoginMgr is read in
        /// Load, so it must be set before the form loads for the logout text to appear.
        /// </summary>
        public InnerFormHistory(EvveliaMainFrame mainFrameArg)
        {
            components = new System.ComponentModel.Container();
            InitializeComponent();
            this.EvveliaMainFrm = mainFrameArg;
        }

        /// <summary>
        /// Order matters here: read the active store, choose the button text, fill the register
        /// combo, fill the year-month combo, then allow and do the first draw. The button shows
        /// login when there is no login data, or when auto-login is off and no cookie was obtained;
        /// otherwise it shows logout.
        /// </summary>
        private void InnerFormHistory_Load(object sender, EventArgs e)
        {
            // Saved so VisibleChanged can restore it, since picking a register in the combo
            // overwrites the active store through SetActiveStoreNo.
            _activeStoreNo = CV16MFCCS.GetActiveStoreNo();
            // 登録履歴リストBOXの背景色をシステム色に設定(グレーだと見づらいのでホワイトにする)
            this.textBoxResultRegistEvvelia.BackColor = SystemColors.Window;

            //////////////////////////////////////////////////
            // ログオンボタンラベル表示切替
            //////////////////////////////////////////////////
            // ログオンデータの有無
            if (_loginMgr == null)
            {
                // ログオンデータがないとき
                SetLoginButtonText(true);
            }
            else if (this._loginMgr.AutoLoginFlag || EvveliaMainFrm.CookieEvveliaService != null)
            {
                // ログオンデータがあって、自動ログインONかcookieをとれたとき
                SetLoginButtonText(false);
            }
            else
            {
                // ログオンデータがあるが、自動ログインOFF かつcookieをとれなかったとき
                SetLoginButtonText(true);
            }

            // 登録履歴コンボボックスのリストを作成
            int storeCnt = CV16MFCCS.GetStoreCnt();

            // Each store's entry is added to _ecrInfos before its combo item, because setting
            // SelectedIndex below raises SelectedValueChanged, which reads _ecrInfos at that
            // index.
            for (int n = 0; n < storeCnt; n++)
            {
                EvveliaMainFrame.ECRInfo ecrInfo = new EvveliaMainFrame.ECRInfo();
                _ecrInfos.Add(ecrInfo);

                int iIndex = n;
                StringBuilder strMachineIdentName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder strMachineViewName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder strStoreName = new StringBuilder(CV16MFCCS.MAX_PATH);
                string driveLetter = "";
                // Passes an empty drive letter; iIndex, storeNo and machineType come back by ref,
                // and the three names are written into the MAX_PATH-sized builders.
                CV16MFCCS.GetRegisterInfoOfStore(Handle, driveLetter, ref iIndex, ref ecrInfo.storeNo, ref ecrInfo.machineType, strMachineIdentName, strMachineViewName, strStoreName);

                ecrInfo.index = iIndex;
                ecrInfo.machineIdentName = strMachineIdentName.ToString();
                ecrInfo.machineViewName = strMachineViewName.ToString();
                ecrInfo.storeName = strStoreName.ToString();

                string SeparateSign = EvveliaResourceMgr.GetResString("SeparateSign");

                // Item text is the store name, the resource separator and the display machine
                // name.
                comboBoxSelectECR.Items.Add(ecrInfo.storeName + SeparateSign + ecrInfo.machineViewName);
                // Only the register whose store number matches the active store is preselected; if
                // none matches, the combo keeps no selection.
                if (ecrInfo.storeNo == _activeStoreNo)
                {
                    comboBoxSelectECR.SelectedIndex = n;
                }
            }

            DateTime today = DateTime.Today;
            // Today's year and month in the current culture's "Y" pattern; each generated month is
            // formatted the same way, so a string match finds today's entry.
            string dateText = today.ToString("Y");
            ArrayList tmpArray = new ArrayList();
            int index = 0;
            int comboIndex = 0;
            // Builds 1200 months, 2000-01 through 2099-12, counting them in order, so for example
            // March 2024 lands at 24 * 12 + 2 = 290. If today is outside this range, comboIndex
            // stays 0 and January 2000 is selected.
            for (int year = 2000; year < 2100; year++)
            {
                for (int month = 1; month < 13; month++)
                {
                    yearArrayList.Add(year);
                    monthArrayList.Add(month);
                    DateTime displayDateMonth = new DateTime(year, month, 1);
                    string displayDateMonthText = displayDateMonth.ToString("Y");
                    tmpArray.Add(displayDateMonthText);
                    if (displayDateMonthText == dateText)
                    {
                        comboIndex = index;
                    }
                    index++;
                }
            }
            // Any selection event raised by setting DataSource or SelectedIndex does nothing yet,
            // because _onLoaded is still false.
            comboBoxRegistYearMonth.DataSource = tmpArray;
            comboBoxRegistYearMonth.SelectedIndex = comboIndex;
            _currentComboBoxIndex = comboIndex;
            
            // From here ChangeShowHistoryData may run; the explicit call below makes the first
            // draw.
            _onLoaded = true;

            // 履歴データの表示
            ChangeShowHistoryData();
        }

        /// <summary>
        /// [ログオン]/[ログアウト]ボタンラベル切り替え
        /// </summary>
        /// <param name="dispLoginFlag">true:[ログオン] false[ログアウト] 判定フラグ</param>
        public void SetLoginButtonText(Boolean dispLoginFlag)
        {
            // ログオンボタンのラベル切り替え
            if (dispLoginFlag)
            {
                String loginText = EvveliaResourceMgr.GetResString("LoginText");
                this.buttonLogin.Text = loginText;
            }
            else
            {
                String logoutText = EvveliaResourceMgr.GetResString("LogoutText");
                this.buttonLogin.Text = logoutText;
            }
        }

        /// <summary>
        /// ログオン情報保持プロパティ
        /// </summary>
        public EvveliaSerivceManager LoginMgr
        {
            get { return this._loginMgr; }
            set { this._loginMgr = value; }
        }

        /// <summary>
        /// When the form is hidden, puts the active store back to the one read at load, undoing
        /// changes made by picking other registers. Values of zero or below, including the -1 left
        /// when Load never ran, are not written.
        /// </summary>
        private void InnerFormHistory_VisibleChanged(object sender, EventArgs e)
        {
            bool visibleFlag = this.Visible;
            if (visibleFlag == false)
            {
                if (_activeStoreNo > 0)
                {
                    CV16MFCCS.SetActiveStoreNo(_activeStoreNo);
                }
            }
        }

        /// <summary>
        /// Sets the chosen register's store number as active, then redraws. This also runs while
        /// Load fills the combo; the redraw then stops at the _onLoaded check.
        /// </summary>
        private void comboBoxSelectECR_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_ecrInfos != null)
            {
                int selectIndex = comboBoxSelectECR.SelectedIndex;
                EvveliaMainFrame.ECRInfo ecrInfo = _ecrInfos[selectIndex];
                CV16MFCCS.SetActiveStoreNo(ecrInfo.storeNo);
            }

            ChangeShowHistoryData();
        }

        /// <summary>
        /// 利用規約[linkTerms]をクリイックした時
        /// </summary>
        private void linkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ホームページ曇アドレスにアクセス
            this.EvveliaMainFrm.VisitLink(this.linkTerms, "URI_TERMS");
        }

        /// <summary>
        /// プライバシーポリシー[linkPrivacyPolicy]をクリイックした時
        /// </summary>
        private void linkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ホームページ&アドレスにアクセス
            this.EvveliaMainFrm.VisitLink(this.linkPrivacyPolicy, "URI_PRIVACY");
        }

        /// <summary>
        /// [ログオン]/[ログアウト]ボタンをクリック
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // cookie未取得のときだけログオン処理をする
            if (EvveliaMainFrm.CookieEvveliaService == null)
            {
                // ログオン画面に遷移
                this.EvveliaMainFrm.ShowFormLogin();
                // Only the cookie is tested here, unlike the back button and Load, which also
                // accept the auto-login flag.
                return;
            }

            // cookie取得できてたら、ログアウト処理
            this.EvveliaMainFrm.LogoutProcedure();
        }

        /// <summary>
        /// 登録画面に戻る[buttonBackToRegist]をクリック
        /// </summary>
        private void buttonBackToRegist_Click(object sender, EventArgs e)
        {
            // ログオン情報の有無を判定
            if (this._loginMgr == null)
            {
                // ログオン情報ナシのときはログオン画面へ遷移
                this.EvveliaMainFrm.ShowFormLogin();
                // Same three-way rule as the button text in Load: no login data, or auto-login off
                // with no cookie, leads to login; otherwise to the registration screen.
                return;
            }

            // ログオン情報 あり
            if (this._loginMgr.AutoLoginFlag || EvveliaMainFrm.CookieEvveliaService != null)
            {
                // 自動ログイン フラグ=オン or cookieとれたときは登録画面に遷移
                this.EvveliaMainFrm.ShowFormRegist();
            }
            else
            {
                // ログオン情報はあって、自動ログイン フラグ=オフ of cookie取れない時はログオン画面に遷移
                this.EvveliaMainFrm.ShowFormLogin();
            }
        }

        /// <summary>
        /// Stops repainting of the control until EndUpdate; the calls must be paired, or the
        /// control is not redrawn.
        /// </summary>
        public static void BeginUpdate(Control control)
        {
            SendMessage(control.Handle, WM_SETREDRAW, 0, 0);
        }
        /// <summary>
        /// Turns repainting back on and forces an immediate repaint, since changes made while
        /// redraw was off were not drawn.
        /// </summary>
        public static void EndUpdate(Control control)
        {
            SendMessage(control.Handle, WM_SETREDRAW, 1, 0);
            control.Refresh();
        }

        /// <summary>
        /// 精算年月[comboBoxRegistYearMonth]SelectedValue 切り替え
        /// </summary>
        private void comboBoxRegistYearMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 履歴データの表示
            ChangeShowHistoryData();
        }

        /// <summary>
        /// 履歴データの表示
        /// </summary>
        private void ChangeShowHistoryData()
        {
            // The box is cleared even before the load check, so it stays empty during Load until
            // the first real draw.
            this.textBoxResultRegistEvvelia.Text = "";
            if (!_onLoaded)
            {
                return;
            }
            try
            {
                // Every path that returns normally calls EndUpdate, including the early return on
                // a null list.
                BeginUpdate(this.textBoxResultRegistEvvelia);

                int comboIndex = this.comboBoxRegistYearMonth.SelectedIndex;
                // The year-month combo index picks year and month from the parallel lists; for
                // example, index 290 gives 2024 and 3.
                Int32 yyyy = (Int32)yearArrayList[comboIndex];
                Int32 mm = (Int32)monthArrayList[comboIndex];

                _selectedYYYY = yyyy;
                _selectedMM = mm;

                String yyyy2 = yyyy.ToString();
                // The month is zero-padded to two digits (3 becomes "03") and the year is left
                // plain, so the history query gets "2024" and "03".
                String mm2 = string.Format("{0:D2}", mm);

                // 登録データファイルを開く
                RegistHistoryFile registHistoryFile = new RegistHistoryFile();

                Int32 normalEndCount = 0;
                Int32 warningEndCount = 0;
                Int32 errorEndCount = 0;

                // 登録履歴の取得
                List<RegistHistoryFile.RegistHistoryInfo> historyList = registHistoryFile.GetHistoryList(yyyy2, mm2);
                // A null list means nothing to show: the box stays empty, with no header and no
                // totals.
                if (historyList == null)
                {
                    EndUpdate(this.textBoxResultRegistEvvelia);
                    return;
                }

                // Header line shows the first day of the chosen month in the resource date format.
                DateTime headerDispDateTime = new DateTime(yyyy, mm, 1);
                String displayFormat_YYYYMM = EvveliaResourceMgr.GetResString("DisplayFormat_YYYYMM");
                String headerDispDateTimeText = headerDispDateTime.ToString(displayFormat_YYYYMM);

                textBoxResultRegistEvvelia.AppendText(headerDispDateTimeText + "\r\n");

                // Each entry becomes one tab-indented line of date, time, Z counter and machine
                // number, with resource labels between them.
                foreach (RegistHistoryFile.RegistHistoryInfo history in historyList)
                {
                    String ZDateTime = EvveliaResourceMgr.GetResString("DisplayFormat_ZDateTime");
                    String ZCounter = EvveliaResourceMgr.GetResString("DisplayFormat_ZCounter");
                    String MachineNo = EvveliaResourceMgr.GetResString("DisplayFormat_MachineNo");
                    // 先頭のtab+日時１行(月次精算日,日次精算日,締め精算日,売上集計日,発行日)
                    String historyDispLine = "\t" + ZDateTime + history.dateText + " " + history.timeText
                                                  + ZCounter + history.zCounter + MachineNo + history.machineNo;

                    // 戻りコード
                    String returnCodeMessage = "";
                    // Adds the text for the entry's return code and updates the three result
                    // counters by ref; those counters give the totals below.
                    EvveliaResourceMgr.GetResultMessage(history, 
                        ref returnCodeMessage, ref errorEndCount, ref warningEndCount, ref normalEndCount);
                    historyDispLine += returnCodeMessage;

                    textBoxResultRegistEvvelia.AppendText(historyDispLine + "\r\n");
                }

                string resultCount = "";
                String commaSign = EvveliaResourceMgr.GetResString("CommaSign");              // ","
                String colonSign = EvveliaResourceMgr.GetResString("ColonSign");          // ":"
                String countText = EvveliaResourceMgr.GetResString("CountText");      // "件"
                String endNormal = EvveliaResourceMgr.GetResString("EndNormal");      //"正常"
                String endWarning = EvveliaResourceMgr.GetResString("EndWarning");    //"警告"
                String endError = EvveliaResourceMgr.GetResString("EndError");        //"エラー"
                String normalEndCountText = normalEndCount.ToString("D");
                String warningEndCountText = warningEndCount.ToString("D");
                String errorEndCountText = errorEndCount.ToString("D");
                String EndSignText = EvveliaResourceMgr.GetResString("EndSignText");      // " --- "
                // Totals read normal, warning, then error, each as label, colon, count and unit,
                // with commas between the groups; after a blank line they are framed by the end
                // sign on both sides.
                resultCount = endNormal + colonSign + normalEndCountText + countText + commaSign;
                resultCount += endWarning + colonSign + warningEndCountText + countText + commaSign;
                resultCount += endError + colonSign + errorEndCountText + countText;

                textBoxResultRegistEvvelia.AppendText("\r\n" + EndSignText + " " + resultCount + " " + EndSignText + "\r\n");
                EndUpdate(this.textBoxResultRegistEvvelia);
            }
            catch (SystemException ex)
            {
                // The exception is logged, and the box keeps whatever lines were appended before
                // the failure.
                LogManager.LogOutput(ex.StackTrace, ex.ToString(), ex.HResult);
            }
        }

        /// <summary>
        /// ハンジョーロゴ[pictureEvveliaLogo]をクリック
        /// </summary>
        private void pictureEvveliaLogo_Click(object sender, EventArgs e)
        {
            // ホームページ&アドレスにアクセス
            this.EvveliaMainFrm.VisitLink(this.linkPrivacyPolicy, "URI_HANJOTOWN");
        }

        /// <summary>
        /// ヘルプ[linkHelp]をクリック
        /// </summary>
        private void linkHelp_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ツールマニュアル取得
            this.EvveliaMainFrm.ShowToolPDFFile();
        }

        /// <summary>
        /// [buttonExit]終了クリック
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            // アプリケーションを終了
            this.EvveliaMainFrm.ApplicationClose();
        }

        /// <summary>
        /// 利用規約[linkTerms]クリック
        /// </summary>
        private void linkTerms_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ホームページ曇アドレスにアクセス
            this.EvveliaMainFrm.VisitLink(this.linkTerms, "URI_TERMS");
        }

        /// <summary>
        /// プライバシーポリシー[linkPrivacyPolicy]クリック
        /// </summary>
        private void linkPrivacyPolicy_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ホームページ&アドレスにアクセス
            this.EvveliaMainFrm.VisitLink(this.linkPrivacyPolicy, "URI_PRIVACY");
        }

        /// <summary>
        /// 使用しているリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose, not from
            // a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerFormHistory));
            this.comboBoxSelectECR = new System.Windows.Forms.ComboBox();
            this.comboBoxRegistYearMonth = new System.Windows.Forms.ComboBox();
            this.textBoxResultRegistEvvelia = new System.Windows.Forms.TextBox();
            this.smoothingLabel1 = new ValdeMex.SmoothingLabel();
            this.labelHistoryDate = new ValdeMex.SmoothingLabel();
            this.buttonBackToRegist = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonLogin = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.buttonExit = new DORDARIO.ECR.CsECRCV16.Controls.ColorButton();
            this.linkHelp = new ValdeMex.SmoothingLinkLabel();
            this.linkPrivacyPolicy = new ValdeMex.SmoothingLinkLabel();
            this.linkTerms = new ValdeMex.SmoothingLinkLabel();
            this.labelPageTitle = new ValdeMex.SmoothingLabel();
            this.labelCopyRight = new ValdeMex.SmoothingLabel();
            this.pictureEvveliaLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxSelectECR
            // 
            this.comboBoxSelectECR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectECR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSelectECR.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxSelectECR.FormattingEnabled = true;
            this.comboBoxSelectECR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxSelectECR.Location = new System.Drawing.Point(197, 48);
            this.comboBoxSelectECR.Name = "comboBoxSelectECR";
            this.comboBoxSelectECR.Size = new System.Drawing.Size(298, 23);
            this.comboBoxSelectECR.TabIndex = 1;
            this.comboBoxSelectECR.SelectedValueChanged += new System.EventHandler(this.comboBoxSelectECR_SelectedValueChanged);
            // 
            // comboBoxRegistYearMonth
            // 
            this.comboBoxRegistYearMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegistYearMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxRegistYearMonth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxRegistYearMonth.FormattingEnabled = true;
            this.comboBoxRegistYearMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxRegistYearMonth.Location = new System.Drawing.Point(141, 131);
            this.comboBoxRegistYearMonth.Name = "comboBoxRegistYearMonth";
            this.comboBoxRegistYearMonth.Size = new System.Drawing.Size(149, 24);
            this.comboBoxRegistYearMonth.TabIndex = 4;
            this.comboBoxRegistYearMonth.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegistYearMonth_SelectedIndexChanged);
            // 
            // textBoxResultRegistEvvelia
            // 
            this.textBoxResultRegistEvvelia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxResultRegistEvvelia.Location = new System.Drawing.Point(47, 162);
            this.textBoxResultRegistEvvelia.MaxLength = 0;
            this.textBoxResultRegistEvvelia.Multiline = true;
            this.textBoxResultRegistEvvelia.Name = "textBoxResultRegistEvvelia";
            this.textBoxResultRegistEvvelia.ReadOnly = true;
            this.textBoxResultRegistEvvelia.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResultRegistEvvelia.Size = new System.Drawing.Size(650, 282);
            this.textBoxResultRegistEvvelia.TabIndex = 5;
            this.textBoxResultRegistEvvelia.WordWrap = false;
            // 
            // smoothingLabel1
            // 
            this.smoothingLabel1.BackColor = System.Drawing.Color.Transparent;
            this.smoothingLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.smoothingLabel1.ForeColor = System.Drawing.Color.Black;
            this.smoothingLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.smoothingLabel1.Location = new System.Drawing.Point(194, 18);
            this.smoothingLabel1.Name = "smoothingLabel1";
            this.smoothingLabel1.Size = new System.Drawing.Size(223, 32);
            this.smoothingLabel1.TabIndex = 0;
            this.smoothingLabel1.Text = "レジスター名／機種名";
            this.smoothingLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHistoryDate
            // 
            this.labelHistoryDate.BackColor = System.Drawing.Color.Transparent;
            this.labelHistoryDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelHistoryDate.ForeColor = System.Drawing.Color.Black;
            this.labelHistoryDate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHistoryDate.Location = new System.Drawing.Point(44, 127);
            this.labelHistoryDate.Name = "labelHistoryDate";
            this.labelHistoryDate.Size = new System.Drawing.Size(93, 32);
            this.labelHistoryDate.TabIndex = 3;
            this.labelHistoryDate.Text = "精算年月";
            this.labelHistoryDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonBackToRegist
            // 
            this.buttonBackToRegist.ActiveOn = false;
            this.buttonBackToRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.buttonBackToRegist.BoldFont = true;
            this.buttonBackToRegist.Font = new System.Drawing.Font("メイリオ", 9F);
            this.buttonBackToRegist.ForeColor = System.Drawing.Color.Black;
            this.buttonBackToRegist.Location = new System.Drawing.Point(528, 15);
            this.buttonBackToRegist.Name = "buttonBackToRegist";
            this.buttonBackToRegist.Size = new System.Drawing.Size(180, 30);
            this.buttonBackToRegist.TabIndex = 6;
            this.buttonBackToRegist.Text = "登録画面に戻る";
            this.buttonBackToRegist.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonBackToRegist.TextPos = DORDARIO.ECR.CsECRCV16.CsInterlop.CmnClsCS.EnumTextPos.eTextPosLeft;
            this.buttonBackToRegist.UseVisualStyleBackColor = false;
            this.buttonBackToRegist.Click += new System.EventHandler(this.buttonBackToRegist_Click);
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
            this.buttonLogin.TabIndex = 7;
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
            this.buttonExit.TabIndex = 8;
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
            this.linkHelp.TabIndex = 11;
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
            this.linkPrivacyPolicy.TabIndex = 10;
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
            this.linkTerms.TabIndex = 9;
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
            this.labelPageTitle.Text = " 登録履歴";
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
            this.labelCopyRight.TabIndex = 12;
            this.labelCopyRight.Text = "HANJO会計連携ツール [Ver. 1.0.0] © 2017 DORDARIO COMPUTER CO., LTD.";
            this.labelCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureEvveliaLogo
            // 
            this.pictureEvveliaLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureEvveliaLogo.BackgroundImage = Resources.HANJOLOGO;
            this.pictureEvveliaLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEvveliaLogo.Image = Resources.HANJOLOGO;
            this.pictureEvveliaLogo.InitialImage = Resources.HANJOLOGO;
            this.pictureEvveliaLogo.Location = new System.Drawing.Point(31, 21);
            this.pictureEvveliaLogo.Name = "pictureEvveliaLogo";
            this.pictureEvveliaLogo.Size = new System.Drawing.Size(136, 44);
            this.pictureEvveliaLogo.TabIndex = 52;
            this.pictureEvveliaLogo.TabStop = false;
            this.pictureEvveliaLogo.Click += new System.EventHandler(this.pictureEvveliaLogo_Click);
            // 
            // InnerFormHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Resources.BackgroundMain;
            this.ClientSize = new System.Drawing.Size(740, 560);
            this.Controls.Add(this.comboBoxSelectECR);
            this.Controls.Add(this.comboBoxRegistYearMonth);
            this.Controls.Add(this.textBoxResultRegistEvvelia);
            this.Controls.Add(this.smoothingLabel1);
            this.Controls.Add(this.labelHistoryDate);
            this.Controls.Add(this.buttonBackToRegist);
            this.Controls.Add(this.buttonLogin);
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
            this.Name = "InnerFormHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDカード HANJO会計連携";
            this.Load += new System.EventHandler(this.InnerFormHistory_Load);
            this.VisibleChanged += new System.EventHandler(this.InnerFormHistory_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEvveliaLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
