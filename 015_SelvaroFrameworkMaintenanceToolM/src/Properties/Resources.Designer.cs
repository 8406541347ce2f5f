namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties {
    /// <summary>
    ///   制約付きリソース ルックアップなどを行うための、
    ///   ローカライズされた文字列などを含む、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        private static global::System.Globalization.CultureInfo ink => resourceCulture;
        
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源ルックアップに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   アクティベーションコード入力面 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Activation_Code_Title {
            get {
                return ResourceManager.GetString("Activation_Code_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の名前の計算式エラー：{0}と {1}が見つかりました。計算に利用できません。を検索します。
        /// </summary>
        internal static string AddMonitorItemForm_CalcError_Message_Are {
            get {
                return ResourceManager.GetString("AddMonitorItemForm_CalcError_Message_Are", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の名前の計算式エラー：{0}が見つかりました。計算に利用できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddMonitorItemForm_CalcError_Message_Is {
            get {
                return ResourceManager.GetString("AddMonitorItemForm_CalcError_Message_Is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AddressSearching に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AddressSearching {
            get {
                object obj = ResourceManager.GetObject("AddressSearching", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   系統図・デュアルX・ファシリーのイメージ に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AHCFXInitializeSetting_DataFlow {
            get {
                object obj = ResourceManager.GetObject("AHCFXInitializeSetting_DataFlow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Compressed files(*.zip)|*.zip|All files (*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AHCInitializeSettingForm_FileFilter {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効な室外機を選択してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AHCInitializeSettingForm_Message_InvalidUnit {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_Message_InvalidUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効な室外機が選択されていません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AHCInitializeSettingForm_Message_NoValidUnit {
            get {
                return ResourceManager.GetString("AHCInitializeSettingForm_Message_NoValidUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＭＳ ゴシック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AHCSelectAddressForm_Font {
            get {
                return ResourceManager.GetString("AHCSelectAddressForm_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///   異常 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AlarmStatus {
            get {
                return ResourceManager.GetString("AlarmStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AllSelect に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AllSelect {
            get {
                object obj = ResourceManager.GetObject("AllSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   指定された機能は既にアクティベートされています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Already_Activated_Function_Activation_Code_Screen {
            get {
                return ResourceManager.GetString("Already_Activated_Function_Activation_Code_Screen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証OKです。以降、ＭＳＴで\n(分析ツール)機能を使用できます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAgreementForm_Message_AuthOK {
            get {
                return ResourceManager.GetString("AnalysisToolAgreementForm_Message_AuthOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証結果を反映するにはＭＳＴを再起動してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAgreementForm_Message_Restart_01 {
            get {
                return ResourceManager.GetString("AnalysisToolAgreementForm_Message_Restart_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   認証結果を反映するにはＭＳＴを再起動してください。\n認証結果を反映するにはＭＳＴを再起動してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAgreementForm_Message_Restart_02 {
            get {
                return ResourceManager.GetString("AnalysisToolAgreementForm_Message_Restart_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分析ツールの使用にあたり、以下に同意してください。\\n\\n１．警告付きの分析ツール画面が表示されます。以下の内容について承知した上で、はい では に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAgreementForm_Message_Terms {
            get {
                return ResourceManager.GetString("AnalysisToolAgreementForm_Message_Terms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードが一致しませんでした。\nもう一度入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAuthenticationForm_Disabled_Message {
            get {
                return ResourceManager.GetString("AnalysisToolAuthenticationForm_Disabled_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分析ツールは無効になります。\nよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAuthenticationForm_Disabled_Question {
            get {
                return ResourceManager.GetString("AnalysisToolAuthenticationForm_Disabled_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードが一致しませんでした。\nもう一度入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAuthenticationForm_Enabled_Message {
            get {
                return ResourceManager.GetString("AnalysisToolAuthenticationForm_Enabled_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分析ツールは有効になります。\nよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAuthenticationForm_Enabled_Question {
            get {
                return ResourceManager.GetString("AnalysisToolAuthenticationForm_Enabled_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無効なパスワードです に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalysisToolAuthenticationForm_Invalid_Password {
            get {
                return ResourceManager.GetString("AnalysisToolAuthenticationForm_Invalid_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   announce_question に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap announce_question {
            get {
                object obj = ResourceManager.GetObject("announce_question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   arrow_down に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down {
            get {
                object obj = ResourceManager.GetObject("arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   arrow_up に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   機能の無効化 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_DisabledSetting {
            get {
                return ResourceManager.GetString("AuthenticationForm_DisabledSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分析ツールを無効にしてよろしいですか？\nプロテクト標準ロジックなどの機能も使用できなくなります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_DisableSettingConfirm {
            get {
                return ResourceManager.GetString("AuthenticationForm_DisableSettingConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能の有効化 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_EnabledSetting {
            get {
                return ResourceManager.GetString("AuthenticationForm_EnabledSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分析ツールを有効にしてよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_EnableSettingConfirm {
            get {
                return ResourceManager.GetString("AuthenticationForm_EnableSettingConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効化コードが一致しませんでした。\nもう一度入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_Massege_Activation_Invalid {
            get {
                return ResourceManager.GetString("AuthenticationForm_Massege_Activation_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択した機能は有効になっていません \n(お客様設定 -> 機能設定　にて有効化して下さい)。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_Massege_NoActivation {
            get {
                return ResourceManager.GetString("AuthenticationForm_Massege_NoActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効期限を超過している為　選択した機能は使用出来ません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_Massege_NoActivation_Period {
            get {
                return ResourceManager.GetString("AuthenticationForm_Massege_NoActivation_Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ①当社の社内または工場等の拠点内において本機能を含まない　実装済の試験専用ソフト に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_MsgItem1 {
            get {
                return ResourceManager.GetString("AuthenticationForm_MsgItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ②本ソフトで得られたデータ等の結果を公表/発表/報告する場合は、特にそのトラブルの　再発防に　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_MsgItem2 {
            get {
                return ResourceManager.GetString("AuthenticationForm_MsgItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ③当社の修理の発注先・輸送の発注先に対して作業上本ソフトウェアの使用が必要な場合。/\n①当社社内において本ソフトを互換動作させる必要がある場合 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_MsgItem3 {
            get {
                return ResourceManager.GetString("AuthenticationForm_MsgItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ④事前に課長またはそれ以上の上長から許可を得て使用する場合。\n\n有効化後以下の内容について承知した上で、OKボタン を押して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_MsgItem4 {
            get {
                return ResourceManager.GetString("AuthenticationForm_MsgItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本ソフトにより製品の出荷判定を行ってはいけない。有効化後以下の内容について承知した上で、OKボタン を押して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_MsgItem5 {
            get {
                return ResourceManager.GetString("AuthenticationForm_MsgItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分析ツールを有効にするには、有効化コードを入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuthenticationForm_MsgTitle {
            get {
                return ResourceManager.GetString("AuthenticationForm_MsgTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   b01_exit に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b01_exit {
            get {
                object obj = ResourceManager.GetObject("b01_exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b02_timesearch に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b02_timesearch {
            get {
                object obj = ResourceManager.GetObject("b02_timesearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b03_hardcopy に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b03_hardcopy {
            get {
                object obj = ResourceManager.GetObject("b03_hardcopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b04_toclassic に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b04_toclassic {
            get {
                object obj = ResourceManager.GetObject("b04_toclassic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b05_levset に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b05_levset {
            get {
                object obj = ResourceManager.GetObject("b05_levset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b06_levexec に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b06_levexec {
            get {
                object obj = ResourceManager.GetObject("b06_levexec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b07_397E00 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b07_397E00 {
            get {
                object obj = ResourceManager.GetObject("b07_397E00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b08_fontsize に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b08_fontsize {
            get {
                object obj = ResourceManager.GetObject("b08_fontsize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b09_control に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b09_control {
            get {
                object obj = ResourceManager.GetObject("b09_control", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b10_graph に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b10_graph {
            get {
                object obj = ResourceManager.GetObject("b10_graph", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b11_window に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b11_window {
            get {
                object obj = ResourceManager.GetObject("b11_window", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   b12_help に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap b12_help {
            get {
                object obj = ResourceManager.GetObject("b12_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   中断中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_Abort {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ取得中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_DataCollecting {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_DataCollecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取得データなし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_DataNothing {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_DataNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーあり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_Error_Data {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_Error_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_Error_Title {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   互換なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_NotCompatible {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_NotCompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未実施 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_NotExist {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_NotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoad_OK {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoad_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次世代インバータ制御データ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoadFolder_CompressorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoadFolder_CompressorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディップスイッチ情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoadFolder_DipSW {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoadFolder_DipSW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   履歴情報（アラーム発生履歴） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoadFolder_ErrorReportHistory {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoadFolder_ErrorReportHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム発生前データ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoadFolder_PreErrorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoadFolder_PreErrorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoadFolder_SystemInfo {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoadFolder_SystemInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アプリケーション内容情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_DownLoadFolder_UnitFunctionSetting {
            get {
                return ResourceManager.GetString("BatchAcquisition_DownLoadFolder_UnitFunctionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次世代インバータ制御データ取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FuncNameForDownloadMsg_CompressorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_FuncNameForDownloadMsg_CompressorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディップ SW 情報取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FuncNameForDownloadMsg_DipSW {
            get {
                return ResourceManager.GetString("BatchAcquisition_FuncNameForDownloadMsg_DipSW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   履歴情報取得（アラーム発生履歴） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FuncNameForDownloadMsg_ErrorReportHistory {
            get {
                return ResourceManager.GetString("BatchAcquisition_FuncNameForDownloadMsg_ErrorReportHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム発生前データ取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FuncNameForDownloadMsg_PreErrorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_FuncNameForDownloadMsg_PreErrorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム情報取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FuncNameForDownloadMsg_SystemInfo {
            get {
                return ResourceManager.GetString("BatchAcquisition_FuncNameForDownloadMsg_SystemInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アプリケーション内容情報取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FuncNameForDownloadMsg_UnitFunctionSetting {
            get {
                return ResourceManager.GetString("BatchAcquisition_FuncNameForDownloadMsg_UnitFunctionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次世代インバータ制御データ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FunctionName_CompressorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_FunctionName_CompressorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディップ SW 情報取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FunctionName_DipSW {
            get {
                return ResourceManager.GetString("BatchAcquisition_FunctionName_DipSW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   履歴情報取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FunctionName_ErrorReportHistory {
            get {
                return ResourceManager.GetString("BatchAcquisition_FunctionName_ErrorReportHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム発生前データ情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FunctionName_PreErrorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_FunctionName_PreErrorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FunctionName_SystemInfo {
            get {
                return ResourceManager.GetString("BatchAcquisition_FunctionName_SystemInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アプリケーション内容情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_FunctionName_UnitFunctionSetting {
            get {
                return ResourceManager.GetString("BatchAcquisition_FunctionName_UnitFunctionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モニタ中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Monitor_DataCollecting {
            get {
                return ResourceManager.GetString("BatchAcquisition_Monitor_DataCollecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モニタ失敗 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Monitor_DataNothing {
            get {
                return ResourceManager.GetString("BatchAcquisition_Monitor_DataNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モニタ異常あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Monitor_Error {
            get {
                return ResourceManager.GetString("BatchAcquisition_Monitor_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_OutputText_BatchSetting {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputText_BatchSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_OutputText_Setting {
            get {
                return ResourceManager.GetString("BatchAcquisition_OutputText_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [アドレス] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Setting_FailureMessage_Address {
            get {
                return ResourceManager.GetString("BatchAcquisition_Setting_FailureMessage_Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [終了アドレス] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Setting_FailureMessage_End {
            get {
                return ResourceManager.GetString("BatchAcquisition_Setting_FailureMessage_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [輸送項目] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Setting_FailureMessage_Item {
            get {
                return ResourceManager.GetString("BatchAcquisition_Setting_FailureMessage_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [開始アドレス] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_Setting_FailureMessage_Start {
            get {
                return ResourceManager.GetString("BatchAcquisition_Setting_FailureMessage_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括設定… に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_SettingButtonText_BatchSetting {
            get {
                return ResourceManager.GetString("BatchAcquisition_SettingButtonText_BatchSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_SettingButtonText_Setting {
            get {
                return ResourceManager.GetString("BatchAcquisition_SettingButtonText_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   当該機器では次世代インバータ制御データOUT取得の機能はモニタされません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_UnsupportedMsgForMonitor_CompressorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_UnsupportedMsgForMonitor_CompressorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   当該機器ではディップスイッチ情報取得の機能はモニタされません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_UnsupportedMsgForMonitor_DipSW {
            get {
                return ResourceManager.GetString("BatchAcquisition_UnsupportedMsgForMonitor_DipSW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   当該機器では履歴情報取得（アラーム発生履歴）の機能はモニタされません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_UnsupportedMsgForMonitor_ErrorReportHistory {
            get {
                return ResourceManager.GetString("BatchAcquisition_UnsupportedMsgForMonitor_ErrorReportHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   当該機器ではアラーム発生前データ取得の機能はモニタされません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_UnsupportedMsgForMonitor_PreErrorData {
            get {
                return ResourceManager.GetString("BatchAcquisition_UnsupportedMsgForMonitor_PreErrorData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   当該機器ではアプリケーション内容情報取得の機能はモニタされません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting {
            get {
                return ResourceManager.GetString("BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括取得モニタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_WaitMonitorForm_Caption_DownLoad {
            get {
                return ResourceManager.GetString("BatchAcquisition_WaitMonitorForm_Caption_DownLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_WaitMonitorForm_Caption_DownLoad_Label1 {
            get {
                return ResourceManager.GetString("BatchAcquisition_WaitMonitorForm_Caption_DownLoad_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括モニタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisition_WaitMonitorForm_Caption_IndividualMonitor {
            get {
                return ResourceManager.GetString("BatchAcquisition_WaitMonitorForm_Caption_IndividualMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括取得はダウンロードのみの機能で、装備品データのアップロードはできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisitionMainForm_DownLoadMessage_InNormalEdition {
            get {
                return ResourceManager.GetString("BatchAcquisitionMainForm_DownLoadMessage_InNormalEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括取得はダウンロードのみの機能で、装備品データのアップロードやソフトウェアのモニタはできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisitionMainForm_DownLoadMessage_InSimpleEdition {
            get {
                return ResourceManager.GetString("BatchAcquisitionMainForm_DownLoadMessage_InSimpleEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   下記の取得作業を行います。情報取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisitionMainForm_ProcButton_DownLoad {
            get {
                return ResourceManager.GetString("BatchAcquisitionMainForm_ProcButton_DownLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   下記の取得作業を行います。モニタ設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisitionMainForm_ProcButton_Monitor {
            get {
                return ResourceManager.GetString("BatchAcquisitionMainForm_ProcButton_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括情報取得を行うアドレスを選択してください。割当中止の状態は輸送一括情報取得でサポートされていません。検索(&S) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisitionMainForm_SelectAddressMessage_DownLoad {
            get {
                return ResourceManager.GetString("BatchAcquisitionMainForm_SelectAddressMessage_DownLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   輸送一括モニタを行うアドレスを選択してください。割当中止の状態は輸送一括モニタでサポートされていません。検索(&S) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BatchAcquisitionMainForm_SelectAddressMessage_Monitor {
            get {
                return ResourceManager.GetString("BatchAcquisitionMainForm_SelectAddressMessage_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BC に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BC {
            get {
                object obj = ResourceManager.GetObject("BC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   BC_light に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BC_light {
            get {
                object obj = ResourceManager.GetObject("BC_light", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   BC自動診断(&amp;B) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosis_Activate {
            get {
                return ResourceManager.GetString("BCAutoDiagnosis_Activate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中止しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Complete_Caption_Cancel {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Complete_Caption_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不明 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Complete_Caption_Interrupt {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Complete_Caption_Interrupt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常終了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Complete_Caption_OK {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Complete_Caption_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_NoTarget_Caption {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_NoTarget_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象データがありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_NoTarget_Message {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_NoTarget_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Progress_Caption {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Progress_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中止中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Progress_Caption_Cancel {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Progress_Caption_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中止(&amp;A) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_ReturnButton_Cancel {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_ReturnButton_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   戻る(&amp;P) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_ReturnButton_Return {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_ReturnButton_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   待機中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Start_Caption {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Start_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象BCボックスへ異常リストの書込みに必要な時間がかかるため、実行に失敗する可能性があります。BC自動診断を実行しますか？（対象データ数：{0}件） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_Start_Message {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_Start_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行(&amp;X) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BCAutoDiagnosisForm_startButton {
            get {
                return ResourceManager.GetString("BCAutoDiagnosisForm_startButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   block_v300_WinNT5 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap block_v300_WinNT5 {
            get {
                object obj = ResourceManager.GetObject("block_v300_WinNT5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   block_v300_WinNT6 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap block_v300_WinNT6 {
            get {
                object obj = ResourceManager.GetObject("block_v300_WinNT6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   block_v500_WinNT5 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap block_v500_WinNT5 {
            get {
                object obj = ResourceManager.GetObject("block_v500_WinNT5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   block_v500_WinNT6 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap block_v500_WinNT6 {
            get {
                object obj = ResourceManager.GetObject("block_v500_WinNT6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cancellation {
            get {
                return ResourceManager.GetString("Cancellation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリーズ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionCh {
            get {
                return ResourceManager.GetString("CaptionCh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリーズ.No に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionChNo {
            get {
                return ResourceManager.GetString("CaptionChNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionNo {
            get {
                return ResourceManager.GetString("CaptionNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユニット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CaptionUnit {
            get {
                return ResourceManager.GetString("CaptionUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドレス変更に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ChangeAdrForm_Change_NG {
            get {
                return ResourceManager.GetString("ChangeAdrForm_Change_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コミッショニングを中断しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Confirm_Cancel {
            get {
                return ResourceManager.GetString("Commissioning_Confirm_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\n通信に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_CommError {
            get {
                return ResourceManager.GetString("Commissioning_Massage_CommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   完了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_Completed {
            get {
                return ResourceManager.GetString("Commissioning_Massage_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\ndllのバージョンが不正です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_DllError {
            get {
                return ResourceManager.GetString("Commissioning_Massage_DllError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_Error {
            get {
                return ResourceManager.GetString("Commissioning_Massage_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\n室内機からエラー応答を受信しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_ErrorReceived {
            get {
                return ResourceManager.GetString("Commissioning_Massage_ErrorReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未完了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_Incompleted {
            get {
                return ResourceManager.GetString("Commissioning_Massage_Incompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\n追加対象室内機検索表が実行されていません。\n（処理の再開には実行が必要です）。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_NoTargetHBError {
            get {
                return ResourceManager.GetString("Commissioning_Massage_NoTargetHBError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象に古いタイプのHBが含まれます。\nHBで処理できない項目があります。\nver.5.0以降のHBを選択して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_OldHBHS {
            get {
                return ResourceManager.GetString("Commissioning_Massage_OldHBHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象に再生（AHC相当）のユニットが含まれていません。\n処理不能です、終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_OtherUnits {
            get {
                return ResourceManager.GetString("Commissioning_Massage_OtherUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\n冷媒回収運転ができません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_ProcAirVent {
            get {
                return ResourceManager.GetString("Commissioning_Massage_ProcAirVent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\n外部フィルタを取得できませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_ProcOther {
            get {
                return ResourceManager.GetString("Commissioning_Massage_ProcOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー\n残冷媒回収運転に失敗ました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_ProcStrain {
            get {
                return ResourceManager.GetString("Commissioning_Massage_ProcStrain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象に古いタイプのHBが含まれます。\nHBで処理できない項目があります。\nver.5.0以降のHBを選択して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_TooManyTargetHB {
            get {
                return ResourceManager.GetString("Commissioning_Massage_TooManyTargetHB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象に古いタイプのHBが含まれます。\nHBで処理できない項目があります。\nver.5.0以降のHBを選択して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_TooManyTargetHS {
            get {
                return ResourceManager.GetString("Commissioning_Massage_TooManyTargetHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象の型名が判別できないため対象から除外しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Commissioning_Massage_UnknownHBHS {
            get {
                return ResourceManager.GetString("Commissioning_Massage_UnknownHBHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周波数制限操作を実行可能な室外機がありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompFrequencyOperationForm_Message_Frequency_Monitor_Failed {
            get {
                return ResourceManager.GetString("CompFrequencyOperationForm_Message_Frequency_Monitor_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周波数制限固定解除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompFrequencyOperationForm_Message_LEV_FixRelease {
            get {
                return ResourceManager.GetString("CompFrequencyOperationForm_Message_LEV_FixRelease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周波数制限設定に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompFrequencyOperationForm_Message_LEV_Setting_Failed {
            get {
                return ResourceManager.GetString("CompFrequencyOperationForm_Message_LEV_Setting_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [周波数情報モニタ] 表示中にタブを移動することはできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompFrequencyOperationForm_Message_NotAvailable {
            get {
                return ResourceManager.GetString("CompFrequencyOperationForm_Message_NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周波数情報モニタ　ユニットセレクト画面を表示中に、タブを移動することはできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompFrequencyOperationForm_Message_NoUnit {
            get {
                return ResourceManager.GetString("CompFrequencyOperationForm_Message_NoUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未登録  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectInfoImageDrawer_001 {
            get {
                return ResourceManager.GetString("ConnectInfoImageDrawer_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不正アドレス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectInfoImageDrawer_001_InvalAdr {
            get {
                return ResourceManager.GetString("ConnectInfoImageDrawer_001_InvalAdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未登録 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectInfoImageDrawer_002 {
            get {
                return ResourceManager.GetString("ConnectInfoImageDrawer_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AE-200 ユニット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_Caption_AE200 {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_Caption_AE200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AE-50 ユニット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_Caption_AE50 {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_Caption_AE50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EB-50 ユニット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_Caption_EB50 {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_Caption_EB50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EC に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_Caption_EC {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_Caption_EC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   G-50 ユニット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_Caption_G50 {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_Caption_G50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＤＢ番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_IP_Caption_DBNo {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_IP_Caption_DBNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デフォルトゲートウェイ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_IP_Caption_Gateway {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_IP_Caption_Gateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP アドレス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_IP_Caption_IPAddress {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_IP_Caption_IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サブネット マスク に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_IP_Caption_SubnetMask {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_IP_Caption_SubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SW バージョン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoEcForm_IP_Caption_SWVer {
            get {
                return ResourceManager.GetString("ConnectionInfoEcForm_IP_Caption_SWVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユニットを切り替える場合は、一度 [戻る(&amp;P)] ボタンからこの画面を終了してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectionInfoMonitorForm_CloseCofirmMsg {
            get {
                return ResourceManager.GetString("ConnectionInfoMonitorForm_CloseCofirmMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   当社シミュレータ実施前に十分なヒアリングをお願いします。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ContactNumber {
            get {
                return ResourceManager.GetString("ContactNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期値入力面 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_001 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データの予約作成 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_002 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   描画更新時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_003 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UpperLowerTemp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_004 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SuperHeatedTemp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_005 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能に基づいた初期設定や、 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_006 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1000以上設定しても(ｙ軸のカウントアップ数は変わり、ｘ軸のカウン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_007 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定タイプを 表示しました。何のログメッセージが出力 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_008 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御状態 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_009 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   左右回転・上下反転の情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_010 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データグリッド縦横並び替えスイッチ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_011 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ①　既存の取扱説明書に、必要な修正を加えて 対応。 【CSV対応の概要】 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingEditForm_012 {
            get {
                return ResourceManager.GetString("CustomerSettingEditForm_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定入力面 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingForm_001 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   組み合わせ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingForm_002 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   専用プロトコル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingForm_003 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   備考 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustomerSettingForm_004 {
            get {
                return ResourceManager.GetString("CustomerSettingForm_004", resourceCulture);
            }
        }
        
        internal static string BackupCriticalErrorHelpUS {
            get {
                return ResourceManager.GetString("BackupCriticalErrorHelpUS", resourceCulture);
            }
        }
    }
}
