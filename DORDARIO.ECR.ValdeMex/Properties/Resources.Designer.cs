namespace DORDARIO.ECR.ValdeMex.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DORDARIO.ECR.ValdeMex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   中止を選択すると、再度報告書出力しない限り、同一期間分は分析データ出力対象外となります。よろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AbortMessge {
            get {
                return ResourceManager.GetString("AbortMessge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BackgroundMain に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BackgroundMain {
            get {
                object obj = ResourceManager.GetObject("BackgroundMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ColonSign {
            get {
                return ResourceManager.GetString("ColonSign", resourceCulture);
            }
        }
        
        internal static string CommaSign {
            get {
                return ResourceManager.GetString("CommaSign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   回数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CountText {
            get {
                return ResourceManager.GetString("CountText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機械番号（0000 ～ Z001 画面の機械番号） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DisplayFormat_MachineNo {
            get {
                return ResourceManager.GetString("DisplayFormat_MachineNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YYYY年NN月 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DisplayFormat_YYYYMM {
            get {
                return ResourceManager.GetString("DisplayFormat_YYYYMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Z(日計)回数（0000 ～）・Z(月計)回数（0000 ～）・Y(中間計)回数（0000 ～） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DisplayFormat_ZCounter {
            get {
                return ResourceManager.GetString("DisplayFormat_ZCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YYYY/MM/DD NN:mm（営業開始時） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DisplayFormat_ZDateTime {
            get {
                return ResourceManager.GetString("DisplayFormat_ZDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   を実行できませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndError {
            get {
                return ResourceManager.GetString("EndError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バッチ を実行しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndMessage {
            get {
                return ResourceManager.GetString("EndMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常終了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndNormal {
            get {
                return ResourceManager.GetString("EndNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndSignText {
            get {
                return ResourceManager.GetString("EndSignText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndTitleError {
            get {
                return ResourceManager.GetString("EndTitleError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常に完了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndTitleNormal {
            get {
                return ResourceManager.GetString("EndTitleNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動異常 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndTitleWarning {
            get {
                return ResourceManager.GetString("EndTitleWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   異常終了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndWarning {
            get {
                return ResourceManager.GetString("EndWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   = に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EqualSign {
            get {
                return ResourceManager.GetString("EqualSign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Z001Dataフォルダにより同じ報告書番号のデータ(日計/月計データ)がありますので、
        ///準備中ファイルへのデータコピーは不正です。
        ///該当報告書を再送する場合は、Z001Dataフォルダから該当の日計/月計データを削除してから再度報告書印字を実施して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorExistOnCopyZReport {
            get {
                return ResourceManager.GetString("ErrorExistOnCopyZReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定した送信先カードフォルダは、ECR側で無効に設定されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService0001 {
            get {
                return ResourceManager.GetString("ErrorHanService0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HONJO会員データファイルが存在しません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService1001 {
            get {
                return ResourceManager.GetString("ErrorHanService1001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HONJO会員データファイルを取込めません（ファイルが不正です）。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService1002 {
            get {
                return ResourceManager.GetString("ErrorHanService1002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerBack利用者データファイルが存在しません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService1003 {
            get {
                return ResourceManager.GetString("ErrorHanService1003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerBack利用者データファイルを取込めません（ファイルが不正です）。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService1004 {
            get {
                return ResourceManager.GetString("ErrorHanService1004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定情報を取込めません(ファイルが不正です)。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService1005 {
            get {
                return ResourceManager.GetString("ErrorHanService1005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続ユーザ情報ファイルが不正です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService1006 {
            get {
                return ResourceManager.GetString("ErrorHanService1006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定フォルダにECRデータが存在していません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService2001 {
            get {
                return ResourceManager.GetString("ErrorHanService2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定フォルダに未連携のECRデータがありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService2002 {
            get {
                return ResourceManager.GetString("ErrorHanService2002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   報告書データの取得に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService2003 {
            get {
                return ResourceManager.GetString("ErrorHanService2003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アプリケーション情報が破損しています。再インストールを実行してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService2004 {
            get {
                return ResourceManager.GetString("ErrorHanService2004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   想定外のエラーが発生しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorHanService9999 {
            get {
                return ResourceManager.GetString("ErrorHanService9999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーメッセージ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   致命的なエラーが発生しました。終了します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessageFatal {
            get {
                return ResourceManager.GetString("ErrorMessageFatal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取込対象の期間に誤りがあります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessageInvalidDate {
            get {
                return ResourceManager.GetString("ErrorMessageInvalidDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Z001データファイルは存在しますが、Z002データファイルが存在しないため、日計の集計処理をおこなえません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessageNotFoundZ002 {
            get {
                return ResourceManager.GetString("ErrorMessageNotFoundZ002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EVVELIA_ICON に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon EVVELIA_ICON {
            get {
                object obj = ResourceManager.GetObject("EVVELIA_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   EVVELIA_ICON1 に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EVVELIA_ICON1 {
            get {
                object obj = ResourceManager.GetObject("EVVELIA_ICON1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   HANJOLOGO に類似しているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap HANJOLOGO {
            get {
                object obj = ResourceManager.GetObject("HANJOLOGO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   前回取込時刻 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LastRegistTime {
            get {
                return ResourceManager.GetString("LastRegistTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログイン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoginText {
            get {
                return ResourceManager.GetString("LoginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログアウト に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LogoutText {
            get {
                return ResourceManager.GetString("LogoutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HANJOサーバとの接続ができません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainErrorConnect {
            get {
                return ResourceManager.GetString("MainErrorConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロキシ設定に誤りがあるようです に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainErrorProxy {
            get {
                return ResourceManager.GetString("MainErrorProxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoneSetting {
            get {
                return ResourceManager.GetString("NoneSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   報告書印字データがありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoneZReportFile {
            get {
                return ResourceManager.GetString("NoneZReportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在取込中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NowRegistring {
            get {
                return ResourceManager.GetString("NowRegistring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   がプロキシサーバーのアドレスです に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProxyServer {
            get {
                return ResourceManager.GetString("ProxyServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ハンジョーのレジ日報・集計処理報告書印字と突合をおこなってください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReconcileWithReg {
            get {
                return ResourceManager.GetString("ReconcileWithReg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HANJOECRサーバー ログイン情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RequestUserPass {
            get {
                return ResourceManager.GetString("RequestUserPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   , に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SeparateSign {
            get {
                return ResourceManager.GetString("SeparateSign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingResult {
            get {
                return ResourceManager.GetString("SettingResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すでに起動しています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StandUpAlready {
            get {
                return ResourceManager.GetString("StandUpAlready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HANJOサーバ名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SubErrorServerName {
            get {
                return ResourceManager.GetString("SubErrorServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TAX1 {
            get {
                return ResourceManager.GetString("TAX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TAX2 {
            get {
                return ResourceManager.GetString("TAX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TAX3 {
            get {
                return ResourceManager.GetString("TAX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TAX4 {
            get {
                return ResourceManager.GetString("TAX4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   外税 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxExcluded {
            get {
                return ResourceManager.GetString("TaxExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内税 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxIncluded {
            get {
                return ResourceManager.GetString("TaxIncluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   非課税 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxNone {
            get {
                return ResourceManager.GetString("TaxNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   税率 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxRate {
            get {
                return ResourceManager.GetString("TaxRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ％ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxRateSymbol {
            get {
                return ResourceManager.GetString("TaxRateSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   税設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxSetting {
            get {
                return ResourceManager.GetString("TaxSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   消費税区分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TaxType {
            get {
                return ResourceManager.GetString("TaxType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ありがとうございました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ThankYouMessage {
            get {
                return ResourceManager.GetString("ThankYouMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ハンジョー連携ツール に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTitle {
            get {
                return ResourceManager.GetString("ToolTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メモリカードを挿入してReady状態になったかどうか確認してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaringCheckDrive {
            get {
                return ResourceManager.GetString("WaringCheckDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ECR精算機ドライブと接続できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarningCantConnnect {
            get {
                return ResourceManager.GetString("WarningCantConnnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告メッセージ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarningMessage {
            get {
                return ResourceManager.GetString("WarningMessage", resourceCulture);
            }
        }
    }
}
