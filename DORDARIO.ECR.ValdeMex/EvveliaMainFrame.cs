/*
 * Hosts the main window that signs the user in to the accounting web service and swaps embedded
 * login, registration, history and result screens inside itself. On load it copies shared
 * environment files and, outside standalone mode, the active store values from one registry key to
 * another, then tries an automatic sign-in. RegistAllRegister scans the memory card under
 * DriveLetter for dated Z001 report files, compares each register's machine code, makes sure a
 * store exists per machine type, builds ECRInfo entries whose card program matches, lets the user
 * pick one entry per machine type, and hands the entries over one at a time. A non-null cookie
 * container marks an open web session and guards every login and logout path.
 */
namespace DORDARIO.ECR.ValdeMex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;

    using DORDARIO.ECR.CsECRCV16.CsInterlop;

    /// <summary>
    /// Main window that owns the service manager and the web session cookie and embeds each screen
    /// as a child control; each screen receives this form in its constructor and the shared manager
    /// through LoginMgr.
    /// </summary>
    public class EvveliaMainFrame : Form
    {
        #region 定義

        // バッファーサイズ
        private const int sizeBuffer = 1024;
        /// <summary>
        /// Child screen currently shown; ShowChildForm hides it when the next screen is added, so
        /// only one embedded screen is visible at a time.
        /// </summary>
        private Form _beforeForm;
        /// <summary>
        /// Drive root of the memory card; the report search, store lookup and program path calls
        /// all take it, so it must be set before RegistAllRegister runs.
        /// </summary>
        private string _driveLetter = "";
        /// <summary>
        /// Created lazily by MainFrame_Load or by FormClosed, so EvveliaSrvMgr returns null until the
        /// form has loaded.
        /// </summary>
        private EvveliaSerivceManager _evveliaSrvMgr;
        /// <summary>
        /// Defaults to standalone; the active store values are copied from the other registry key
        /// only when a caller sets this to false before the form loads.
        /// </summary>
        private bool _runningAloneMode = true;
        /// <summary>
        /// When false, FormClosing cancels closes whose reason is UserClosing; closes with any
        /// other reason still go through.
        /// </summary>
        private bool _enableCloseButton = true;
        /// <summary>
        /// Written back as the active store on close only when greater than zero, so the initial -1
        /// leaves the stored value untouched.
        /// </summary>
        private int _activeStoreNo = -1;

        public uint dwTaxRate1;
        public uint dwTaxRate2;
        public uint dwTaxRate3;
        public uint dwTaxRate4;
        public uint dwTaxType1;
        public uint dwTaxType2;
        public uint dwTaxType3;
        public uint dwTaxType4;

        /// <summary>
        /// InitializeComponent never assigns this container, so it can stay null; Dispose checks
        /// for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        // アプリケーションIDを設定
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern void SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string AppID);

        public EvveliaMainFrame()
        {
            // Builds the fixed 740x560 window and wires Load, FormClosing and FormClosed; all
            // startup work waits for the Load event.
            InitializeComponent();
        }

        ~EvveliaMainFrame()
        {
        }
        
        /*
         * ドライブレター
         */
        public string DriveLetter
        {
            get { return _driveLetter; }
            set { _driveLetter = value; }
        }

        /*
         * サービス管理
         */
        public EvveliaSerivceManager EvveliaSrvMgr
        {
            get { return _evveliaSrvMgr; }
        }

        /*
         * スタンドアローンモード 
         */
        public bool RunningAloneMode
        {
            get { return _runningAloneMode; }
            set { _runningAloneMode = value; }
        }

        /// <summary>
        /// Non-null while a web session is open. Every login path returns early when it is already
        /// set, every successful logout clears it, and the login calls are judged by whether it is
        /// non-null after LoginEvveliaService returns.
        /// </summary>
        private System.Net.CookieContainer _cookieEvveliaService;
        /*
         * Webサービスの Cookie コンテナ
         */
        public System.Net.CookieContainer CookieEvveliaService
        {
            get { return _cookieEvveliaService; }
            set { _cookieEvveliaService = value; }
        }

        /*
         * タイトルバー [×] の使用可能プロパティ 
         */
        public bool EnableCloseButton
        {
            get { return _enableCloseButton; }
            set { _enableCloseButton = value; }
        }

        /********************************************************************************
          プロセスのApplicationUserModelIDを設定します。
          :戻り値：無し
         ********************************************************************************/
        private void SetAppUserModelID()
        {
            // AppUserModelIDが設定出来るのはWin7以上になります。
            // Windowsのメジャーバージョンを取得
            OperatingSystem osInfo = System.Environment.OSVersion;
            // The ID is applied only when the NT version is 6.1 or later: 6.1 and 10.0 pass,
            // 6.0 fails.
            if (osInfo.Platform == PlatformID.Win32NT
                && (new Version(6, 1) <= osInfo.Version))
            {
                // The assembly's product name serves as the process's application user model ID,
                // which Windows uses to group the taskbar button.
                string appID = Application.ProductName;
                EvveliaMainFrame.SetCurrentProcessExplicitAppUserModelID(appID);
            }
        }

        /********************************************************************************
          メインフレーム初期化
         ********************************************************************************/
        private void MainFrame_Load(object sender, EventArgs e)
        {
            // Startup order matters: the environment files are copied and, outside standalone
            // mode, the active store values are copied before GetActiveStoreNo runs. Its result is
            // kept for FormClosed. The service manager must exist before the auto-login flag is
            // read. Any exception is logged and shown in a warning box, and if it comes before a
            // screen was chosen the frame stays open with no child screen.
            try
            {
                // プロセスのApplicationUserModelIDを設定
                SetAppUserModelID();

                // CV16の共通フォルダに必要な環境をコピー
                CopyCV16EnvFile();

                // 通常モードの場合、CV16システムからカレント店舗をコピー
                if (!RunningAloneMode)
                {
                    // 通常モードの場合、CV16設定のアクティブな店舗番号が HANJO設定に反映する 
                    CopyCV16ActiveStore();
                }

                // CV16設定のアクティブな店舗番号を取得する 
                _activeStoreNo = CV16MFCCS.GetActiveStoreNo();

                if (_evveliaSrvMgr == null)
                {
                    _evveliaSrvMgr = new EvveliaSerivceManager(this);
                }

                // 自動ログインの有無をチェック
                bool foundAutoLogin = false;
                // Only a stored auto-login setting triggers a sign-in attempt here; a true result
                // skips the login screen and goes straight to the registration screen.
                if (_evveliaSrvMgr.AutoLoginFlag)
                {
                    // 自動ログインの場合、ログイン処理を呼び出す
                    foundAutoLogin = LoginProcedure();
                }

                if (foundAutoLogin)
                {
                    // 自動ログイン済の場合、登録画面表示
                    ShowFormRegist();
                }
                else
                {
                    // 自動ログインでない場合、ログイン画面表示
                    InnerFormLogin loginForm = new InnerFormLogin(this);
                    // The login screen gets the same manager instance that every other screen
                    // receives, so they all work on shared login state.
                    loginForm.LoginMgr = _evveliaSrvMgr;
                    ShowChildForm(loginForm);
                }
            }
            catch (Exception ex)
            {
                // Logs the stack trace, full exception text and HResult before showing the warning
                // box, the same pattern every handler in this form uses.
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                // 該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

        private void EvveliaMainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes with CloseReason.UserClosing are vetoed while the close button is
            // disabled.
            if ((CloseReason.UserClosing == e.CloseReason) && (true != this._enableCloseButton))
            {
                e.Cancel = true;
            }
        }

        private void EvveliaMainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Teardown runs in this order: restore the active store, make sure a manager exists so
            // settings can still be saved even if Load failed early, blank the saved credentials
            // when auto-login is off, then end any open session. A WebException from the logout
            // gets the connection warning. Any other exception is logged and shown, and the form
            // still closes.
            try
            {
                // アクティブな店舗番号を設定
                if (_activeStoreNo > 0)
                {
                    // Runs before the session teardown so that a later exception cannot skip it.
                    CV16MFCCS.SetActiveStoreNo(_activeStoreNo);
                }

                if (_evveliaSrvMgr == null)
                {
                    _evveliaSrvMgr = new EvveliaSerivceManager(this);
                }

                // ログイン情報設定
                // 自動ログインではない場合、ログイン情報を空で設定する
                // ※「クリア」機能が動作しないため
                if (!_evveliaSrvMgr.AutoLoginFlag)
                {
                    _evveliaSrvMgr.ServiceUser = "";
                    _evveliaSrvMgr.ServicePass = "";
                    // Writes the blanked user and password back through the manager, so they
                    // replace whatever credentials were stored.
                    _evveliaSrvMgr.WriteServiceLoginInfo();
                }

                // ログアウト処理
                if (_cookieEvveliaService != null)
                {
                    try
                    {
                        _evveliaSrvMgr.LogoutEvveliaService();
                        // Cleared only after a successful logout; if LogoutEvveliaService throws,
                        // the cookie stays set.
                        _cookieEvveliaService = null;
                    }
                    catch (System.Net.WebException we)
                    {
                        ValdeMex.LogManager.LogOutput(
                            we.StackTrace,
                            we.ToString(),
                            we.HResult);
                        // The warning text is a resource string followed by the exception message
                        // on a new line.
                        CmnClsCS.CmnClsMessageBox(
                            this.Handle,
                            EvveliaResourceMgr.GetResString("WarningCantConnnect") + "\r\n" + we.Message,
                            Text,
                            CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                    }
                }
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);

                // 該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

        /********************************************************************************
          ログインしていない場合、再度ログインプロセスを実行
          @return true:ログイン完了, false:ログイン未完了
        *********************************************************************************/
        public bool ReCreateLogin()
        {
            // ログアウト用Cookieの初期化
            _cookieEvveliaService = null;
            // Clearing the cookie first defeats the early return in LoginProcedureNoShowWindow,
            // which otherwise answers false whenever a session is open. The result is true only
            // when a new cookie was obtained.
            return LoginProcedureNoShowWindow();
        }

        /********************************************************************************
          ログイン画面を表示します。
         *********************************************************************************/
        public void ShowFormLogin()
        {
            try
            {
                // Each call builds a new screen instance; the screen shown before it is hidden,
                // not reused.
                InnerFormLogin loginForm = new InnerFormLogin(this);
                loginForm.LoginMgr = _evveliaSrvMgr;
                ShowChildForm(loginForm);
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                // 該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

 
        /********************************************************************************
         *  登録画面を表示します。
        *********************************************************************************/
        public void ShowFormRegist()
        {
            try
            {
                InnerFormRegist registForm = new InnerFormRegist(this);
                registForm.LoginMgr = _evveliaSrvMgr;
                ShowChildForm(registForm);
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                // 該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

 
        /********************************************************************************
         *  履歴画面を表示します。
        **********************************************************************************/
        public void ShowFormHistory()
        {
            try
            {
                InnerFormHistory historyForm = new InnerFormHistory(this);
                historyForm.LoginMgr = _evveliaSrvMgr;
                ShowChildForm(historyForm);
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                // 該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

 
        /********************************************************************************
         *  結果画面を表示します。
        **********************************************************************************/
        public void ShowFormResult()
        {
            try
            {
                // DoRegistToEvveliaKaikei opens this screen after it switches the active store to
                // the entry being reported.
                InnerFormResult resultForm = new InnerFormResult(this);
                resultForm.LoginMgr = _evveliaSrvMgr;
                ShowChildForm(resultForm);
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                // 該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

 
        /********************************************************************************
         *   画面を表示します。
        **********************************************************************************/
        private void ShowChildForm(Form dispForm)
        {
            // Null input is ignored, so the current screen stays visible.
            if (dispForm == null)
            {
                return;
            }
            // TopLevel must be turned off before a Form can be added to another control's Controls
            // collection; Windows Forms throws otherwise.
            dispForm.TopLevel = false;
            this.Controls.Add(dispForm);
            // Anchors the screen at the top-left corner of the frame's client area.
            dispForm.Left = 0;
            dispForm.Top = 0;
            dispForm.Show();
            // Puts the new screen above earlier screens, which stay in Controls.
            dispForm.BringToFront();
            if (_beforeForm != null)
            {
                // The old screen is only hidden; it is neither removed from Controls nor disposed.
                _beforeForm.Hide();
            }
            _beforeForm = dispForm;
        }

        /********************************************************************************
         *  画面を非表示します。
         *********************************************************************************/
        private void HideChildForm(Form dispForm)
        {
            // Removes the form from Controls and hides it, but leaves _beforeForm pointing at
            // whatever ShowChildForm last recorded.
            if (dispForm == null)
            {
                return;
            }
            dispForm.TopLevel = false;
            this.Controls.Remove(dispForm);
            dispForm.Hide();
            dispForm.BringToFront();
        }

        /********************************************************************************
         * ログイン処理プロシージャ
         * @return true:ログイン完了, false:ログイン未完了
         *********************************************************************************/
        public bool LoginProcedure()
        {
            //成功した場合は次の処理へ・・・
            if (_cookieEvveliaService != null)
            {
                //AutoLoginにより、ログイン済。
                return false;
            }

            // Returns false straight away when a cookie already exists, so an open session is
            // never reported as a fresh login. Otherwise the saved credentials are loaded and
            // LoginEvveliaService is called. The cookie is checked again afterwards, and when it is
            // still null the login screen is shown and false is returned.
            try
            {
                // DATA.BIN から前回ログイン情報読み出し
                _evveliaSrvMgr.ReadLoginInfo();

                if (_cookieEvveliaService == null)
                {
                    _evveliaSrvMgr.LoginEvveliaService();
                    //セッション切れの場合
                    if (_cookieEvveliaService == null)
                    {
                        // 認証失敗
                        // ログイン画面を表示する。
                        InnerFormLogin loginForm = new InnerFormLogin(this);
                        loginForm.LoginMgr = _evveliaSrvMgr;
                        ShowChildForm(loginForm);
                        return false;
                    }
                }
            }
            catch (System.Net.WebException we1)
            {
                // 接続エラーを表すメッセージ、サーバへ接続できない場合。
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    EvveliaResourceMgr.GetResString("WarningCantConnnect") + "\r\n" + we1.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                // A connection failure returns false after the warning box and is not written to
                // the log, unlike the general handler below.
                return false;
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                    ex.StackTrace,
                    ex.ToString(),
                    ex.HResult);
                //  該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                return false;
            }

            // The session opened above is closed again before returning. A WebException from that
            // logout is swallowed and true is still returned, with the cookie then left set.
            try
            {
                _evveliaSrvMgr.LogoutEvveliaService();
                _cookieEvveliaService = null;
            }
            catch (System.Net.WebException)
            {
                // 既にログインに成功しているのでツールの動作に支障がないと考えられること、ログアウト失敗しても
                // 再度ログイン可能であるため、警告ダイアログは出さない。
            }
            return true;
        }

        /********************************************************************************
         * ログイン処理プロシージャ Dialog Noを表示バージョン
         * @return true:ログイン完了, false:ログイン未完了
         *********************************************************************************/
        public bool LoginProcedureNoShowWindow()
        {
            //成功した場合は次の処理へ・・・
            if (_cookieEvveliaService != null)
            {
                //AutoLoginにより、ログイン済。
                return false;
            }

            // Follows the same steps as LoginProcedure, but a refused sign-in returns false
            // instead of showing the login screen, and a successful session is kept open rather
            // than logged out.
            try
            {
                // DATA.BIN から前回ログイン情報読み出し
                _evveliaSrvMgr.ReadLoginInfo();

                if (_cookieEvveliaService == null)
                {
                    // Success is judged only by whether the cookie is set once this call returns;
                    // a null cookie returns false without any message.
                    _evveliaSrvMgr.LoginEvveliaService();
                    //セッション切れの場合
                    if (_cookieEvveliaService == null)
                    {
                        // false を返す。
                        return false;
                    }
                }
            }
            catch (System.Net.WebException we1)
            {
                // 接続エラーを表すメッセージ、サーバへ接続できない場合。
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    EvveliaResourceMgr.GetResString("WarningCantConnnect") + "\r\n" + we1.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                return false;
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                    ex.StackTrace,
                    ex.ToString(),
                    ex.HResult);
                //  該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                return false;
            }

            // 成功した場合でも CookieコンテナがNULLの場合、ログアウト判定をする
            if (_cookieEvveliaService == null)
            {
                return false;
            }

            return true;
        }

        /********************************************************************************
         * ログアウト処理プロシージャ
         *********************************************************************************/
        public void LogoutProcedure()
        {
            // Ends the session if one is open, then rereads the saved login info, turns auto-login
            // off and writes that back before showing a new login screen, so the stored flag no
            // longer requests automatic sign-in. A logout WebException is shown but does not stop
            // the remaining steps; the cookie then stays set.
            if (_cookieEvveliaService != null)
            {
                try
                {
                    _evveliaSrvMgr.LogoutEvveliaService();
                    _cookieEvveliaService = null;
                }
                catch (System.Net.WebException we1)
                {
                    CmnClsCS.CmnClsMessageBox(
                        this.Handle,
                        EvveliaResourceMgr.GetResString("WarningCantConnnect") + "\r\n" + we1.Message,
                        Text,
                        CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
                }
            }
            _evveliaSrvMgr.ReadLoginInfo();
            _evveliaSrvMgr.AutoLoginFlag = false;
            _evveliaSrvMgr.WriteServiceLoginInfo();
            InnerFormLogin loginForm = new InnerFormLogin(this);
            loginForm.LoginMgr = _evveliaSrvMgr;
            ShowChildForm(loginForm);
        }

        /********************************************************************************
         *  リンクをクリックした場合、ブラウザを開いて、指定されたURLを移動します。
        **********************************************************************************/
        public void VisitLink(LinkLabel linkLabel, string visitURLResName)
        {
            // The URL is read from the SYSINFO section of the system ini file, with
            // visitURLResName as the key and an empty default, into a buffer of sizeBuffer (1024)
            // characters.
            try
            {
                StringBuilder szKey = new StringBuilder(sizeBuffer);
                string szIni = FolderInfo.GetSystemIniFileName();
                FolderInfo.GetPrivateProfileString(
                    "SYSINFO",
                    visitURLResName,
                    "",
                    szKey,
                    (uint)szKey.Capacity,
                    szIni);
                string urlString = szKey.ToString();
                // The link is marked visited before the launch, so it stays marked even when
                // Process.Start fails.
                linkLabel.LinkVisited = true;
                // Process.Start hands the string to the shell, which opens it with the default
                // handler for its scheme.
                System.Diagnostics.Process.Start(urlString);
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                //  該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }


        /********************************************************************************
         *  利用ガイドPDFファイルを参照します。
        **********************************************************************************/
        public void ShowToolPDFFile()
        {
            try
            {
                // The path is relative, so it resolves against the process's current directory,
                // which need not be the executable's folder. A missing file ends up in the handler
                // below.
                System.Diagnostics.Process.Start(".\\DOCUMENT\\VALDEMEX.pdf");
            }
            catch (Exception ex)
            {
                ValdeMex.LogManager.LogOutput(
                            ex.StackTrace,
                            ex.ToString(),
                            ex.HResult);
                
                //  該当ライブラリを含め、呼出し元のライブラリにて致命的なエラーが発生した場合の表示
                CmnClsCS.CmnClsMessageBox(
                    this.Handle,
                    "" + ex.Message,
                    Text,
                    CmnClsCS.MBType.MB_OK | CmnClsCS.MBType.MB_ICONWARNING);
            }
        }

        /********************************************************************************
         * アプリケーションを終了
         *********************************************************************************/
        public void ApplicationClose()
        {
            // Goes through the normal close sequence, so FormClosing can cancel it and FormClosed
            // restores the store and logs out.
            Close();
        }

        #region 次の連携確認をおこなう処理は Main Frameで実行する。

        /***********************************************************************************
         *  報告が必要なECR一覧を保存するためのクラス
         ************************************************************************************/
        public class ECRInfo : IEquatable<ECRInfo>
        {
            /// <summary>
            /// Position reported for the register by GetRegisterInfoOfStore; part of both equality
            /// and the hash.
            /// </summary>
            public int index;
            /// <summary>
            /// Store number, used to make the store active and to look up the card paths.
            /// </summary>
            public int storeNo;
            /// <summary>
            /// Machine type; selectDuplicateRegister groups entries that share it.
            /// </summary>
            public int machineType;
            public string machineIdentName;
            public string machineViewName;
            public string storeName;
            /// <summary>
            /// Report folder on the card for this store; not part of equality.
            /// </summary>
            public string reportPath;
            /// <summary>
            /// Program file location from GetAutoPgmSDFilePath; checked against the store and
            /// machine before the entry is kept.
            /// </summary>
            public string autoPgmFolder;
            /// <summary>
            /// True only for entries that passed IsMacthMachineOfPGM; DoRegistToEvveliaKaikei opens
            /// no screen for the others.
            /// </summary>
            public bool isMatchOnSDCardPGM;

            /// <summary>
            /// Value equality over index, storeNo, machineType and the three name strings;
            /// reportPath, autoPgmFolder and isMatchOnSDCardPGM are ignored. The same reference,
            /// including two nulls, gives true, and exactly one null gives false. Strings compare
            /// by value.
            /// </summary>
            public static bool operator ==(ECRInfo info1, ECRInfo info2)
            {
                if (Object.ReferenceEquals(info1, info2))
                    return true;

                // Casting to object keeps the null test from calling this operator recursively.
                if ((object)info1 == null || (object)info2 == null)
                    return false;

                if (info1.index != info2.index)
                    return false;

                if (info1.storeNo != info2.storeNo)
                    return false;

                if (info1.machineType != info2.machineType)
                    return false;

                if (info1.machineIdentName != info2.machineIdentName)
                    return false;

                if (info1.machineViewName != info2.machineViewName)
                    return false;

                if (info1.storeName != info2.storeName)
                    return false;

                return true;
            }

            bool IEquatable<ECRInfo>.Equals(ECRInfo info2)
            {
                // Goes through the overloaded operator, which returns false for a null argument.
                if (info2 == (ECRInfo)null)
                    return false;

                return this == info2;
            }

            public static bool operator !=(ECRInfo info1, ECRInfo info2)
            {
                return !(info1 == info2);
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                // Requires the exact same runtime type, so an instance of a derived type never
                // equals an ECRInfo.
                if (GetType() != obj.GetType())
                    return false;

                return this == (ECRInfo)obj;
            }
            
            // override object.GetHashCode
            public override int GetHashCode()
            {
                // XOR of the three integer fields that == also compares, so equal entries always
                // hash alike. For example, index 1, store 2 and type 3 give 1^2^3 = 0. Unequal
                // entries can collide in the same way.
                return index ^ storeNo ^ machineType;
            }

        }
        
        /// <summary>
        /// Entries waiting to be reported. RegistAllRegister rebuilds it, selectDuplicateRegister
        /// replaces it with the chosen entries, and DoRegistToEvveliaKaikei consumes it from the
        /// front; it is set to null once found empty.
        /// </summary>
        private List<ECRInfo> _ecrInfoList;
        /*********************************************************************************
         * 登録対象ECR一覧の存在チェック
         *********************************************************************************/
        public bool IsExistNextRegister
        {
            // Besides answering, the getter resets an empty list to null. A null list gives false.
            get 
            {
                // リストに値が設定されていない場合、本当は発生しない
                if (_ecrInfoList == null) return false;

                //リストの件数が0件の場合に初期化をおこない、リストを初期化
                if (_ecrInfoList.Count <= 0)
                {
                    _ecrInfoList = null;
                    return false;
                }
                return true; 
            }
        }

        /*********************************************************************************
         * 登録対象ECR一覧報告
         *********************************************************************************/
        public bool RegistAllRegister(ref bool isExistReportFile)
        {
            // Runs the steps in order: collect matching machine types from the card, make sure
            // each has a store, build ECRInfo entries, let the user settle duplicates, then hand
            // over the first entry. It returns false when the card check fails, nothing matched,
            // no entry qualified or the user cancels a choice. isExistReportFile is only ever set
            // to true, when any dated report folder is found, so callers pass false to tell a card
            // without data from data that failed the checks.
            List<int> machineTypeList = new List<int>();
            // A fresh list on every run, so entries left from an earlier run are dropped.
            _ecrInfoList = new List<ECRInfo>();

            // 共通フォルダからそれぞれのドライブレターに対して存在チェックを行い
            // 報告対象のドライブレターを機番単位で作成する。
            // （この時点で対象外を除く）
            if (!checkSDCardMachineType(machineTypeList, ref isExistReportFile))
            {
                return false;
            } 
            else if (machineTypeList.Count == 0)
            {
                return false;
            }

            // 作成した機番単位のドライブレター一覧で、
            // マイストアから対象の機番が存在するかチェックする。
            // 存在しない機種の場合は仮想ストアを作成する
            foreach (int machineType in machineTypeList)
            {
                // Must run before pickupRegisterInfo, which walks the stores as they stand after
                // any AddNewMachineStoreInfo calls made here.
                checkExistMachineType(machineType);

            }

            // 作成した機番単位のドライブレター一覧から
            // SDカード内の機番単位で最新の日付のCSVになっているかチェックおこない、
            // 完了していない場合、マイストアから取得した値で
            // 店舗No 機番 機番を表す名称 機番を表す内容 店舗名 SDカード内データパス PgmパスをSetする
            pickupRegisterInfo(machineTypeList);           

            // 上記で取得したドライブレター情報から報告する対象のものをリスト化する。
            if (_ecrInfoList == null)
            {
                return false;
            }
            else if (_ecrInfoList.Count <= 0)
            {
                return false;
            }

            // 取得した対象のドライブレター情報から重複のドライブレター情報を判定する。
            if (!this.selectDuplicateRegister())
            {
                return false;
            }
            
            // 報告する対象をリスト化したものを報告する
            this.DoRegistToEvveliaKaikei();

            // True means the first entry was handed to DoRegistToEvveliaKaikei; the remaining
            // entries stay in _ecrInfoList.
            return true;
        }

        /*******************************************************************************
         * ECR登録一覧を次回ECRへ登録する。リストの最大数までおこなう
         * ************
         ****************************************************************************/
        public void DoRegistToEvveliaKaikei()
        {
            // Handles one entry per call: it takes the head of the list and removes it, and if the
            // entry's card program matched, it makes that store active and opens the result
            // screen. An empty list is reset to null. Entries without a program match, or whose
            // store cannot be made active, are dropped without a screen.
            if (_ecrInfoList == null)
            {
                return;
            }
            if (_ecrInfoList.Count <= 0)
            {
                _ecrInfoList = null;
                return;
            }
            ECRInfo info = _ecrInfoList[0];
            _ecrInfoList.RemoveAt(0);
            if (info.isMatchOnSDCardPGM)
            {
                //対象店舗をアクティブに
                Boolean bSuccessed = CV16MFCCS.SetActiveStoreNo(info.storeNo);
                if (bSuccessed)
                {
                    ShowFormResult();
                }
            }
        }

        /*******************************************************************************
         * 対象となるSDカードから機種番号を取得
         * *******************************************************************************/
        private bool checkSDCardMachineType(List<int> machineTypeList, ref bool isExistReportFile)
        {
            // For each entry counted by GetRegisterInfoCount, it looks for dated reports under
            // that register's folder on the card. A register with a dated folder but no report
            // file stops the whole scan with an error box and false. Otherwise the machine code
            // read from the report file is compared with the register's machine type, and on a
            // match the index value returned by GetRegisterInfoFromIndex is added to
            // machineTypeList.
            int nRegisterInfoCount = CV16MFCCS.GetRegisterInfoCount();
            for (int i = 0; i < nRegisterInfoCount; ++i)
            {
                int index = 0;
                int machineType = 0;
                StringBuilder szMachineIdentName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder szStoreName = new StringBuilder(CV16MFCCS.MAX_PATH);

                CV16MFCCS.GetRegisterInfoFromIndex(
                            i,
                            ref index,
                            szMachineIdentName,
                            szStoreName,
                            ref machineType);

                string machineIdentName = szMachineIdentName.ToString();

                StringBuilder szReportPath = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder szReportFilePath = new StringBuilder(CV16MFCCS.MAX_PATH);
                // Fills both the folder to search and the specific report file to check, each
                // built from DriveLetter.
                CV16MFCCS.GetXZSDFolderPathFromSDCard(
                    machineIdentName,
                    DriveLetter,
                    szReportPath,
                    szReportFilePath);

                string reportPath = szReportPath.ToString();
                string reportFilePath = szReportFilePath.ToString();
                // XZのファイル有無チェック（ディレクトリは存在する状態の場合）
                // ディレクトリ名の年月チェック
                // ファイル名の年月チェック
                if (SearchYYYY(reportPath))
                {
                    // SDカード内にフォルダは存在する
                    isExistReportFile = true;

                    // レポートファイルが存在しているか
                    if (!System.IO.File.Exists(reportFilePath))
                    {
                        // レポートファイルなし。
                        int warningType = 0;
                        string message = "";
                        CV16MFCCS.ShowErrorMessageBox(this.Handle, warningType, message);
                        // One missing file aborts the scan: later registers are not checked, and
                        // machineTypeList keeps only the earlier matches.
                        return false;
                    }

                    // XZの機械番号とMainFrameの機械番号を比較を行う
                    int readMachineType = CV16MFCCS.GetMachineCodeNo(reportFilePath);
                    // A register whose report carries a different machine code is left out without
                    // any message.
                    if (readMachineType == machineType)
                    {
                        // 同じであれば、機械番号一覧へ機械番号を登録
                        machineTypeList.Add(index);
                    }
                    
                }
            }

            return true;
        }



        /*******************************************************************************
         * SDカード内にあるReportFile日付情報を検索
         * @param[in]  szXZFolder
        *******************************************************************************/
        private bool SearchDD(string szMonthFolder)
        {
            // Only the top level of the month folder is searched, and one file matching Z001_*.CSV
            // is enough; the loop returns on its first item without reading the rest.
            IEnumerable<string> Files = Directory.EnumerateFiles(szMonthFolder, "Z001_*.CSV", SearchOption.TopDirectoryOnly);
            if (Files == null)
            {
                return false;
            }
            foreach (string filePath in Files)
            {
                //存在する場合
                return true;
            }

            return false;
        }

        /*******************************************************************************
         * SDカード内にあるReportFile日付情報を検索
         * @param[in]  szXZFolder
        *******************************************************************************/
        private bool SearchMM(string szYYYY, string szYYYYFolder)
        {
            // Tries months 01 to 12 in order; the D2 format pads single digits, so month 3 becomes
            // folder 03. The first month folder that holds a report ends the search.
            string szMM;
            for (int i = 1; i < 13; i++)
            {
                szMM = String.Format("{0:D2}", i);

                string szMMFolder = szYYYYFolder + "\\" + szMM;

                if (Directory.Exists(szMMFolder))
                {
                    if (SearchDD(szMMFolder))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /*******************************************************************************
         * SDカード内にあるReportFile日付情報を検索
         * @param[in]  szXZFolder
        *******************************************************************************/
        private bool SearchYYYY(string szXZFolder)
        {
            // Searches four-digit year folders 2000 through 2099, then their month folders, for
            // any report file. For example, with a folder X\2015\03 containing Z001_1.CSV, years
            // 2000 to 2014 have no folder, 2015 is found, months 01 and 02 are missing, 03 holds a
            // match and true comes back. Year folders outside that range are never seen.
            string szYYYY;
            for (int i = 2000; i < 2100; i++)
            {
                szYYYY = String.Format("{0:D4}", i);

                string szYYYYFolder = szXZFolder + "\\" + szYYYY;

                if (Directory.Exists(szYYYYFolder))
                {
                    if (SearchMM(szYYYY, szYYYYFolder))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /*******************************************************************************
         *  次回登録対象の抽出
         **********************************************************************************/
        private void pickupRegisterInfo(List<int> machineTypeList)
        {
            // Walks every store and keeps those whose machine type is in machineTypeList and whose
            // card program matches, filling in the remaining ECRInfo fields from the card paths.
            // Kept entries are appended to _ecrInfoList, which RegistAllRegister must already have
            // created. If the report folder path of a kept store cannot be found, the walk stops
            // at once: later stores are skipped, but entries already added stay.
            int storeCnt = CV16MFCCS.GetStoreCnt();

            for (int i = 0; i < storeCnt; ++i)
            {
                ECRInfo info = new ECRInfo();

                // pathIndex is passed by ref, so GetRegisterInfoOfStore can change it; the value
                // it returns becomes info.index.
                int pathIndex = i;
                StringBuilder szMachineIdentName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder szMachineViewName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder szStoreName = new StringBuilder(CV16MFCCS.MAX_PATH);

                // storeNo and machineType are written straight into the new entry through ref to
                // its fields.
                bool resultRegisterInfo = CV16MFCCS.GetRegisterInfoOfStore(
                                                this.Handle,
                                                _driveLetter,
                                                ref pathIndex,
                                                ref info.storeNo,
                                                ref info.machineType,
                                                szMachineIdentName,
                                                szMachineViewName,
                                                szStoreName);

                // 処理対象のマシンタイプリストのなかにいるかチェック
                bool isExist = false;
                // Membership test against machineTypeList; a type listed more than once still
                // counts once.
                foreach (int stMachineType in machineTypeList)
                {
                    if (stMachineType == info.machineType)
                    {
                        isExist = true;
                    }
                }

                if (isExist)
                {
                    info.index = pathIndex;
                    info.machineIdentName = szMachineIdentName.ToString();
                    info.machineViewName = szMachineViewName.ToString();
                    info.storeName = szStoreName.ToString();

                    StringBuilder szReportPath = new StringBuilder(CV16MFCCS.MAX_PATH);
                    // The report folder is looked up by store number and drive, not by the
                    // register's names.
                    bool bresult = CV16MFCCS.GetSDCardXZFolderPath(_driveLetter, szReportPath, CV16MFCCS.MAX_PATH, info.storeNo);
                    if (!bresult)
                    {
                        return;
                    }
                    info.reportPath = szReportPath.ToString();
                    // ECR機内部ストレージ内PGMパス取得
                    StringBuilder szAutoPgmFolder = new StringBuilder(CV16MFCCS.MAX_PATH);
                    CV16MFCCS.GetAutoPgmSDFilePath(_driveLetter, szAutoPgmFolder, CV16MFCCS.MAX_PATH, info.storeNo);
                    info.autoPgmFolder = szAutoPgmFolder.ToString();

                    // The program file is checked against the store number and the register's
                    // machine name; stores that fail are dropped without a message.
                    bool isMatch = CV16MFCCS.IsMacthMachineOfPGM(info.storeNo, info.machineIdentName, info.autoPgmFolder);
                    if (isMatch)
                    {
                        _ecrInfoList.Add(info);
                        // Setting the flag after Add still affects the listed entry, because
                        // ECRInfo is a class and the list holds the same reference.
                        info.isMatchOnSDCardPGM = true;
                    }
                }
            }
        }

        /********************************************************************************
         * 機種番号の店舗存在チェック（存在しない場合は追加）
         ********************************************************************************/
        private void checkExistMachineType(int machineType)
        {
            // Scans all stores for one whose machine type equals the argument and stops at the
            // first hit. AddNewMachineStoreInfo is called only when none matches, and with zero
            // stores the loop is skipped, so a store is always added.
            int storeCnt = CV16MFCCS.GetStoreCnt();
            int pathIndex = 0;
            bool isExistMachineType = false;

            for (pathIndex = 0; pathIndex < storeCnt; pathIndex++)
            {
                ECRInfo info = new ECRInfo();

                int index = pathIndex;
                StringBuilder szMachineIdentName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder szMachineViewName = new StringBuilder(CV16MFCCS.MAX_PATH);
                StringBuilder szStoreName = new StringBuilder(CV16MFCCS.MAX_PATH);

                // Only machineType is used from this call; its other outputs are discarded.
                CV16MFCCS.GetRegisterInfoOfStore(
                                                this.Handle,
                                                _driveLetter,
                                                ref index,
                                                ref info.storeNo,
                                                ref info.machineType,
                                                szMachineIdentName,
                                                szMachineViewName,
                                                szStoreName);

                if (machineType == info.machineType)
                {
                    isExistMachineType = true;
                    break;
                }

            }
            if (!isExistMachineType)
            {
                CV16MFCCS.AddNewMachineStoreInfo(machineType);
            }
        }
        #endregion
        
        /********************************************************************************
         * 登録対象が複数ある場合は代表の一つを選択する
         ********************************************************************************/
        private bool selectDuplicateRegister()
        {
            // Builds one entry per machine type. The first entry of each type gathers every other
            // entry of that type; a lone entry is kept directly, and a larger group is offered in
            // SelectDupliateECRForm and the choice kept. For example, A(type 5), B(type 5), C(type
            // 7): A groups A and B for a dialog; after OK, B is skipped because type 5 is already
            // chosen; C is kept alone, giving [choice, C].
            List<ECRInfo> selectEcrInfoList = new List<ECRInfo>();

            foreach (ECRInfo info in _ecrInfoList)
            {
                // 機番がかぶらない同一機種の対象を比較するためのもの
                bool checkMachineType = false;
                // Looks for this entry's type among the choices already made; a hit means its
                // group was settled earlier.
                foreach (ECRInfo selectEcrInfo in selectEcrInfoList)
                {
                    if (info.machineType == selectEcrInfo.machineType)
                    {
                        checkMachineType = true;
                    }
                }
                // 機番がかぶらない対象を抽出
                if (!checkMachineType)
                {
                    // 機番がかぶった対象があるか所属名+(機種+機番)を使って検索
                    List<ECRInfo> duplicateEcrInfoList = new List<ECRInfo>();
                    duplicateEcrInfoList.Add(info);
                    foreach (ECRInfo duplicateInfo in _ecrInfoList)
                    {
                        // Uses the value operator, so an entry whose compared fields all equal
                        // info's is treated as info itself and not added again.
                        if (info != duplicateInfo)
                        {
                            if (info.machineType == duplicateInfo.machineType)
                            {
                                duplicateEcrInfoList.Add(duplicateInfo);
                            }
                        }
                    }
                    if (duplicateEcrInfoList.Count > 1)
                    {
                        SelectDupliateECRForm selectEcrDlg = new SelectDupliateECRForm();
                        if (selectEcrDlg == null)
                        {
                            continue;
                        }
                        // The dialog receives the whole group and reports its choice through
                        // selectEcrInfo when closed with OK.
                        selectEcrDlg.ecrInfoList = duplicateEcrInfoList;
                        DialogResult result = selectEcrDlg.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            selectEcrInfoList.Add(selectEcrDlg.selectEcrInfo);
                        }
                        else
                        {
                            // Any result other than OK abandons the whole selection and leaves
                            // _ecrInfoList unchanged.
                            return false;
                        }
                    }
                    else 
                    {
                        selectEcrInfoList.Add(duplicateEcrInfoList[0]);
                    }

                }
            }

            // 対象リストの更新
            _ecrInfoList = selectEcrInfoList;
            return true;

        }

        /*******************************************************************************
         * CV16共通フォルダへ必要な情報をコピー
        *******************************************************************************/
        private void CopyCV16EnvFile()
        {
            // The source is the subfolder named by the second literal inside the system info path.
            // The destination is that path with every occurrence of the first literal replaced by
            // the second, so for a path ending in the first folder name the copy lands in a
            // sibling folder of that name. Files already at the destination are kept.
            string ecrcv16SystemInfoPath = FolderInfo.GetSystemInfoPath();
            string sourceEnvPath = ecrcv16SystemInfoPath + "ECRCV16";
            string ecrcv16EnvPath = ecrcv16SystemInfoPath.Replace("HANJOKAIKEI", "ECRCV16");

            CopyDirectory(sourceEnvPath, ecrcv16EnvPath);
        }

        /*******************************************************************************
         * ディレクトリのコピー 
        *******************************************************************************/
        private void CopyDirectory(string sourceDirName, string destDirName)
        {
            // Creates the destination only when it is missing and copies the source folder's
            // attributes onto it at that moment; an existing destination keeps its own attributes.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // Ensures a trailing separator, so file and folder names can be appended by plain
            // concatenation.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                string dest = destDirName + Path.GetFileName(file);
                // Files already present are never overwritten, so copies changed at the
                // destination survive later starts. Passing false to File.Copy makes it throw if a
                // file appears between the check and the copy.
                if (!File.Exists(dest))
                {
                    File.Copy(file, dest, false);
                }
            }

            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                // Recurses into every subfolder, rebuilding the same tree under the destination.
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
            }
        }

        /*******************************************************************************
         * CV16共通フォルダに存在するアクティブ情報をコピー
         * CURRENTBRANCH、CURRENTREGISTER、CURRENTSTORE
        *******************************************************************************/
        private void CopyCV16ActiveStore()
        {
            // Copies CURRENTBRANCH, CURRENTREGISTER and CURRENTSTORE from one SYSTEM key under
            // HKEY_CURRENT_USER to another, opening the source read-only and the target writable.
            // If either key is missing nothing is copied. Any exception, such as a value that is
            // absent or not a string, is swallowed so startup continues.
            try
            {
                // CV16のレジストリからアクティブ情報を読み出し
                RegistryKey cv16SystemKey = Registry.CurrentUser.OpenSubKey(
                                        @"Software\DORDARIO\ECRCV16\SYSTEM", false);
                if (cv16SystemKey == null)
                {
                    return;
                }

                // HANJOKAIKEIのレジストリへアクティブ情報を書き出し
                RegistryKey evveliaSystemKey = Registry.CurrentUser.OpenSubKey(
                                        @"Software\DORDARIO\HANJOKAIKEI\SYSTEM", true);
                if (evveliaSystemKey == null)
                {
                    cv16SystemKey.Close();
                    return;
                }

                // CURRENTBRANCH 設定
                string activeString = (string)cv16SystemKey.GetValue("CURRENTBRANCH");
                evveliaSystemKey.SetValue("CURRENTBRANCH", activeString);

                // CURRENTREGISTER 設定
                activeString = (string)cv16SystemKey.GetValue("CURRENTREGISTER");
                evveliaSystemKey.SetValue("CURRENTREGISTER", activeString);

                // CURRENTSTORE 設定
                activeString = (string)cv16SystemKey.GetValue("CURRENTSTORE");
                evveliaSystemKey.SetValue("CURRENTSTORE", activeString);

                if (evveliaSystemKey != null)
                {
                    evveliaSystemKey.Close();
                }

                if (cv16SystemKey != null)
                {
                    cv16SystemKey.Close();
                }
            }
            catch (Exception)
            {
                // キーが存在しない場合でもアプリケーションは起動させる
            }
        }

        /*******************************************************************************
         * リソースの破棄
        *******************************************************************************/
        protected override void Dispose(bool disposing)
        {
            // Standard disposal: components is disposed only when disposing is true and the
            // container exists, then the base Form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /*******************************************************************************
         * 画面レイアウトの初期化
        *******************************************************************************/
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvveliaMainFrame));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 560);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EvveliaMainFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HANJO会計連携ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EvveliaMainFrame_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EvveliaMainFrame_FormClosed);
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.ResumeLayout(false);
        }
    }

}
