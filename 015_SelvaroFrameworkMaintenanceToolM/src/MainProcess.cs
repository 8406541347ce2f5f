/*
 * Runs the start-up of a maintenance tool and the connection sessions that follow it. There are
 * two entry paths: MainteToolMain runs it standalone and SupportToolMain runs it for a calling
 * tool described by SupportToolInfo. Each path builds FunctionBehavior and logging, runs launch
 * checks and shows a title screen on its own thread. It then calls InitializeSetting, which
 * prepares and if needed restores the main database, extracts files, authenticates and logs in.
 * After that it loops on a selection dialog and tries each candidate operate mode or COM port
 * through ConnectAndShowMain until a try returns an ExitSelection other than AutoConnect. The
 * methods share static state: mtNetLibrary, operateMode, functionBehavior, monitorManager and the
 * title-screen trio TitleBack, modalThread and IsThreadStop. Nothing may touch mtNetLibrary before
 * InitializeSetting has built it, and AbortThread followed by modalThread.Join is how each path
 * closes the title screen.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Authentication;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UsbSerialConversion;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ID;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Tools;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperateMode;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// モニター点検ツールメイン処理クラス
    /// </summary>
    public static partial class MainProcess
    {
        //有効期限(下限)
        private static DateTime validityLowerLimit = new DateTime(2026, 04, 01, 00, 00, 00);
        //有効期限(上限)
        private static DateTime validityUpperLimit = new DateTime(2028, 07, 31, 23, 59, 59);

        /// <summary>
        /// メイン処理終了区分
        /// </summary>
        internal enum ExitSelection
        {
            /// <summary>
            /// Only SelectMode keeps the outer dialog loop of the entry methods running, and only
            /// AutoConnect moves their inner loops on to the next candidate. Every other value,
            /// including OK, Cancel and MainMenu, leaves both loops and so ends the entry method.
            /// </summary>
            OK = 0           //OK終了(次の画面に遷移)
            , Cancel = 1     //キャンセル終了(戻れない)
            , SelectMode = 2 //モード選択に戻る
            , AutoConnect = 3 //次の接続候補で再試行
            , MainMenu = 4   //終了ダイアログで終了を選択(モード選択に戻らない)
        }

        /// <summary>
        /// MainDB自動復元結果
        /// </summary>
        private enum eRestoreDbResult
        {
            /// <summary>
            /// InitializeSetting repeats its database preparation while the result is Restored or
            /// Required_NoBackupDB. NotAvailable and NotRequired end that loop.
            /// </summary>
            NotAvailable,       //復元機能が利用不可
            NotRequired,        //復元不要
            Required_NoBackupDB,//必要だがバックアップデータがない
            Restored            //復元済み
        }

        /// <summary>
        /// アプリケーション情報格納クラス
        /// </summary>
        public class ApplicationInfo
        {
            //アプリケーションバージョン
            public string AppVersion;
            //アプリケーション表示用バージョン
            public string AppDispVersion;
            //アプリケーション動作モード
            public string AppOperateMode;
            //OSのバージョン
            public string OSVersion;

            ///<summary>
            ///コンストラクタ
            ///</summary>
            public ApplicationInfo()
            {
                // Both fields start empty. The entry loops refill them on every connection try
                // from GetDispVersion and GetOperateMode, because both depend on the operate mode
                // chosen for that try.
                this.AppOperateMode = "";
                this.AppDispVersion = "";

                //アプリケーションのバージョン取得
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                this.AppVersion = $"{fileVersionInfo.FileMajorPart}.{fileVersionInfo.FileMinorPart}.{fileVersionInfo.FileBuildPart}.{fileVersionInfo.FilePrivatePart}";

                //OSのバージョンを取得
                OperatingSystem os = Environment.OSVersion;
                // Copied into mtNetLibrary.OSVersionString on every connection try.
                this.OSVersion = os.VersionString;
            }
        }

        /// <summary>
        /// 保全ツール以外の連携起動ツール情報保持クラス
        /// </summary>
        public class SupportToolInfo
        {
            /// <summary>
            /// ツールのバージョン表示
            /// </summary>
            public string DispVersion { get; set; }

            /// <summary>
            /// ツールアセンブリ情報
            /// </summary>
            public Assembly ToolAssembly { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="dispVersion">バージョン表示</param>
            /// <param name="toolAssembly">ツールアセンブリ</param>
            public SupportToolInfo(string dispVersion, Assembly toolAssembly)
            {
                // GetDispVersion uses DispVersion as a format string, with the release version
                // string as argument {0}. InitializeSetting hands ToolAssembly to ValidityCheck. A
                // non-null instance in supportToolInfo is what makes isMainteTool false.
                this.DispVersion = dispVersion;
                this.ToolAssembly = toolAssembly;
            }
        }

        /// <summary>
        /// Built in InitializeSetting, where each pass of its database loop creates a new instance,
        /// and replaceable through ShowDebugSetting. Connection, monitoring, backup and log calls
        /// all go through this field, so it must be set before any of them run.
        /// </summary>
        internal static MainteToolNetLibrary mtNetLibrary;                  //ネットライブラリクラス
        /// <summary>保存済み監視データを管理するライブラリ(監視データの概要編集が使う)</summary>
        internal static MainteToolNetLibrary FolderManager => mtNetLibrary;
        internal static ApplicationInfo appInfo;                            //アプリケーション情報格納クラス
        /// <summary>
        /// Read only in the standalone loop's finally block: after any try that does not end with
        /// AutoConnect, a non-null instance re-enables system standby and the field is cleared to
        /// null.
        /// </summary>
        internal static PowerSaving powerSaving;                            //スリープ抑制クラス
        internal static ILogOutput logOutput;                               //ログ出力
        /// <summary>
        /// Set to true by CheckRuntime when the runtime check reports its second state on the
        /// standalone path. It then disables automatic main-DB restore and skips re-creating the
        /// operation log.
        /// </summary>
        internal static bool isRestrictedMode = false;                      //制限付き起動
        internal static ValueDisplayTypeModel valueDisplayType;             //温度・圧力 表示パターンの設定情報格納クラス
        internal static DataStorageManager dataStorageManager;              //データ収集分析支援の接続処理クラス
        /// <summary>
        /// Passed to the updater commands and to the library constructor, and also returned by
        /// GetAnalysisToolPath as the default path when no folder is configured.
        /// </summary>
        private static readonly string MainDbFileName = "FtData.mdb";       //Databaseファイル名
        private static IMonitorManager monitorManager;                      //モニタ制御管理クラス
        /// <summary>
        /// Holds only the most recently started title thread, so each modalThread.Join waits for
        /// that thread alone.
        /// </summary>
        private static System.Threading.Thread modalThread;                 //モーダルスレッド
        private static FunctionBehavior functionBehavior;
        private static OperateMode operateMode;
        /// <summary>
        /// Set by Disconnect and consumed by ConnectAndShowMain, which switches logging to a
        /// reconnect log file before the next connection and then clears the flag.
        /// SetValueDisplayType also clears it during start-up.
        /// </summary>
        private static bool isLogFileChangeRequired;
        /// <summary>
        /// Written next to the executing assembly by WriteExitTime, which appends one line per
        /// start that extracted files.
        /// </summary>
        private static readonly string ExitTimeFileName = "ExitTime.txt";
        /// <summary>
        /// True when ExtractMonitorFiles found a nonzero version difference. WriteExitTime writes
        /// nothing while it is false; the two flags below record each extractor's result for that
        /// line.
        /// </summary>
        private static bool isFileExtracted = false;
        private static bool isMonitorTableExtracted = false;
        private static bool isRefCircuitExtracted = false;
        /// <summary>
        /// Stays null on the standalone path. SupportToolMain sets it before any check, which
        /// switches isMainteTool, GetDispVersion, CheckRuntime and the screen shown after
        /// connecting to the support-tool behaviour.
        /// </summary>
        private static SupportToolInfo supportToolInfo = null;

        //自動接続後に保全ツール(保全ツールSD)から起動されていることを識別する引数
        private static readonly string MainteToolArgument = "/MntTool";
        //セットアップに保全ツールSDが収録されていることを確認するためのディレクトリ
        private static readonly string SetupToolDirectory = @"%APPDATA%\Microsoft\Windows\Start Menu\Programs\初期導入用ツール";

        /// <summary>
        /// The most recently created title form. InitializeSetting and the connection methods show
        /// their error messages through it, so those messages belong to whichever title screen is
        /// current.
        /// </summary>
        private static TitleBackForm TitleBack { get; set; }                       //タイトル画面

        /// <summary>
        /// Captured at each entry point and applied to every title thread, so that thread uses both
        /// the UI culture and the formatting culture of the starting thread.
        /// </summary>
        private static System.Globalization.CultureInfo Culture { get; set; }      //デフォルトカルチャ情報

        /// <summary>
        /// Shared by every title thread, each of which polls it about every 10 ms. ShowTitleBack
        /// clears it and AbortThread sets it.
        /// </summary>
        private static bool IsThreadStop { get; set; } = false;                    //モーダルスレッド停止フラグ

        /// <summary>
        /// エディション、モード、オプション設定等の振る舞い設定
        /// </summary>
        internal static FunctionBehavior FunctionBehavior
        {
            // Set by the factory call in each entry point. ShowDebugSetting can replace it, and
            // this property then returns the new instance.
            get { return functionBehavior; }
        }

        /// <summary>
        /// 保全ツール実行判定
        /// </summary>
        private static bool isMainteTool { get { return (supportToolInfo == null); } }

        /// <summary>
        /// オフライン起動(モード選択画面を表示せずオフラインで起動する)
        /// </summary>
        internal static bool IsOfflineStartup { get; set; }

        /// <summary>
        /// 表示項目デフォルト値設定の確認済み(設定画面を再表示しない)
        /// </summary>
        internal static bool FloorCheckCompleted { get; set; }

        /// <summary>
        /// 操作ログに出力する
        /// </summary>
        internal static void AddToOperationLog(string a)
        {
            // Writes to the start-up log instance, so it may only be called after an entry point
            // has assigned logOutput.
            logOutput.OutputLog(a);
        }

        /// <summary>
        /// 選択画面の表示時にカーソルをデフォルトに戻す
        /// </summary>
        internal static void InitWindow()
        {
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// ワーカースレッドへ渡す表示カルチャを現在の画面スレッドのものに取り直す
        /// </summary>
        internal static void ReInitDispMode()
        {
            // Reads the culture of the calling thread, so it must be called from the screen thread
            // whose culture the library should copy.
            mtNetLibrary.MainThreadCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// メイン画面の表示完了時にタイトル画面を閉じる
        /// </summary>
        internal static void OnMainWindowLoaded()
        {
            // Only raises the stop flag without waiting. The title thread disposes its form at its
            // next poll, at most about 10 ms later.
            AbortThread();
        }

        /// <summary>
        /// メイン画面を経ない処理（USBシリアル変換のモニタ）の開始時にタイトル画面を閉じる
        /// </summary>
        internal static void RunProcess()
        {
            // Same effect as OnMainWindowLoaded: only the stop flag is raised and the title thread
            // closes its form on its own.
            AbortThread();
        }

        /// <summary>
        /// 画面をビットマップファイルに保存する
        /// </summary>
        /// <param name="a">保存する画面</param>
        internal static void SaveScreen(Form a)
        {
            // The bitmap covers the whole form, so any part of the window lying off the screen
            // stays empty in the saved image. The default file name is the current time as
            // yyyyMMddHHmmss plus ".bmp".
            using (var bitmap = new System.Drawing.Bitmap(a.Width, a.Height))
            using (var dialog = new SaveFileDialog { Filter = "Bitmap (*.bmp)|*.bmp", FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".bmp" })
            {
                // The window as it is on screen (its part on the screen), taken before the dialog covers it: Mono's DrawToBitmap
                // draws no controls.
                var onScreen = System.Drawing.Rectangle.Intersect(a.Bounds, Screen.FromControl(a).Bounds);
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // The destination point is the copied area's offset inside the form. For a
                    // form at Left −100, Top 50 on a screen starting at 0,0, onScreen starts at
                    // 0,50 and is drawn at 100,0 of the bitmap.
                    graphics.CopyFromScreen(onScreen.Location, new System.Drawing.Point(onScreen.X - a.Left, onScreen.Y - a.Top), onScreen.Size);
                }
                // The dialog is owned by the captured form. On any result other than OK nothing is
                // written, and the bitmap is still disposed by the using block.
                if (dialog.ShowDialog(a) == DialogResult.OK)
                {
                    bitmap.Save(dialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
        }

        /// <summary>
        /// 実行時の処理
        /// </summary>
        internal static void MainteToolMain()
        {
            //デフォルトカルチャ情報を取得
            Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            //サポートプログラムのカレントディレクトリをexeの場所に変える
            System.IO.Directory.SetCurrentDirectory(MntFile.ExecutablePath);

            //アプリケーション情報初期化
            appInfo = new ApplicationInfo();

            //外部設定値適用
            ExternalSettingManager externalSettingManager = new ExternalSettingManager();
            // Filled in by reference by whichever password check succeeds, then used by
            // MakePassword to choose which derived password to store.
            int category = 0;
            bool isSuccess = false;

            //解析ツール許可パスワードのチェック
            isSuccess = PasswordManager.IsAvailableAnalysisToolPassword(externalSettingManager.Password, ref category);

            //IDを算出
            IDLibrary idLibrary = new IDLibrary(appInfo.AppVersion);

            // When the stored password passes the first check, it is replaced by one derived from
            // this machine's ID and the category, and the current version is stored with it.
            // Otherwise a second check compares the stored password against the ID.
            if (isSuccess)
            {
                //IDに合わせたパスワードとバージョンを書き込む
                externalSettingManager.Password = MakePassword(idLibrary.ID, category);
                externalSettingManager.Version = string.Format("{0}", appInfo.AppVersion);
            }
            else
            {
                //パスワードファイルの比較(IDでも判定)
                isSuccess = PasswordManager.IsAvailableAnalysisToolPasswordFromID(idLibrary.ID, externalSettingManager.Password, ref category);
            }
            // Runs only when both checks fail and the settings file exists, so a rejected password
            // is not kept for the next start.
            if (!isSuccess && File.Exists(externalSettingManager.SettingFilePath))
            {
                //パスワード情報の削除
                File.Delete(externalSettingManager.SettingFilePath);
            }

            // The standalone path builds its behaviour with dfk; SupportToolMain uses dfl instead.
            functionBehavior = new FunctionBehaviorFactory().dfk();

            // When this flag of the behaviour is set, the normal edition is activated regardless
            // of other activation state.
            if (FunctionBehavior.IsDomesticBRINOBEX)
            {
                FunctionActivationManager.IsNormalEditionActivate = true;
            }

            // Only the upper validity limit is lifted, to DateTime.MaxValue; the lower limit still
            // applies in InitializeSetting.
            if (functionBehavior.IFunctionModeSelect.IsNoLimit())
            {
                validityUpperLimit = DateTime.MaxValue;
            }

            //ログ設定
            LogManager.IsOutputLog = functionBehavior.Options.IsDebug;
            // Output follows the debug option. From here on logOutput is set, which every later
            // log call relies on.
            logOutput = LogManager.GetLogOutputInstance(LogType.Mtl);

            //不正起動防止
            if (MainteAppliCommon.hxg(SetupToolDirectory))
            {
                // A true result from hxg for the setup tool folder string ends start-up here,
                // before the title screen exists, so there is no thread to stop.
                MessageForm.Show(
                    MessageForm.MessageCode.C00115);
                return;
            }

            //Runtimeのインストール状況を確認
            if (!CheckRuntime())
            {
                //ランタイム未インストールエラー
                MessageForm.Show(
                    MessageForm.MessageCode.C00108);
                // Both failing paths return before the title thread starts; a runtime in its
                // second state is not a failure here and instead turns on restricted mode.
                return;
            }

            //起動ログ開始
            logOutput.OutputLog(string.Format("アプリケーション起動 (日時={0})", DateTime.Now));

            //本アプリケーションをインストールしているフォルダのドライブの空き領域が1GB以上残っているかをチェックします
            System.IO.DriveInfo apliDriveInfo = new System.IO.DriveInfo(MntFile.ExecutablePath.Substring(0, 1));
            // The limit is 1 × 1024 × 1024 × 1024 = 1,073,741,824 bytes, which still fits in an
            // int before the comparison with the long free space. The drive comes from the first
            // character of the executable path, for example "C" from "C:\…". A shortage only shows
            // a warning, and start-up continues.
            if (apliDriveInfo.AvailableFreeSpace < 1 * (1024 * 1024 * 1024))  //1GB以上
            {
                //インストールドライブの空き領域が1GB未満です。    
                MessageForm.Show(MessageForm.MessageCode.W00101);
            }

            //管理者実行確認
            string administratorInfo = ((MainteToolNetLibrary.IsAdmin()) ? "管理者権限" : "一般権限");
            // Administrator status is logged before IsAdminCheckFailed runs, so a
            // non-administrator start is recorded even when it ends here.
            logOutput.OutputLog(string.Format("実行権限確認(実行権限区分={0})", administratorInfo));

            //管理者権限でない場合は終了
            if (IsAdminCheckFailed())
            {
                // Ends before the title screen starts, so there is nothing to stop.
                return;
            }

            // Runs before the title screen, so this dialog does not appear behind it.
            NoticeDialogForm.ShowDialogIfNeeded();

            //タイトル画面の表示
            ShowTitleBack(false);

            //起動ログ
            logOutput.OutputLog(string.Format("タイトル画面表示 (日時={0})", DateTime.Now));

            //設定情報取得
            SettingManager setting = new SettingManager();
            // InitializeSetting has already shown its own message on failure, so this branch only
            // stops the title thread and waits for it before returning.
            if (!InitializeSetting(ref setting))
            {
                AbortThread();
                modalThread.Join();
                return;
            }

            //ここからはカーソルをデフォルトにする
            Application.UseWaitCursor = false;
            
            //表示項目デフォルト値設定画面を表示
            new SelectDisplaySettingForm().ShowDialogIfNeeded();
            
            // valueDisplayType must be set before the loop, which passes it to the library on
            // every connection try.
            SetValueDisplayType();

            logOutput.OutputLog(string.Format("タイトル画面表示(2/4) (日時={0})", DateTime.Now));

            // Starting at SelectMode makes the loop show the mode dialog at least once and keep
            // showing it until a pass ends with another value.
            ExitSelection exitMode = ExitSelection.SelectMode;
            do
            {
                //ユニットグループの初期化
                mtNetLibrary.InitializeUnitInfoManager();

                //監視メインモード画面を表示
                logOutput.OutputLog(string.Format("監視メインモード選択画面を操作し、入力値が正しければアプリケーション(監視項目表示画面)へ繋がる(2/4) (日時={0})", DateTime.Now));
                SelectMonitorModeForm selectMonitorModeForm = new SelectMonitorModeForm(functionBehavior.IFunctionModeSelect);
                // The dialog writes the chosen mode into the shared operateMode field, which
                // GetOperateMode, CreateMnetParam, Connect and the error texts all read.
                DialogResult dialogResult = selectMonitorModeForm.ShowDialog(out operateMode);
                logOutput.OutputLog(string.Format("SelectMonitorModeFormのダイアログ表示={0} (日時={1})", dialogResult.ToString(), DateTime.Now));
                // Disposed as soon as its result and mode have been read; a new form is created on
                // each pass.
                selectMonitorModeForm.Dispose();

                switch (dialogResult)
                {
                    case DialogResult.OK:
                        // Usually one candidate. When not suppressed by GetOverrideOperateModes,
                        // an online converter mode gives two: Rcif with FastConnect, then Rcif2020
                        // without it. They are tried in that order.
                        List<OverrideOperateMode> ooms = GetOverrideOperateModes(operateMode);
                        for (int i = 0; i < ooms.Count; i++)
                        {
                            // With a single candidate both flags are true. Only the first try
                            // opens a new title screen, and only the last shows error messages and
                            // turns a failure into SelectMode instead of AutoConnect.
                            bool isFirstTry = i == 0 ? true : false;
                            bool isLastTry = ((i + 1) == ooms.Count) ? true : false;

                            // Each candidate is applied to the shared operateMode object, which
                            // every following step of this try reads.
                            ooms[i].Copy(operateMode);

                            //表示タイプを設定する
                            mtNetLibrary.SetValueDispTypeModel(valueDisplayType);

                            //動作モードを設定する
                            mtNetLibrary.SetOperateMode(operateMode);

                            //動作モードを起動ログに表示
                            logOutput.OutputLog(string.Format("動作モード={0} (日時={1})", operateMode.ToString(), DateTime.Now));

                            //アプリケーションバージョンを設定する
                            appInfo.AppDispVersion = GetDispVersion();
                            // Passing true makes converter connections show the product-name form
                            // of the connection text.
                            appInfo.AppOperateMode = GetOperateMode(true);
                            //画面左下及びログに表示
                            mtNetLibrary.AppVersionString = string.Format("MTL Ver:{0} {1}", appInfo.AppVersion, appInfo.AppDispVersion);
                            //OSバージョンを設定する
                            mtNetLibrary.OSVersionString = appInfo.OSVersion;
                            //通信モードを設定する
                            mtNetLibrary.MntConnectInfoString = appInfo.AppOperateMode;

                            //監視＆操作画面表示
                            try
                            {
                                // IsValteFenMode is checked before the online/offline switch, so
                                // in that mode no connection is made here and the uploader's exit
                                // code decides the loop.
                                if (operateMode.IsValteFenMode)
                                {
                                    exitMode = RunValteFenUploader(ref setting);
                                }
                                else
                                {
                                    // Only the online and offline values are handled; for any
                                    // other value exitMode keeps the value it had before this try.
                                    switch (operateMode.OnOffModeInfo)
                                    {
                                        case OnOffModeInfomation.OnlineMode:
                                            exitMode = ConnectAndShowMain(ref setting, isFirstTry, isLastTry);
                                            if (exitMode == ExitSelection.SelectMode)
                                            {
                                                // The try's title screen (and the start's) ends before the mode selection shows again.
                                                AbortThread();
                                                modalThread.Join();
                                                //カーソルをデフォルトカーソルに戻す
                                                Application.UseWaitCursor = false;
                                            }
                                            break;
                                        case OnOffModeInfomation.OfflineMode:
                                            logOutput.OutputLog(string.Format("自動返信ファイル確認ダイアログボックス(2/4) はいを返信(2/4) (日時={0})", DateTime.Now));
                                            // The offline path opens no title screen and makes no
                                            // connection; the offline form's result becomes the
                                            // exit selection.
                                            exitMode = ShowOfflineMain(ref setting);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // An exception is only logged. exitMode keeps its earlier value,
                                // for example SelectMode from the start, so the mode dialog
                                // appears again.
                                logOutput.OutputLog(string.Format("監視＆操作画面　例外発生 EXCEPTION：{0} (日時={1})", ex.Message, DateTime.Now));
                            }
                            finally
                            {
                                //次の接続候補を試す場合以外はスリープ抑制を解除する
                                if (exitMode != ExitSelection.AutoConnect)
                                {
                                    // Standby is released only when this try ends the candidate
                                    // loop, so it stays suppressed while the next candidate is
                                    // tried.
                                    if (powerSaving != null)
                                    {
                                        powerSaving.EnableSystemStandby();
                                        powerSaving = null;
                                    }
                                }
                            }
                            // Only AutoConnect moves on to the next candidate; every other value
                            // ends the candidate loop.
                            if (exitMode != ExitSelection.AutoConnect) break;
                        }
                        break;
                    // Abort from the mode dialog becomes Cancel, which ends the loop, while Retry
                    // sets SelectMode and shows the dialog again.
                    case DialogResult.Abort:
                        exitMode = ExitSelection.Cancel;
                        logOutput.OutputLog(string.Format("キャンセルが押された (日時={0})", DateTime.Now));
                        break;
                    case DialogResult.Retry:
                        exitMode = ExitSelection.SelectMode;
                        break;
                    // Any other dialog result leaves exitMode unchanged, so with SelectMode still
                    // set the dialog is shown again.
                    default:
                        break;
                }
            } while (exitMode == ExitSelection.SelectMode);
            // The title thread ends (and its screen closes) before the program does.
            AbortThread();
            // Waits only for the latest title thread, the one whose screen may still be showing.
            modalThread.Join();

            logOutput.OutputLog(string.Format("アプリケーション起動 終了(2/4) (日時={0})", DateTime.Now));
            // Logging stops last, after the final log line has been written.
            LogManager.StopLogOutput();
        }

        /// <summary>
        /// 連携起動ツールからの起動
        /// </summary>
        /// <param name="toolInfo">連携起動ツール情報</param>
        public static void SupportToolMain(SupportToolInfo toolInfo)
        {
            //デフォルトカルチャ情報を取得
            Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            //サポートプログラムのカレントディレクトリをexeの場所に変える
            System.IO.Directory.SetCurrentDirectory(MntFile.ExecutablePath);

            //アプリケーション情報初期化
            appInfo = new ApplicationInfo();

            // The support-tool path builds its behaviour with dfl and always lifts the upper
            // validity limit, whatever the mode selection allows.
            functionBehavior = new FunctionBehaviorFactory().dfl();

            validityUpperLimit = DateTime.MaxValue;

            //ログ設定
            LogManager.IsOutputLog = functionBehavior.Options.IsDebug;
            logOutput = LogManager.GetLogOutputInstance(LogType.Mtl);

            // Set before every later step, so from here on isMainteTool is false for CheckRuntime,
            // GetDispVersion, InitializeSetting and ConnectAndShowMain.
            supportToolInfo = toolInfo;
            MessageForm.MessageTitle = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title_SupportTool;

            //不正起動防止
            if (MainteAppliCommon.hxg(MainteToolArgument))
            {
                // Same guard as the standalone path, but hxg is given the start argument string
                // instead of the setup folder.
                MessageForm.Show(
                    MessageForm.MessageCode.C00115);
                return;
            }

            //Runtimeのインストール状況を確認
            if (!CheckRuntime())
            {
                MessageForm.Show(
                    MessageForm.MessageCode.C00114);
                // Because isMainteTool is false at this point, CheckRuntime fails for the second
                // runtime state as well, so this path has no restricted mode.
                return;
            }

            //起動ログ開始
            logOutput.OutputLog(string.Format("アプリケーション起動 (日時={0})", DateTime.Now));

            //本アプリケーションをインストールしているフォルダのドライブの空き領域が1GB以上残っているかをチェックします
            System.IO.DriveInfo apliDriveInfo = new System.IO.DriveInfo(MntFile.ExecutablePath.Substring(0, 1));
            if (apliDriveInfo.AvailableFreeSpace < 1 * (1024 * 1024 * 1024))  //1GB以上
            {
                //インストールドライブの空き領域が1GB未満です。    
                MessageForm.Show(MessageForm.MessageCode.W00101);
            }

            //管理者実行確認
            string administratorInfo = ((MainteToolNetLibrary.IsAdmin()) ? "管理者権限" : "一般権限");
            // This path logs administrator status but does not call IsAdminCheckFailed, so
            // non-administrator starts continue.
            logOutput.OutputLog(string.Format("実行権限確認(実行権限区分={0})", administratorInfo));

            //タイトル画面の表示
            ShowTitleBack(false);

            //起動ログ
            logOutput.OutputLog(string.Format("タイトル画面表示 (日時={0})", DateTime.Now));

            //設定情報取得
            SettingManager setting = new SettingManager();
            if (!InitializeSetting(ref setting))
            {
                AbortThread();
                modalThread.Join();
                return;
            }

            //ここからはカーソルをデフォルトにする
            Application.UseWaitCursor = false;

            //表示項目デフォルト値設定画面を表示
            SelectDisplaySettingForm selectDisplaySettingForm = new SelectDisplaySettingForm();
            // Adjusts the settings form for the support tool before it decides whether it needs to
            // be shown.
            selectDisplaySettingForm.UpdateDisplayForSupportTool();
            selectDisplaySettingForm.ShowDialogIfNeeded();
            SetValueDisplayType();

            logOutput.OutputLog(string.Format("タイトル画面表示(2/4) (日時={0})", DateTime.Now));

            ExitSelection exitMode = ExitSelection.SelectMode;
            do
            {
                //ユニットグループの初期化
                mtNetLibrary.InitializeUnitInfoManager();

                //ツール選択画面を表示
                logOutput.OutputLog(string.Format("監視メインモード選択画面を操作し、入力値が正しければアプリケーション(監視項目表示画面)へ繋がる(2/4) (日時={0})", DateTime.Now));
                SelectToolForm selectToolForm = new SelectToolForm();
                List<int> serialPortNoList;
                // Besides the mode, the tool dialog returns the list of candidate COM port numbers
                // used for automatic port selection.
                DialogResult dialogResult = selectToolForm.ShowDialog(out operateMode, out serialPortNoList); 
                logOutput.OutputLog(string.Format("SelectToolFormのダイアログ表示={0} (日時={1})", dialogResult.ToString(), DateTime.Now));

                switch (dialogResult)
                {
                    case DialogResult.OK:
                        // A port number of 0 means automatic selection: every listed port is
                        // tried. When the port used last is in the list it moves to the front; for
                        // example, [3, 5, 7] with last port 5 becomes [5, 3, 7].
                        bool autoSelect = operateMode.MnConverterInfo.CommPortNo == 0;
                        if (autoSelect)
                        {
                            //最後に検出したCOMポートが見つかったら、リストの先頭に移動
                            int lastCommPortNo = setting.GetPihcPortNo();
                            // When the last port is not in the list the order stays as the dialog
                            // returned it.
                            if (serialPortNoList.Contains(lastCommPortNo))
                            {
                                serialPortNoList.Remove(lastCommPortNo);
                                serialPortNoList.Insert(0, lastCommPortNo);
                            }                               
                        }
                        else
                        {
                            //COMポートをリストに変換
                            serialPortNoList = new List<int> { operateMode.MnConverterInfo.CommPortNo };
                        }
                        // Recorded for the whole run; GetMnetErrorMessage includes the port number
                        // in its text only when this is false.
                        operateMode.MnConverterInfo.CommAutoSelect = autoSelect;
                        foreach (int comPortNo in serialPortNoList)
                        {
                            // Each port is written into operateMode before the candidate modes for
                            // it are built and applied.
                            operateMode.MnConverterInfo.CommPortNo = comPortNo;

                            List<OverrideOperateMode> ooms = GetOverrideOperateModes(operateMode);
                            for (int i = 0; i < ooms.Count; i++)
                            {
                                // The flags span ports and candidates together. With 2 ports and 2
                                // candidates there are 4 tries: only try 1 opens a title screen,
                                // and only try 4 shows errors and returns SelectMode on failure. A
                                // repeated port number would make both flags match more than one
                                // try.
                                bool isFirstTry = i == 0 && comPortNo == serialPortNoList.First();
                                bool isLastTry = ((i + 1) == ooms.Count) && comPortNo == serialPortNoList.Last();
                                ooms[i].Copy(operateMode);
                                //表示タイプを設定する
                                mtNetLibrary.SetValueDispTypeModel(valueDisplayType);

                                //動作モードを設定する
                                mtNetLibrary.SetOperateMode(operateMode);

                                //動作モードを起動ログに表示
                                logOutput.OutputLog(string.Format("動作モード={0} (日時={1})", operateMode.ToString(), DateTime.Now));

                                //アプリケーションバージョンを設定する
                                appInfo.AppDispVersion = GetDispVersion();
                                appInfo.AppOperateMode = GetOperateMode(true);
                                //画面左下及びログに表示
                                mtNetLibrary.AppVersionString = string.Format("MTL Ver:{0} {1}", appInfo.AppVersion, appInfo.AppDispVersion);
                                //OSバージョンを設定する
                                mtNetLibrary.OSVersionString = appInfo.OSVersion;
                                //通信モードを設定する
                                mtNetLibrary.MntConnectInfoString = appInfo.AppOperateMode;
                                // Unlike the standalone loop, every try goes through
                                // ConnectAndShowMain, and no finally block releases standby here.
                                try
                                {
                                    exitMode = ConnectAndShowMain(ref setting, isFirstTry, isLastTry);
                                    if (exitMode == ExitSelection.SelectMode)
                                    {
                                        // The try's title screen (and the start's) ends before the tool selection shows again.
                                        AbortThread();
                                        modalThread.Join();
                                        //自動判別の設定を残しておく
                                        setting.h(autoSelect);

                                        //カーソルをデフォルトカーソルに戻す
                                        Application.UseWaitCursor = false;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    logOutput.OutputLog(string.Format("監視＆操作画面　例外発生 EXCEPTION：{0} (日時={1})", ex.Message, DateTime.Now));
                                }
                                // AutoConnect continues with the next candidate; any other value
                                // leaves the candidate loop, and the check below then leaves the
                                // port loop as well.
                                if (exitMode != ExitSelection.AutoConnect) break;
                            }
                            if (exitMode != ExitSelection.AutoConnect) break;
                        }
                        break;
                    case DialogResult.Abort:
                        exitMode = ExitSelection.Cancel;
                        logOutput.OutputLog(string.Format("キャンセルが押された (日時={0})", DateTime.Now));
                        break;
                    // Every result other than OK and Abort, including Retry, leaves exitMode
                    // unchanged, so with SelectMode still set the tool dialog is shown again.
                    default:
                        break;
                }
            } while (exitMode == ExitSelection.SelectMode);
            // The title thread ends (and its screen closes) before the program does.
            AbortThread();
            modalThread.Join();

            logOutput.OutputLog(string.Format("アプリケーション起動 終了(2/4) (日時={0})", DateTime.Now));
            LogManager.StopLogOutput();
        }

        /// <summary>
        /// 接続時に試行する動作モードの一覧を取得
        /// </summary>
        /// <param name="a">動作モード</param>
        /// <returns>試行する動作モードの一覧</returns>
        internal static List<OverrideOperateMode> GetOverrideOperateModes(OperateMode a)
        {
            // The default list holds one empty override, so callers always get at least one try.
            var toRet = new List<OverrideOperateMode> { new OverrideOperateMode() };
            // A true result from X on a fresh SettingManager, or an English build, keeps the
            // single default try.
            if (new SettingManager().X() || functionBehavior.IsEnglish)
            {
                return toRet;
            }
            // Only an online connection through the converter device gets the two model-specific
            // tries.
            if (a.OnOffModeInfo == OnOffModeInfomation.OnlineMode &&
                a.ConnectDevice == ConnectDeviceType.MnConverter)
            {                
                toRet = new List<OverrideOperateMode>
                {
                    new OverrideOperateMode
                    {
                        MnConverterInfo = new OverrideOperateMode.OverrideMnConverterInfomation
                        {
                            Model = MNConverterModel.Rcif,
                            FastConnect = true,
                        },
                    },
                    new OverrideOperateMode
                    {
                        MnConverterInfo = new OverrideOperateMode.OverrideMnConverterInfomation
                        {
                            Model  = MNConverterModel.Rcif2020,
                            FastConnect = false,
                        },
                    },
                };
            }
            return toRet;
        }

        /// <summary>
        /// タイトル画面のスレッドを停止する
        /// </summary>
        internal static void AbortThread()
        {
            // Only sets the flag and does not wait. Callers that need the title form gone before
            // going on follow this with modalThread.Join.
            IsThreadStop = true;
        }

        /// <summary>
        /// 表示用のバージョン文字列取得
        /// </summary>
        /// <returns></returns>
        internal static string GetDispVersion()
        {
            string ver;
            // On the standalone path the Version of the assembly's MntToolNetVersion attribute
            // serves as the format string; on the support-tool path the caller's DispVersion does.
            // In both cases {0} receives the release version string, so for example "2.0 ({0})"
            // with "R3" gives "2.0 (R3)".
            if (isMainteTool)
            {
                ver = string.Format(
                    (System.Attribute.GetCustomAttribute(Assembly.GetAssembly(typeof(MntToolNetVersion)),
                        typeof(MntToolNetVersion)) as MntToolNetVersion)
                    .Version, FunctionBehavior.IFunctionModeSelect.GetReleaseVersionString());
            }
            else
            {
                ver = string.Format(supportToolInfo.DispVersion, FunctionBehavior.IFunctionModeSelect.GetReleaseVersionString());
            }

            // The authentication marker is appended after formatting, so it appears on either
            // path.
            if (FunctionBehavior.IsAuthentication)
            {
                ver = ver + " (認証)";
            }
            return ver;
        }

        /// <summary>
        /// 通信モードの表示用の文字列取得
        /// </summary>
        /// <param name="isProductName">M-NET接続時に製品名を表示するか</param>
        /// <returns></returns>
        internal static string GetOperateMode(bool isProductName = false)
        {
            //表示項目データモードなら接続しない
            if (operateMode.OnOffModeInfo != OnOffModeInfomation.OnlineMode)
            {
                // Any mode other than online returns the data-mode text before anything else is
                // checked. USB serial conversion is checked next, ahead of the device type.
                return MainProcessMessageTags.DataMode;
            }

            if (operateMode.UsbSerialConversionInformation.IsActive)
            {
                return MainProcessMessageTags.UsbSerialConversion;
            }

            switch (operateMode.ConnectDevice)
            {
                case ConnectDeviceType.MnConverter:
                    // Without the product name only the connection kind is returned; the
                    // standalone loops pass true and get the model name as well.
                    if (!isProductName)
                    {
                        return GetMnetConnectString();
                    }
                    return GetMnetModelString();
                case ConnectDeviceType.G50:
                    return GetG50ConnectString();
                case ConnectDeviceType.DataStorage:
                    return "データ収集分析接続";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// ヘルプファイルを開く
        /// </summary>
        /// <param name="a">オーナーコントロール</param>
        internal static void ShowHelp(System.Windows.Forms.Control a)
        {
            IFunctionHelp helpService = functionBehavior.IFunctionHelp;
            // When help cannot be opened the call returns without any message.
            if (!helpService.CanOpenHelpFile())
            {
                return;
            }

            var path = System.IO.Path.Combine(
                System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), MntFolderName.Manual),
                helpService.GetHelpFileName());
            // The help file is looked up in the manual folder next to the executable; a missing
            // file shows E00101 with the full path.
            if (!System.IO.File.Exists(path))
            {
                MessageForm.Show(
                    MessageForm.MessageCode.E00101
                    , path
                    );
                return;
            }
            // Process.Start opens the file with the application associated with its type.
            System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// 画面解像度が小さい場合はフォームを画面全体に合わせる
        /// </summary>
        /// <param name="a">対象フォーム</param>
        internal static void FitToScreen(Form a)
        {
            int width = Screen.GetBounds(a).Width;
            int height = Screen.GetBounds(a).Height;
            // && binds tighter than ||, so the form is fitted when the screen is at most 1024×768
            // or is less than 800 pixels high. For example, 1280×720 and 1024×768 are fitted, and
            // 1920×1080 is not.
            if (width <= 1024 && height <= 768 || height < 800)
            {
                a.FormBorderStyle = FormBorderStyle.FixedSingle;
                a.Width = Screen.GetBounds(a).Width;
                a.Height = Screen.GetBounds(a).Height;
                a.Location = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// デバッグ設定画面を表示
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        private static DialogResult ShowDebugSetting()
        {
            // The shared state is handed to the form through its static properties. Only an OK
            // result copies all six values back, so the form can replace the library, behaviour,
            // operate mode and monitor manager; any other result leaves them unchanged.
            DebugSettingForm settingForm = new DebugSettingForm();
            DebugSettingForm.MtNetPackage = mtNetLibrary;
            DebugSettingForm.AppInfo = appInfo;
            DebugSettingForm.FunctionBehavior = functionBehavior;
            DebugSettingForm.SettingValueDisplayType = valueDisplayType;
            DebugSettingForm.OperateMode = operateMode;
            DebugSettingForm.MonManager = monitorManager;

            DialogResult dialogResult = settingForm.ShowDialog();
            if (dialogResult != DialogResult.OK)
            {
                return dialogResult;
            }

            mtNetLibrary = DebugSettingForm.MtNetPackage;
            appInfo = DebugSettingForm.AppInfo;

            functionBehavior = DebugSettingForm.FunctionBehavior;
            valueDisplayType = DebugSettingForm.SettingValueDisplayType;
            operateMode = DebugSettingForm.OperateMode;
            monitorManager = DebugSettingForm.MonManager;
            return DialogResult.OK;
        }

        #region 設定情報取得

        /// <summary>
        /// 設定情報取得
        /// </summary>
        /// <param name="a">設定情報</param>
        /// <returns>初期化に成功したか</returns>
        private static bool InitializeSetting(ref SettingManager a)
        {
            //有効期限チェック
            ValidityCheck validityCheck = new ValidityCheck(validityLowerLimit, validityUpperLimit, supportToolInfo?.ToolAssembly);

            // DoEvents lets pending window messages run first; the expiry message C00103 is then
            // shown through the title screen and start-up fails.
            if (!validityCheck.CheckDate())
            {
                System.Windows.Forms.Application.DoEvents();
                TitleBack.ShowMessage(
                    MessageForm.MessageCode.C00103
                );
                return false;
            }

            logOutput.OutputLog(string.Format("ユーザー切替と自動返信 アクセス権限ユーザーの情報を取得(2/4) (日時={0})", DateTime.Now));

            //解析ツール使用可否情報のパスを確認
            string analysisToolPath = GetAnalysisToolPath(ref a);

            string updaterMessage;
            MntToolNetUpdaterLibrary mntToolUpdaterLibrary;
            bool dbExists;
            eRestoreDbResult result;
            do
            {
                updaterMessage = "";
                mntToolUpdaterLibrary = new MntToolNetUpdaterLibrary();
                // Each pass creates a new updater library and keeps gze's result, which decides
                // the branch below when the database file exists.
                dbExists = a.gze();
                // A missing file is first created by the UpdateSetting command, whose failure
                // stops start-up with C00110. A second command then runs, and gzd is called only
                // when it succeeds; its failure is only logged.
                if (!MainteToolNetLibrary.MainDbExists(MainDbFileName))
                {
                    if (mntToolUpdaterLibrary.CallWaitForExit(MntToolNetUpdaterLibrary.Command.UpdateSetting, false, null, new List<string> { MainDbFileName }, ref updaterMessage) != MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful)
                    {
                        logOutput.OutputLog("MainDB作成に失敗 " + updaterMessage);

                        TitleBack.ShowMessage(
                            MessageForm.MessageCode.C00110
                            );
                        return false;
                    }
                    MntToolNetUpdaterLibrary.MntUpdateExitCode dbExitCode = mntToolUpdaterLibrary.CallWaitForExit(MntToolNetUpdaterLibrary.Command.Decision_MntDB_And_Verup, false, null, new List<string> { MainDbFileName, MainDbFileName }, ref updaterMessage);
                    if (dbExitCode == MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful)
                    {
                        a.gzd();
                    }
                    logOutput.OutputLog(string.Format("MainDB更新 {0} exitCode={1} {2}", dbExitCode == MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful ? "成功" : "失敗", (int)dbExitCode, updaterMessage));
                }
                else if (!dbExists) // 存在はしているがDB情報が異なる場合
                {
                    // The file exists but dbExists was false: UpdateAuth runs first and, if it
                    // fails, RecreateMainDb. gzd is called after whichever command succeeds; a
                    // failed re-creation is only logged.
                    logOutput.OutputLog("MainDB権限更新");
                    if (mntToolUpdaterLibrary.CallWaitForExit(MntToolNetUpdaterLibrary.Command.UpdateAuth, false, null, new List<string> { MainDbFileName, MainDbFileName }, ref updaterMessage) != MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful)
                    {
                        logOutput.OutputLog("MainDB権限更新に失敗 再作成を実施");
                        MntToolNetUpdaterLibrary.MntUpdateExitCode dbExitCode = mntToolUpdaterLibrary.CallWaitForExit(MntToolNetUpdaterLibrary.Command.RecreateMainDb, false, null, new List<string> { MainDbFileName, MainDbFileName }, ref updaterMessage);
                        if (dbExitCode == MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful)
                        {
                            a.gzd();
                        }
                        logOutput.OutputLog(string.Format("MainDB再作成 {0} exitCode={1} {2}", dbExitCode == MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful ? "成功" : "失敗", (int)dbExitCode, updaterMessage));
                    }
                    else
                    {
                        a.gzd();
                    }
                }

                //クラス生成
                mtNetLibrary = new MainteToolNetLibrary(
                    "MT" + DateTime.Now.ToString("yyyyMMddHH"),
                    MainDbFileName,
                    analysisToolPath,
                    functionBehavior.IsEnglish,
                    functionBehavior.Options.IsDevelop,
                    functionBehavior.Options.IsUS,
                    functionBehavior.ExternalOptions.IsAnalysisToolAuth,
                    MtNetModeKind.MainteTool
                    );

                //起動ログ
                logOutput.OutputLog(string.Format("ユーザー切替と自動返信  DB最適化に関する処理(2/4) (日時={0})", DateTime.Now));

                // The library was just rebuilt on the database as it now stands. A restore, or a
                // corrupt database without a backup, sends the loop back through the creation
                // steps with a new library.
                result = RestoreMainDbIfNeeded();
            } while (result == eRestoreDbResult.Restored || result == eRestoreDbResult.Required_NoBackupDB);
            // 直近バックアップファイル上限数が超えてたら削除
            mtNetLibrary.OrganizeBackupFiles();

            // Runs only after the database loop has finished, using the version difference from
            // validityCheck.
            ExtractMonitorFiles(validityCheck);

            FtFileExtractor();

            // A failure to extract the manual is logged and ignored so that start-up continues.
            try
            {
                FunctionActivationManager.ExtractManual();
            }
            catch
            {
                logOutput.OutputLog(string.Format("ユーザー切替と自動返信  FunctionActivationManager.ExtractManual exception", DateTime.Now));
            }

            // Must follow the extraction steps, because it writes their result flags.
            WriteExitTime();

            // Authentication runs only when the behaviour requires it. A failed authentication
            // returns false, and the caller then stops the title thread.
            if (FunctionBehavior.IsAuthentication && !Authenticate(validityCheck))
            {
                //認証NG
                return false;
            }
            //モニタ&操作ファイルの読み込み
            mtNetLibrary.CreateMonitorDataFileLoader();
            // Written after the monitor data file loader has been created and before the login
            // form.
            logOutput.OutputLog(string.Format("ユーザー切替と自動返信 JavaVirtualMachineクラス生成(2/4) (日時={0})", DateTime.Now));

            //パスワード確認画面
            if (!ShowLoginForm())
            {
                // ShowLoginForm has already stopped the title thread and logging when it returns
                // false.
                return false;
            }

            //パスワード再設定
            mtNetLibrary.LoginPassword = a.GetLoginPassword();

            // Restricted mode skips re-creating the operation log; any exception from it is
            // ignored.
            if (!isRestrictedMode)
            {
                try
                {
                    //保全ログの初期化
                    mtNetLibrary.OperationLogMng.ReCreateOperationLog();
                }
                catch
                {
                }
            }

            //最終起動日を更新
            validityCheck.LastStartupTime = DateTime.Now;
            // The last start time is saved only after every earlier step has passed.
            validityCheck.CreateFile();

            //起動ログ
            logOutput.OutputLog(string.Format("ユーザー切替と自動返信 初期化処理 終了(2/4) (日時={0})", DateTime.Now));
            return true;
        }

        /// <summary>
        /// 管理者以外にはエラーを表示させ、終了処理させる
        /// </summary>
        /// <returns>終了が必要か</returns>
        private static bool IsAdminCheckFailed()
        {
            if (MainteToolNetLibrary.IsAdmin())
            {
                return false;
            }
            // A non-administrator start stops only in non-English builds; English builds continue
            // without a message.
            if (!functionBehavior.IsEnglish)
            {
                //保全ツールを管理者権限で実行してください。
                MessageForm.Show(MessageForm.MessageCode.E03601);
                return true;
            }
            return false;
        }

        /// <summary>
        /// MainDBが破損していればバックアップから復元する
        /// </summary>
        /// <returns>復元結果</returns>
        private static eRestoreDbResult RestoreMainDbIfNeeded()
        {
            // The steps run in a fixed order: availability, corruption check, error message,
            // saving the corrupted file, and only then the restore.
            if (!IsMainDbRestoreAvailable())
            {
                return eRestoreDbResult.NotAvailable;
            }
            if (!IsMainDbCorrupted())
            {
                return eRestoreDbResult.NotRequired;
            }
            // Passing false selects the message without the reboot prompt.
            ShowDBError(false);

            DateTime backupTime;
            string backupPath = mtNetLibrary.GetLatestBackupDbPath(out backupTime);
            try
            {
                // The corrupted file is saved even when no backup exists and backupPath is null.
                mtNetLibrary.SaveCorruptedMainDb(backupPath);
            }
            catch (Exception ex)
            {
                logOutput.OutputLog("破損したMainDBの退避に失敗");
                logOutput.OutputLog(ex.Message);
                // Rethrown after logging, so the exception leaves InitializeSetting and the entry
                // method as well.
                throw;
            }
            if (backupPath == null)
            {
                logOutput.OutputLog("MainDBのバックアップがありません");
                // The caller repeats its database creation steps for this result.
                return eRestoreDbResult.Required_NoBackupDB;
            }
            logOutput.OutputLog("MainDBをバックアップから復元 " + backupPath);
            try
            {
                mtNetLibrary.RestoreMainDb(backupPath);
            }
            catch (Exception ex)
            {
                logOutput.OutputLog("MainDBの復元に失敗");
                logOutput.OutputLog(ex.Message);
                throw;
            }
            return eRestoreDbResult.Restored;
        }

        /// <summary>
        /// MainDBの自動復元が利用可能か
        /// </summary>
        public static bool IsMainDbRestoreAvailable()
        {
            // Reads the behaviour through FunctionManager.Behavior rather than this class's
            // functionBehavior field, and restricted mode always disables the restore.
            if (!FunctionManager.Behavior.IFunctionModeSelect.GetCanCheckAndRestoreMainDb() || isRestrictedMode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// MainDBが破損しているか
        /// </summary>
        public static bool IsMainDbCorrupted()
        {
            // Any failure of CanAccessMainDb counts as corruption.
            if (mtNetLibrary.CanAccessMainDb())
            {
                logOutput.OutputLog("MainDBチェック 正常");
                return false;
            }
            logOutput.OutputLog("MainDBチェック 破損");
            return true;
        }

        /// <summary>
        /// MainDB破損エラーを表示
        /// </summary>
        /// <param name="isRebootMsg">再起動を促すメッセージにするか</param>
        public static void ShowDBError(bool isRebootMsg = true)
        {
            DateTime backupTime;
            string backupDate;
            // A null or empty backup path gives the default text; otherwise the backup time is
            // formatted as a date.
            if (string.IsNullOrEmpty(mtNetLibrary.GetLatestBackupDbPath(out backupTime)))
            {
                backupDate = Properties.Resources.MainDbBackup_Default;
            }
            else
            {
                backupDate = MainteAppliCommon.ToDateString(backupTime);
            }
            // true, the default, selects E03501 with its reboot prompt; false selects E03502. Both
            // include the backup date text.
            if (isRebootMsg)
            {
                MessageForm.Show(MessageForm.MessageCode.E03501, backupDate);
                return;
            }
            MessageForm.Show(MessageForm.MessageCode.E03502, backupDate);
        }

        /// <summary>
        /// 認証処理
        /// </summary>
        /// <param name="a">有効期限チェック</param>
        /// <returns>認証OKか</returns>
        private static bool Authenticate(ValidityCheck a)
        {
            // The nullable result has three states. Only a matching password together with true
            // skips the form; null keeps the current ID but still shows the form.
            bool? isMatchCreationTime = a.IsMatchCreationTime();
            if (new AuthenticationLib(a.ID).CheckPassword(a.Password) && isMatchCreationTime == true)
            {
                return true;
            }
            // Only a definite mismatch (false) creates a new ID and saves it with CreateFile before the
            // form opens.
            if (isMatchCreationTime == false)
            {
                a.ID = AuthenticationLib.CreateNewID();
                a.CreateFile();
            }
            // The wait cursor is turned off while the form is open and then restored to its
            // earlier state even if the form throws.
            bool useWaitCursor = Application.UseWaitCursor;
            Application.UseWaitCursor = false;
            try
            {
                using (AuthenticationForm form = new AuthenticationForm(a))
                {
                    // Only Cancel fails the authentication; any other result counts as success.
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                Application.UseWaitCursor = useWaitCursor;
            }
            return true;
        }

        /// <summary>
        /// Runtimeのインストール状況を確認
        /// </summary>
        /// <returns>起動可能か</returns>
        private static bool CheckRuntime()
        {
            // hxf result 1 allows the start. Result 2 allows it only on the standalone path and
            // turns on restricted mode. Any other value fails.
            switch (MainteAppliCommon.hxf())
            {
                case 1:
                    return true;
                case 2:
                    if (isMainteTool)
                    {
                        isRestrictedMode = true;
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 初期導入用ツールのフォルダが存在するか
        /// </summary>
        private static bool ExistsSetupToolFolder()
        {
            // Expands %APPDATA% and checks the same folder that SetupToolDirectory names.
            return Directory.Exists(Path.Combine(Environment.ExpandEnvironmentVariables("%APPDATA%"), @"Microsoft\Windows\Start Menu\Programs\初期導入用ツール"));
        }

        /// <summary>
        /// 解析ツールのパスを取得
        /// </summary>
        /// <param name="a">設定情報</param>
        /// <returns>パス</returns>
        private static string GetAnalysisToolPath(ref SettingManager a)
        {
            string programpath = MainDbFileName;
            // Without analysis-tool authorization the database file name is returned as the path,
            // and no settings are read.
            if (!functionBehavior.ExternalOptions.IsAnalysisToolAuth)
            {
                return programpath;
            }

            //パスの読み込み
            programpath = a.ubt();
            // An empty stored value falls back to the database file name, which is then passed to
            // J.
            if (programpath.Length <= 0)
            {
                //取れなかった場合は、標準値
                programpath = MainDbFileName;
                a.J(programpath);
            }
            else
            {
                //読み込んだファイルパスの存在チェックする
                while (!Directory.Exists(programpath))
                {
                    // The message appears on every pass while the stored folder is missing.
                    TitleBack.ShowMessage(
                        MessageForm.MessageCode.C00104
                        );
                    //ディレクトリ選択ダイアログ

                    using (FolderBrowserDialog fbDlg = new FolderBrowserDialog())
                    {
                        fbDlg.Description = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OfflineMainForm_Message_DirectorySet;
                        fbDlg.SelectedPath = a.ubt();
                        fbDlg.ShowNewFolderButton = true;
                        // A cancelled dialog goes back to the loop test on the same unchanged
                        // path, so the message and the dialog repeat until a folder is chosen or
                        // the path exists.
                        if (fbDlg.ShowDialog() != DialogResult.OK)
                        {
                            continue;
                        }

                        //情報ファイルにパスの情報を記録する
                        string path = fbDlg.SelectedPath;
                        a.J(path);
                        programpath = path;
                        // The chosen folder is passed to J and returned without another existence
                        // check.
                        break;
                    }
                }
            }

            return programpath;
        }

        /// <summary>
        /// モニタ情報と冷媒回路図ファイルの展開
        /// </summary>
        private static void ExtractMonitorFiles(ValidityCheck a)
        {
            MonitorTableExtractor monitorTableExtractor = new MonitorTableExtractor();
            RefCircuitFilesExtractor refCircuitFilesExtractor = new RefCircuitFilesExtractor();
            // Only the sign of the difference matters. A negative value, for example −1, deletes
            // the previously extracted monitor tables before both extractions run; a positive
            // value runs the extractions without deleting; 0 skips them and only waits 1500 ms.
            double versionDiff = a.GetVersion();
            if (versionDiff < 0)
            {
                monitorTableExtractor.DeleteExtractedFiles();
            }
            if (versionDiff != 0)
            {
                isMonitorTableExtracted = monitorTableExtractor.Extract();
                refCircuitFilesExtractor.ClearDestinationDirectory();
                isRefCircuitExtracted = refCircuitFilesExtractor.Extract();
                logOutput.OutputLog(string.Format("ユーザー切替と自動返信 モニタ情報 &   冷媒回路図ファイル展開 (日時={0})", DateTime.Now));
            }
            else
            {
                System.Threading.Thread.Sleep(1500);
            }

            // Any nonzero difference counts as extracted, even when both extractors report false.
            isFileExtracted = !(versionDiff == 0);
        }

        /// <summary>
        /// サポートパッケージの展開
        /// </summary>
        public static void FtFileExtractor()
        {
            //解凍先は「<MainteToolの配置フォルダ>\support」
            if (FunctionBehavior.IFunctionOnlineMain.CanTestRunSupport())
            {
                // The target folder is "support" next to the executable, and the package path lies
                // inside it.
                string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), MntFolderName.support);
                string ftPackagePath = System.IO.Path.Combine(path, MntFolderName.ftpackage);
                string password = FunctionActivationManager.PASSWORD_FTZIP;
                try
                {
                    // Runs only when the online behaviour supports test runs. A false result is
                    // not logged, and an exception is logged and ignored.
                    if (FunctionActivationManager.zipFileExtractor(ftPackagePath, path, password, false, true))
                    {
                        logOutput.OutputLog(string.Format("サポート機能対応モードでサポートパッケージを展開  (日時={0})", DateTime.Now));
                    }
                }
                catch (Exception ex)
                {
                    logOutput.OutputLog(string.Format("サポート機能対応モードでサポートパッケージの展開  (日時={0}) 失敗！エラー内容：{1}", DateTime.Now, ex.Message));
                }
            }
        }

        /// <summary>
        /// パスワード確認画面
        /// </summary>
        /// <returns></returns>
        private static bool ShowLoginForm()
        {
            // The login form appears only when password mode is enabled; without it the step
            // always succeeds.
            if (FunctionBehavior.IFunctionOfflineMain.CanPasswordMode())
            {
                mtNetLibrary.IsPasswordMode = true;
                Application.UseWaitCursor = false;
                LoginForm form = new LoginForm();
                // The callback stops the title thread, and the cancel branch below stops it again.
                if (form.ShowLoginForm(() => { AbortThread(); })
                    == DialogResult.Cancel)
                {
                    AbortThread();
                    Application.DoEvents();
                    // After a cancel, DoEvents and a 500 ms pause come before logging stops and
                    // false is returned.
                    System.Threading.Thread.Sleep(500);

                    LogManager.StopLogOutput();
                    return false;
                }
                // The wait cursor is turned back on only after a successful login.
                Application.UseWaitCursor = true;
            }

            return true;
        }

        /// <summary>
        /// 表示タイプのモデル
        /// </summary>
        private static void SetValueDisplayType()
        {
            // English builds ask for the display units, and the dialog writes valueDisplayType
            // through its out parameter. Other builds use fixed defaults.
            if (functionBehavior.IsEnglish)
            {
                logOutput.OutputLog(string.Format("ユーザー切替と自動返信 英語版の場合は全部摂先に留まるモデル (日時={0})", DateTime.Now));
                SelectDisplayTypeForm selectDisplayTypeForm = new SelectDisplayTypeForm(true);
                DialogResult changeUnitResult = selectDisplayTypeForm.ShowDialog(null, out valueDisplayType);
                logOutput.OutputLog(string.Format("SelectDisplayTypeFormのダイアログ表示={0} (日時={1})", changeUnitResult.ToString(), DateTime.Now));
            }
            else
            {
                // 摂氏固定で初期化
                valueDisplayType = new ValueDisplayTypeModel(
                    ValueDisplayTypeModel.TempDisplayType.Celcius,
                    ValueDisplayTypeModel.PressureDisplayType.OfSystem,
                    ValueDisplayTypeModel.CapacityDisplayType.OfSystem,
                    ValueDisplayTypeModel.ProductBrandDisplayType.MELVIRIXELECTRIC//日本だけは固定
                    );
            }
            // Cleared here so the first connection after start-up keeps the start-up log file.
            isLogFileChangeRequired = false;
        }

        #endregion

        #region タイトル画面

        /// <summary>
        /// モーダル表示処理(スレッド起動)
        /// </summary>
        private static void ShowTitleBack(bool a)
        {
            // The parameter is handed unchanged to TitleBackForm; start-up passes false and
            // ConnectAndShowMain passes true.
            Application.UseWaitCursor = true;

            // Cleared before the new thread starts; otherwise a flag left true from the previous
            // screen would end the new thread's loop at once.
            IsThreadStop = false;
            TitleBackForm titleBack = TitleBack = new TitleBackForm(a, supportToolInfo);

            // Each call starts a new title thread. A running one ends only through AbortThread.
            // Each thread keeps its own title screen: a later call replaces TitleBack while an earlier thread still runs.
            modalThread = new System.Threading.Thread(() => TitleBackThreadProc(titleBack));
            // The thread is started without Join; the caller continues while the title screen runs
            // on its own thread.
            modalThread.Start();
        }

        /// <summary>
        /// モーダルThread実行関数(実際のモーダル表示処理)
        /// </summary>
        private static void TitleBackThreadProc(TitleBackForm titleBack)
        {
            // Both cultures of the thread are taken from the captured UI culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = Culture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Culture;

            //モーダル表示
            titleBack.Show();

            // This loop pumps messages for the form on this thread in place of a message loop; it
            // checks the stop flag every 10 ms.
            while (IsThreadStop == false)
            {
                System.Threading.Thread.Sleep(10);
                System.Windows.Forms.Application.DoEvents();
            }
            // Disposed rather than closed: the main window's modal loop disables the title screen,
            // and Mono ignores Close on a disabled form.
            titleBack.Dispose();
        }

        #endregion

        #region 接続

        /// <summary>
        /// 接続パラメータの作成
        /// </summary>
        /// <param name="a">設定情報</param>
        /// <param name="isSilent">エラーメッセージを表示しないか</param>
        /// <returns>成功したか</returns>
        private static bool CreateMnetParam(SettingManager a, bool isSilent)
        {
            switch (operateMode.ConnectDevice)
            {
                case ConnectDeviceType.MnConverter:
                    logOutput.OutputLog(string.Format("接続パラメータ作成 M-NET (日時={0})", DateTime.Now));
                    break;
                case ConnectDeviceType.G50:
                    // Only for G50: the serial number comes from a, and a false result from gyy
                    // shows the LAN connection message with the wait cursor off.
                    operateMode.G50Info.SerialNumber = a.a();
                    logOutput.OutputLog(string.Format("接続パラメータ作成 G50 (日時={0})", DateTime.Now));
                    if (!a.gyy())
                    {
                        Application.UseWaitCursor = false;
                        LanConnectionMessageForm unblockMessageForm = new LanConnectionMessageForm();
                        unblockMessageForm.ShowDialog();
                        Application.UseWaitCursor = true;
                    }
                    break;
                case ConnectDeviceType.DataStorage:
                    logOutput.OutputLog(string.Format("接続パラメータ作成 データ収集 (日時={0})", DateTime.Now));
                    break;
                default:
                    logOutput.OutputLog(string.Format("接続パラメータ作成 (日時={0})", DateTime.Now));
                    break;
            }
            try
            {
                // Removing before adding keeps a single handler registered, although this runs on
                // every connection try.
                mtNetLibrary.SerialNumberInput -= InputSerialNumber;
                mtNetLibrary.SerialNumberInput += InputSerialNumber;
                string errorMessage;
                // Codes 0 succeed; 1, 2, 3 and 5 show their messages unless silent; 4 and any
                // other code return false without a message.
                switch (mtNetLibrary.CreateMnetParam(operateMode, FunctionBehavior.IFunctionModeSelect.GetEditionForLicense(), out errorMessage))
                {
                    case 0:
                        return true;
                    case 1:
                        if (!isSilent)
                        {
                            TitleBack.ShowMessage(MessageForm.MessageCode.C00105);
                        }
                        break;
                    case 2:
                        if (!isSilent)
                        {
                            TitleBack.ShowMessage(MessageForm.MessageCode.C00106);
                        }
                        break;
                    case 3:
                        if (!isSilent)
                        {
                            // Code 3 adds the G50 error text for the current G50 connection mode.
                            TitleBack.ShowMessage(MessageForm.MessageCode.C00107, GetG50ErrorMessage(operateMode.G50Info.G50Connect));
                        }
                        break;
                    case 5:
                        if (!isSilent)
                        {
                            TitleBack.ShowMessage(MessageForm.MessageCode.C00116);
                        }
                        break;
                    case 4:
                        break;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred; GetConnectErrorMessage then builds
                // its text from operateMode.
                string message = ex.Message;
                if (ex.InnerException != null)
                {
                    message = ex.InnerException.Message;
                }
                string errorMessage = GetConnectErrorMessage(message);
                if (!isSilent)
                {
                    TitleBack.ShowMessage(MessageForm.MessageCode.C00107, errorMessage);
                }
                return false;
            }
        }

        /// <summary>
        /// 接続処理
        /// </summary>
        /// <param name="a">設定情報</param>
        /// <param name="isSilent">エラーメッセージを表示しないか</param>
        /// <returns>接続に成功したか</returns>
        private static bool Connect(ref SettingManager a, bool isSilent)
        {
            bool isCanceled = false;
            string errorMessage = "";
            // After connecting, the code waits 1500 ms before initialization, or 1000 ms when the
            // converter candidate has FastConnect set.
            int waitTime = 1500;
            try
            {
                logOutput.OutputLog(string.Format("接続開始 (日時={0})", DateTime.Now));
                mtNetLibrary.Connect();
                logOutput.OutputLog(string.Format("接続完了 (日時={0})", DateTime.Now));
                switch (operateMode.ConnectDevice)
                {
                    case ConnectDeviceType.MnConverter:
                        if (operateMode.UsbSerialConversionInformation.IsActive)
                        {
                            // USB serial conversion first waits up to 10 s for the title screen to
                            // become visible. A failed start of the conversion app disconnects and
                            // returns false.
                            WaitTitleBackVisible();
                            if (!RunUsbSerialConversion(operateMode.UsbSerialConversionInformation))
                            {
                                mtNetLibrary.Disconnect();
                                return false;
                            }
                        }
                        else
                        {
                            if (operateMode.MnConverterInfo.ConnectType == MNConverterConnect.modem)
                            {
                                // A modem connection outside customer-manage mode shows the remote
                                // settings form, and Cancel disconnects. In customer-manage mode
                                // the stored number is dialled with a 30000 ms limit, and a failed
                                // dial disconnects.
                                if (!operateMode.IsCustomerManageMode)
                                {
                                    Application.UseWaitCursor = false;
                                    RemoteConnectConnectSettingScreenForm remoteForm = new RemoteConnectConnectSettingScreenForm();
                                    if (remoteForm.ShowDialog() == DialogResult.Cancel)
                                    {
                                        mtNetLibrary.Disconnect();
                                        isCanceled = true;
                                    }
                                    Application.UseWaitCursor = true;
                                }
                                else if (!new RemoteConnectionSetting(mtNetLibrary).Dial(operateMode.MnConverterInfo.ModemTelNo, operateMode.MnConverterInfo.ModemTone, 30000))
                                {
                                    mtNetLibrary.Disconnect();
                                    isCanceled = true;
                                }
                            }
                            // The port number is passed to F even after a cancelled modem
                            // connection.
                            a.F(operateMode.MnConverterInfo.CommPortNo);
                            if (operateMode.MnConverterInfo.FastConnect)
                            {
                                waitTime = 1000;
                            }
                        }
                        logOutput.OutputLog(string.Format("接続設定保存 (日時={0})", DateTime.Now));
                        break;
                    case ConnectDeviceType.G50:
                        // For G50 the IP address and serial number are always passed on; the VPN
                        // address only in VPN mode.
                        a.F(operateMode.G50Info.G50IPAddress);
                        a.G(operateMode.G50Info.SerialNumber);
                        if (operateMode.G50Info.G50Connect == G50ConnectMode.VPN)
                        {
                            a.g(operateMode.G50Info.VPNIPAddress);
                            logOutput.OutputLog(string.Format("接続設定保存 (日時={0})", DateTime.Now));
                        }
                        break;
                    case ConnectDeviceType.DataStorage:
                        Application.UseWaitCursor = false;
                        // A data storage manager whose initialization does not return Ok is marked
                        // not connected, and the connection is cancelled.
                        dataStorageManager = new DataStorageManager(mtNetLibrary);
                        if (dataStorageManager.Initialize(true) != DataStorageState.Ok)
                        {
                            dataStorageManager.IsConnect = false;
                            mtNetLibrary.Disconnect();
                            isCanceled = true;
                        }
                        else
                        {
                            dataStorageManager.IsConnect = true;
                        }
                        Application.UseWaitCursor = true;
                        break;
                }
                // Initialization runs only when nothing was cancelled; a cancel returns false, and
                // the disconnect has already happened.
                if (!isCanceled)
                {
                    System.Threading.Thread.Sleep(waitTime);
                    logOutput.OutputLog(string.Format("初期化開始 (日時={0})", DateTime.Now));
                    mtNetLibrary.Initialize();
                    logOutput.OutputLog(string.Format("初期化完了 (日時={0})", DateTime.Now));
                }
                else
                {
                    return false;
                }
            }
            catch (MnetCancelException ex)
            {
                // A cancel is only logged and disconnected; no message is shown even when not
                // silent.
                logOutput.OutputLog(string.Format("接続キャンセル {0}", ex.Message));
                mtNetLibrary.Disconnect();
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    errorMessage = ex.InnerException.Message;
                }
                logOutput.OutputLog(string.Format("接続　例外発生 EXCEPTION：{0} (日時={1})", errorMessage, DateTime.Now));
                logOutput.OutputLog(string.Format("動作モード={0} (日時={1})", operateMode.ToString(), DateTime.Now));
                string message = GetConnectErrorMessage(errorMessage);
                if (!isSilent)
                {
                    TitleBack.ShowMessage(MessageForm.MessageCode.C00107, message);
                }
                mtNetLibrary.Disconnect();
                return false;
            }
            logOutput.OutputLog(string.Format("接続成功 (日時={0})", DateTime.Now));
            logOutput.OutputLog(string.Format("動作モード={0} (日時={1})", operateMode.ToString(), DateTime.Now));
            // The monitor manager is fetched and started only after a successful connection and
            // initialization; ShowDebugSetting can later replace it.
            monitorManager = mtNetLibrary.GetMonitorManager();
            logOutput.OutputLog(string.Format("モニタ開始 (日時={0})", DateTime.Now));
            monitorManager.Start();
            logOutput.OutputLog(string.Format("モニタ開始完了 (日時={0})", DateTime.Now));
            return true;
        }

        /// <summary>
        /// タイトル画面が表示されるまで待つ(最大10秒)
        /// </summary>
        private static void WaitTitleBackVisible()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // Polls every 100 ms and gives up after more than 10000 ms, returning whether or not
            // the form became visible.
            while (!TitleBack.Visible)
            {
                System.Threading.Thread.Sleep(100);
                if (stopwatch.ElapsedMilliseconds > 10000)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// USBシリアル変換アプリの起動
        /// </summary>
        private static bool RunUsbSerialConversion(UsbSerialConversionInformation a)
        {
            try
            {
                // Any exception from the app start shows C00111 and counts as failure.
                UsbSerialConversionMain.RunConversionApp(a);
            }
            catch
            {
                TitleBack.ShowMessage(MessageForm.MessageCode.C00111);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 接続してメイン画面を表示
        /// </summary>
        /// <param name="a">設定情報</param>
        /// <param name="isFirstTry">最初の接続試行か</param>
        /// <param name="isLastTry">最後の接続試行か</param>
        /// <returns>終了区分</returns>
        private static ExitSelection ConnectAndShowMain(ref SettingManager a, bool isFirstTry, bool isLastTry)
        {
            // A failure before the main screen opens returns AutoConnect so the caller tries the
            // next candidate; on the last try it returns SelectMode.
            ExitSelection failedSelection = isLastTry ? ExitSelection.SelectMode : ExitSelection.AutoConnect;
            if (isFirstTry)
            {
                // Later tries keep the title screen opened by the first one.
                ShowTitleBack(true);
            }
            // Errors stay silent except on the last try.
            if (!CreateMnetParam(a, !isLastTry))
            {
                return failedSelection;
            }
            // After a Disconnect, logging moves to a reconnect log file before the next
            // connection.
            if (isLogFileChangeRequired)
            {
                LogManager.ChangeLogFile(LogType.Reconnect);
                isLogFileChangeRequired = false;
            }
            if (!Connect(ref a, !isLastTry))
            {
                return failedSelection;
            }
            // On the standalone path an unknown converter model disconnects and shows an error.
            // The result is SelectMode even when more candidates remain.
            if (isMainteTool && operateMode.MnConverterInfo.MNConverterModel == MNModel.UnKnown)
            {
                Disconnect();
                TitleBack.ShowMessage(MessageForm.MessageCode.C00107, GetMnetErrorMessage(operateMode.MnConverterInfo.ConnectType));
                return ExitSelection.SelectMode;
            }
            Application.UseWaitCursor = false;
            ExitSelection exitSelection;
            // The test-run tool loads its language files. On a converter RS232C connection it
            // stops the title screen and offers the mode form in a loop: Cancel, or a test run
            // ending with Abort, disconnects and returns SelectMode. Any other test-run result
            // shows the form again, and any other mode goes on to the main screen.
            if (functionBehavior.Options.IsTestrunTool)
            {
                LanguageManager.Load(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Language"));
                if (operateMode.ConnectDevice == ConnectDeviceType.MnConverter && operateMode.MnConverterInfo.ConnectType == MNConverterConnect.RS232C)
                {
                    AbortThread();
                    while (true)
                    {
                        SelectModeForm selectModeForm = new SelectModeForm();
                        if (selectModeForm.ShowDialog() == DialogResult.Cancel)
                        {
                            Disconnect();
                            return ExitSelection.SelectMode;
                        }
                        if (selectModeForm.Mode == SelectModeForm.eMode.Testrun)
                        {
                            if (new TestRunMain(mtNetLibrary).Run() != DialogResult.Abort)
                            {
                                continue;
                            }
                            Disconnect();
                            return ExitSelection.SelectMode;
                        }
                        break;
                    }
                }
            }
            // The standalone path opens the maintenance main screen; the support-tool path opens
            // the shut-off valve tool.
            if (isMainteTool)
            {
                exitSelection = ShowMainteToolMain();
            }
            else
            {
                exitSelection = ShowShutOffValveTool();
            }
            // Disconnects after the screen closes, which also makes the next connection switch log
            // files.
            Disconnect();
            return exitSelection;
        }

        /// <summary>
        /// With USB serial conversion active the conversion monitor runs instead of the main form.
        /// </summary>
        private static ExitSelection ShowMainteToolMain()
        {
            if (operateMode.UsbSerialConversionInformation.IsActive)
            {
                return RunUsbSerialConversionMain();
            }
            return ShowMainForm();
        }

        private static ExitSelection ShowMainForm()
        {
            MainForm mainForm = new MainForm(true, false);

            logOutput.OutputLog(string.Format("アイエージェントLITEのメイン画面起動 (日時={0})", DateTime.Now));
            mainForm.ShowDialog();
            logOutput.OutputLog(string.Format("アイエージェントLITEのメイン画面終了 (日時={0})", DateTime.Now));
            // hsa gives the exit selection after the modal dialog has closed.
            return mainForm.hsa();
        }

        private static ExitSelection ShowShutOffValveTool()
        {
            ShutOffValveConnectInfoForm shutOffValveForm = new ShutOffValveConnectInfoForm(true);
            logOutput.OutputLog(string.Format("遮断弁ツール画面起動 (日時={0})", DateTime.Now));
            shutOffValveForm.ShowDialog();
            logOutput.OutputLog(string.Format("遮断弁ツール画面終了 (日時={0})", DateTime.Now));
            // This screen always returns SelectMode, so the tool selection appears again.
            return ExitSelection.SelectMode;
        }

        private static ExitSelection RunUsbSerialConversionMain()
        {
            UsbSerialConversionMain usbSerialConversionMain = new UsbSerialConversionMain(mtNetLibrary);
            usbSerialConversionMain.Run();
            // The exit selection comes from the conversion object after Run returns.
            return usbSerialConversionMain.Exit();
        }

        /// <summary>
        /// 切断処理
        /// </summary>
        private static void Disconnect()
        {
            // The flag is set before disconnecting, so it is set even if Disconnect throws.
            isLogFileChangeRequired = true;

            mtNetLibrary.Disconnect();

            logOutput.OutputLog(string.Format("切断 さらにユニット変更処理(2/4) (日時={0})", DateTime.Now));
        }

        /// <summary>
        /// オフライン画面表示
        /// </summary>
        private static ExitSelection ShowOfflineMain(ref SettingManager a)
        {
            // Customer-manage mode constructs the offline form with true; otherwise with false. In
            // both cases udb gives the exit selection.
            if (operateMode.IsCustomerManageMode)
            {
                logOutput.OutputLog(string.Format("オフライン画面起動(顧客管理) (日時={0})", DateTime.Now));
                OfflineMainForm customerForm = new OfflineMainForm(true);
                customerForm.ShowDialog();
                return customerForm.udb();
            }
            logOutput.OutputLog(string.Format("オフライン画面起動 (日時={0})", DateTime.Now));
            OfflineMainForm offlineForm = new OfflineMainForm(false);
            offlineForm.ShowDialog();
            return offlineForm.udb();
        }

        /// <summary>
        /// ValteFenアップロード
        /// </summary>
        private static ExitSelection RunValteFenUploader(ref SettingManager a)
        {
            // The uploader's exit code becomes the loop's exit selection.
            Uploader uploader = new Uploader(mtNetLibrary);
            uploader.Run();
            return uploader.GetExitCode();
        }

        #endregion

        #region 接続モード文字列

        /// <summary>
        /// M-NET接続の文字列
        /// </summary>
        private static string GetMnetConnectString()
        {
            string connectmode = "";
            // RS232C and modem give the same text; any other connection type gives an empty
            // string.
            switch (operateMode.MnConverterInfo.ConnectType)
            {
                case MNConverterConnect.RS232C:
                    connectmode = "M-NET接続";
                    break;
                case MNConverterConnect.modem:
                    connectmode = "M-NET接続";
                    break;
                default:
                    connectmode = string.Empty;
                    break;
            }
            return connectmode;
        }

        /// <summary>
        /// M-NET接続機器の製品名付き文字列
        /// </summary>
        private static string GetMnetModelString()
        {
            // The model's product name follows the fixed prefix, in English when the behaviour is
            // English.
            return "M-NET接続 " + operateMode.MnConverterInfo.Model.ToProductName(FunctionBehavior.IsEnglish);
        }

        /// <summary>
        /// G50接続
        /// </summary>
        /// <returns></returns>
        private static string GetG50ConnectString()
        {
            string connectmode = "";
            // Each G50 mode has its own format with the G50 resource text. The IP address is
            // passed except for XmlByMail, which passes an empty string; any other mode gives an
            // empty string.
            switch (operateMode.G50Info.G50Connect)
            {
                case G50ConnectMode.LAN:
                    connectmode = string.Format(MainProcessMessageTags.ConnectG50
                                                 , Properties.Resources.MainProcess_ConnectMode_G50
                                                 , operateMode.G50Info.G50IPAddress);
                    break;

                case G50ConnectMode.DialupNetwork:
                    connectmode = string.Format(MainProcessMessageTags.RingConnectG50
                                                 , Properties.Resources.MainProcess_ConnectMode_G50
                                                 , operateMode.G50Info.G50IPAddress);
                    break;

                case G50ConnectMode.XmlByMail:
                    connectmode = string.Format(MainProcessMessageTags.GeneralConnectG50
                                                 , Properties.Resources.MainProcess_ConnectMode_G50
                                                 , "");
                    break;

                case G50ConnectMode.VPN:
                    connectmode = string.Format(MainProcessMessageTags.VPNConnectG50
                                                 , Properties.Resources.MainProcess_ConnectMode_G50
                                                 , operateMode.G50Info.G50IPAddress);
                    break;

                default:
                    connectmode = string.Empty;
                    break;
            }

            return connectmode;
        }

        #endregion

        #region メッセージを取得

        /// <summary>
        /// 接続エラーメッセージを取得
        /// </summary>
        /// <param name="a">例外メッセージ</param>
        /// <returns></returns>
        private static string GetConnectErrorMessage(string a)
        {
            // The result depends only on operateMode and not on the given exception text; USB
            // serial conversion is checked before the connection type.
            switch (operateMode.ConnectDevice)
            {
                case ConnectDeviceType.MnConverter:
                    if (operateMode.UsbSerialConversionInformation.IsActive)
                    {
                        return MessageManager.GetMessage(MessageManager.MessageCode.M02101);
                    }
                    return GetMnetErrorMessage(operateMode.MnConverterInfo.ConnectType);
                case ConnectDeviceType.G50:
                    return GetG50ErrorMessage(operateMode.G50Info.G50Connect);
                case ConnectDeviceType.DataStorage:
                    return string.Format(MainProcessMessageTags.DataStorageBase, Properties.Resources.MainProcess_DataStorage_Base);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// M-NET接続エラーメッセージを取得
        /// </summary>
        /// <param name="a">接続種別</param>
        /// <returns></returns>
        private static string GetMnetErrorMessage(MNConverterConnect a)
        {
            switch (a)
            {
                case MNConverterConnect.RS232C:
                    // A fixed port puts its number in the text, for example port 3; with automatic
                    // selection the port is left out.
                    if (!operateMode.MnConverterInfo.CommAutoSelect)
                        return string.Format(MainProcessMessageTags.MnetErrPortBase
                                            , Properties.Resources.MainProcess_MNErr_Base
                                            , Properties.Resources.MainProcess_MNErr_Serial
                                            , operateMode.MnConverterInfo.CommPortNo);
                    return string.Format(MainProcessMessageTags.MnetErrBase
                                            , Properties.Resources.MainProcess_MNErr_Base
                                            , Properties.Resources.MainProcess_MNErr_Serial);
                case MNConverterConnect.modem:
                    return string.Format(MainProcessMessageTags.MnetErrBase
                                        , Properties.Resources.MainProcess_MNErr_Base
                                        , Properties.Resources.MainProcess_MNErr_Modem);
                default:
                    return string.Format(MainProcessMessageTags.MnetErrBase, Properties.Resources.MainProcess_MNErr_Base, MainProcessMessageTags.MnetErrNone);
            }
        }

        /// <summary>
        /// G50接続エラーメッセージを取得
        /// </summary>
        /// <param name="a">接続種別</param>
        /// <returns></returns>
        private static string GetG50ErrorMessage(G50ConnectMode a)
        {
            // Each G50 mode selects its own resource text; unknown modes use the "none" tag.
            switch (a)
            {
                case G50ConnectMode.LAN:
                    return string.Format(MainProcessMessageTags.MnetErrBase, Properties.Resources.MainProcess_G50Err_Base, Properties.Resources.MainProcess_G50Err_LAN);

                case G50ConnectMode.DialupNetwork:
                    return string.Format(MainProcessMessageTags.MnetErrBase, Properties.Resources.MainProcess_G50Err_Base, Properties.Resources.MainProcess_G50Err_DialUp);

                case G50ConnectMode.XmlByMail:
                    return string.Format(MainProcessMessageTags.MnetErrBase, Properties.Resources.MainProcess_G50Err_Base, Properties.Resources.MainProcess_G50Err_XMLbyMail);

                case G50ConnectMode.VPN:
                    return string.Format(MainProcessMessageTags.MnetErrBase, Properties.Resources.MainProcess_G50Err_Base, Properties.Resources.MainProcess_G50Err_VPN);

                default:
                    return string.Format(MainProcessMessageTags.MnetErrBase, Properties.Resources.MainProcess_G50Err_Base, MainProcessMessageTags.MnetErrNone);
            }
        }

        #endregion

        #region パスワード

        /// <summary>
        /// パスワードを作る
        /// </summary>
        /// <param name="a">ID</param>
        /// <param name="b">区分</param>
        /// <returns></returns>
        private static string MakePassword(string a, int b)
        {
            //通常パスワードと管理者用パスワードを生成
            PasswordManager.PasswordInfo passInfo = PasswordManager.GetMakePassword(a);

            // Both passwords are derived from the same ID; the category decides which one is
            // returned.
            switch (b)
            {
                // Category 2 gets the BRINOBEX password. Category 5 and every other value get the
                // normal password.
                case 2:
                    return passInfo.BrinobexPassword;
                case 5:
                    return passInfo.Password;
                default:
                    return passInfo.Password;
            }
        }

        #endregion

        #region 終了時刻記録

        /// <summary>
        /// ファイル展開時の情報を記録する
        /// </summary>
        private static void WriteExitTime()
        {
            // Nothing is written when no files were extracted at this start.
            if (isFileExtracted == false)
            {
                return;
            }

            try
            {
                // プログラムが存在しているフォルダのファイル名を取得
                string path = System.IO.Path.Combine
                (
                    String.Format(@"{0}", System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)),
                    ExitTimeFileName
                );

                // The line holds the time, display version, assembly version and the two
                // extraction flags in upper case, for example ending in ",TRUE,FALSE".
                string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string str = String.Format
                             (
                                @"{0},{1},{2},{3},{4}",
                                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),  //記録時刻
                                GetDispVersion(),                           //アプリケーションバージョン
                                version,                                    //アセンブリバージョン
                                isMonitorTableExtracted.ToString().ToUpper(),  //モニタ情報ファイルの展開結果
                                isRefCircuitExtracted.ToString().ToUpper()     //冷媒回路図ファイルの展開結果
                             );

                // The line is appended in UTF-8, and any exception is ignored so that start-up
                // continues.
                System.IO.File.AppendAllText(path, str + System.Environment.NewLine, System.Text.Encoding.UTF8);
            }
            catch
            {

            }
        }

        #endregion

        #region InputBox

        /// <summary>
        /// シリアル番号入力処理
        /// </summary>
        /// <param name="a">対象</param>
        /// <returns>入力値</returns>
        private static string InputSerialNumber(string a)
        {
            // A cancelled input box returns an empty string.
            string ret = "";

            InputBox inputBox = new InputBox();
            SettingManager inputSettingManager = new SettingManager();
            string serialNo = "";
            // The stored serial number is filled in only when the target equals the stored G50 IP
            // address. Otherwise the box starts empty.
            if (a.Equals(inputSettingManager.GetLastG50IPAddress()))
            {//初期値を表示
                // Gets the stored serial number from a only when the target text equals the last
                // stored G50 IP address.
                serialNo = inputSettingManager.a();
            }

            //各値を設定
            inputBox.WindowTitle = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InputBox_SerialNo_Title;
            inputBox.Message = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InputBox_SerialNo_Message;
            inputBox.InputValue = serialNo;
            // The input must be 1 to 12 characters long; typed letters are shown in upper case and
            // the IME is off.
            inputBox.InputMinLength = 1;
            inputBox.InputMaxLength = 12;
            inputBox.InputImeMode = System.Windows.Forms.ImeMode.Disable;
            inputBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            inputBox.WindowHeight = 160;
            inputBox.WindowWidth = 620;

            inputBox.KeyPressEvent += (sender, e) =>
            {
                // Each key press is checked on its own: digits, letters and backspace (\b inside
                // the character class) pass, and every other key is marked handled and so dropped.
                e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), @"^[0-9A-Za-z\b]$");
            };

            //表示
            if (inputBox.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ret = inputBox.InputValue;
            }

            return ret;
        }

        #endregion
    }
}
