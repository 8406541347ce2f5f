/*
 * Decides and stores which optional features are unlocked. It compares a typed code with three
 * fixed activation codes and records each feature as 1 or 0 in the encrypted settings file at
 * INIFILE_PATH. Activate is the entry point: it tries the codes in a fixed order, skips the first
 * two while English.IsEnglish is true, and writes the matching flag through the Is...Activate
 * setters. Activating the normal edition also unpacks the password-protected manual archive into
 * DIRECTORY_DEFAULT, which ExtractManual does only once that flag reads true. zipFileExtractor is
 * a general helper that unpacks other archives with the same entry-name encoding.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zip;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機能アクティベーション判定クラス
    /// </summary>
    /// <remarks></remarks>
    public static class FunctionActivationManager
    {
        /// <summary>作業メニューファイルパス</summary>
        private static readonly string INIFILE_PATH = Selvaro.Framework.CommunicationEngine.Mnet.yu.iff();
        /// <summary>マニュアルファイル名</summary>
        private static readonly string FILENAME_MANUAL = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifg();
        /// <summary>マニュアルの配置先ディレクトリ（解凍先ディレクトリ）</summary>
        private static readonly string DIRECTORY_DEFAULT = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifh();
        /// <summary>マニュアルパスワード</summary>
        private static readonly string PASSWORD_MANUAL = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifi();

        /// <summary>機能アクティベート</summary>
        private static readonly string SECTION_FUNCTIONACTIVATE = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifj();
        /// <summary>N</summary>
        private static readonly string KEY_NORMALEDITION = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifk();
        /// <summary>BCó蔬</summary>
        private static readonly string KEY_BCAUTODIAGNOSIS = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifl();
        /// <summary>出力データ解析</summary>
        private static readonly string KEY_OUTPUTDATAANALYSIS = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifm();

        /// <summary>通常版モードアクティベーションコード</summary>
        private static readonly string NORMAL_EDITION_ACTIVATION_CODE = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifn();
        /// <summary>BCó蔬アクティベーションコード</summary>
        private static readonly string BC_AUTO_DIAGNOSIS_ACTIVATION_CODE = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifo();
        /// <summary>出力データ解析アクティベーションコード</summary>
        private static readonly string OUTPUT_DATA_ANALYSIS_ACTIVATION_CODE = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifp();
        /// <summary>FT作業産物圧縮/解凍用オープンパスワード</summary>
        public static readonly string PASSWORD_FTZIP = Selvaro.Framework.CommunicationEngine.Mnet.yu.ifq();

        /// <summary>アクティベーション管理用iniファイルアクセスマネージャ</summary>
        private static IniFileAccessManager _iniManager;

        /// <summary>有効機能メッセージ</summary>
        private static string _enableFunctionMessage;

        /// <summary>静的初期化
        /// 初期値の定義
        /// </summary>
        /// <remarks></remarks>
        static FunctionActivationManager()
        {
            // Runs once, on first use of the class. The activation flag properties below do not go
            // through this instance; each opens its own EncryptIniFileAccessManager on the same
            // path.
            _iniManager = new IniFileAccessManager(INIFILE_PATH);
        }

        #region プロパティ

        /// <summary>作業メニューファイルパス取得プロパティ</summary>
        /// <value>作業メニューファイルパス</value>
        /// <remarks></remarks>
        public static string GetInifilePath
        {
            get { return INIFILE_PATH; }
        }

        /// <summary>通常版モードアクティベーションコード取得プロパティ</summary>
        /// <value>通常版モードアクティベーションコード</value>
        /// <remarks></remarks>
        public static string GetNormalEditionActivationCode
        {
            get { return NORMAL_EDITION_ACTIVATION_CODE; }
        }
        /// <summary>BCó蔬アクティベーションコード取得プロパティ</summary>
        /// <value>BCó蔬アクティベーションコード</value>
        /// <remarks></remarks>
        public static string GetBCAutoDiagnosisActivationCode
        {
            get { return BC_AUTO_DIAGNOSIS_ACTIVATION_CODE; }
        }
        /// <summary>出力データ解析アクティベーションコード取得プロパティ</summary>
        /// <value>出力データ解析アクティベーションコード</value>
        /// <remarks></remarks>
        public static string GetOutputDataAnalysisActivationCode
        {
            get { return OUTPUT_DATA_ANALYSIS_ACTIVATION_CODE; }
        }

        /// <summary>通常版モードアクティベート設定取得・設定プロパティ</summary>
        /// <value><c>true</c> アクティベートしている; otherwise, <c>false</c>.</value>
        /// <remarks></remarks>
        public static bool IsNormalEditionActivate
        {
            //戻り値 : true - アクティベートしている、false - アクティベートしていない
            get
            {
                EncryptIniFileAccessManager enccessmgr = new EncryptIniFileAccessManager(INIFILE_PATH);
                // Any non-zero stored number counts as activated, and a missing key falls back to
                // 0 and so reads as not activated. A new manager is built on every get and set, so
                // this class keeps no state between calls.
                return enccessmgr.GetNumber(SECTION_FUNCTIONACTIVATE, KEY_NORMALEDITION, 0) == 0 ? false : true;
            }
            set
            {
                EncryptIniFileAccessManager enccessmgr = new EncryptIniFileAccessManager(INIFILE_PATH);
                // Writes exactly 1 or 0, so a later get returns true only after true was set.
                enccessmgr.SetNumber(SECTION_FUNCTIONACTIVATE, KEY_NORMALEDITION, value == true ? 1 : 0);
            }
        }
        /// <summary>BCó蔬アクティベート設定取得・設定プロパティ</summary>
        /// <value><c>true</c> アクティベートしている; otherwise, <c>false</c>.</value>
        /// <remarks></remarks>
        public static bool IsBCAutoDiagnosisActivate
        {
            //戻り値 : true - アクティベートしている、false - アクティベートしていない
            get
            {
                EncryptIniFileAccessManager enccessmgr = new EncryptIniFileAccessManager(INIFILE_PATH);
                return enccessmgr.GetNumber(SECTION_FUNCTIONACTIVATE, KEY_BCAUTODIAGNOSIS, 0) == 0 ? false : true;
            }
            set
            {
                EncryptIniFileAccessManager enccessmgr = new EncryptIniFileAccessManager(INIFILE_PATH);
                enccessmgr.SetNumber(SECTION_FUNCTIONACTIVATE, KEY_BCAUTODIAGNOSIS, value == true ? 1 : 0);
            }
        }
        /// <summary>出力データ解析アクティベート設定取得・設定プロパティ</summary>
        /// <value><c>true</c> アクティベートしている; otherwise, <c>false</c>.</value>
        /// <remarks></remarks>
        public static bool IsOutputDataAnalysisActivate
        {
            //戻り値 : true - アクティベートしている、false - アクティベートしていない
            get
            {
                EncryptIniFileAccessManager enccessmgr = new EncryptIniFileAccessManager(INIFILE_PATH);
                return enccessmgr.GetNumber(SECTION_FUNCTIONACTIVATE, KEY_OUTPUTDATAANALYSIS, 0) == 0 ? false : true;
            }
            set
            {
                EncryptIniFileAccessManager enccessmgr = new EncryptIniFileAccessManager(INIFILE_PATH);
                enccessmgr.SetNumber(SECTION_FUNCTIONACTIVATE, KEY_OUTPUTDATAANALYSIS, value == true ? 1 : 0);
            }
        }
        #endregion

        #region メソッド

        #region アクティベーションコード判定メソッド

        /// <summary>
        /// 通常版モードアクティベーションコードかの判定処理
        /// </summary>
        /// <param name="code">アクティベーションコード</param>
        /// <returns>通常版モードアクティベーションコードかの判定結果
        /// true - 通常版モードアクティベーションコード
        /// false - 非通常版モードアクティベーションコード</returns>
        /// <remarks></remarks>
        public static bool IsNormalEditionActivationCode(string code)
        {
            // String equality here is ordinal and case-sensitive, so a code that differs only in
            // letter case or has extra spaces does not match.
            if (code == GetNormalEditionActivationCode)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// BCó蔬アクティベーションコードかの判定処理
        /// </summary>
        /// <param name="code">アクティベーションコード</param>
        /// <returns>BCó蔬アクティベーションコードかの判定結果
        /// true - BCó蔬アクティベーションコード
        /// false - 非BCó蔬アクティベーションコード</returns>
        /// <remarks></remarks>
        public static bool IsBCAutoDiagnosisActivationCode(string code)
        {
            if (code == GetBCAutoDiagnosisActivationCode)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 出力データ解析アクティベーションコードかの判定処理
        /// </summary>
        /// <param name="code">アクティベーションコード</param>
        /// <returns>出力データ解析アクティベーションコードかの判定結果
        /// true - 出力データ解析アクティベーションコード
        /// false - 非出力データ解析アクティベーションコード</returns>
        /// <remarks></remarks>
        public static bool IsOutputDataAnalysisActivationCode(string code)
        {
            // Same check as the two methods above, written as a single expression.
            return (code == GetOutputDataAnalysisActivationCode);
        }

        #endregion

        #region アクティベート・試用開始メソッド

        /// <summary>
        /// 通常版モードのアクティベート処理
        /// </summary>
        /// <remarks>アクティベート状態をアクティベートに変更する
        /// IsNormalEditionActivateで判定する</remarks>
        /// <param name="isActivate">if set to <c>true</c> [is activate].</param>
        public static void ActivateNormalEdition(bool isActivate)
        {
            // Goes through the property setter, so the value is written to the encrypted file at
            // once rather than held in memory.
            IsNormalEditionActivate = isActivate;
        }
        /// <summary>
        /// BCó蔬のアクティベート処理
        /// </summary>
        /// <remarks>アクティベート状態をアクティベートに変更する
        /// IsBCAutoDiagnosisActivateで判定する</remarks>
        /// <param name="isActivate">if set to <c>true</c> [is activate].</param>
        public static void ActivateBCAutoDiagnosis(bool isActivate)
        {
            IsBCAutoDiagnosisActivate = isActivate;
        }
        /// <summary>
        /// 出力データ解析のアクティベート処理
        /// </summary>
        /// <remarks>アクティベート状態をアクティベートに変更する
        /// IsOutputDataAnalysisActivateで判定する</remarks>
        /// <param name="isActivate">if set to <c>true</c> [is activate].</param>
        public static void ActivateOutputDataAnalysis(bool isActivate)
        {
            IsOutputDataAnalysisActivate = isActivate;
        }

        #endregion

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// アクティベーション処理
        /// </summary>
        /// <param name="code">アクティベーションコード</param>
        /// <remarks>ActivationResultを返す</remarks>
        /// <returns>ActivationResult</returns>
        public static ActivationResult Activate(string code)
        {
            // The checks run in this order and the first match wins. While English.IsEnglish is
            // true, the normal edition and BC codes are skipped even when typed exactly. The code
            // then falls through to the output data analysis check and, failing that, to Code_NG.
            if (English.IsEnglish == false && IsNormalEditionActivationCode(code))
            {
                // A repeat activation returns before anything is written, so the manual is not
                // unpacked a second time.
                if (IsNormalEditionActivate)
                {
                    return ActivationResult.AlreadyActivated;
                }
                // The flag must be written before ExtractManual, which returns false without
                // extracting unless IsNormalEditionActivate already reads true. Its return value
                // is not checked here. If extraction throws, the flag stays saved as on and the
                // exception leaves this method.
                ActivateNormalEdition(true);
                ExtractManual();
            }
            else if (English.IsEnglish == false && IsBCAutoDiagnosisActivationCode(code))
            {
                if (IsBCAutoDiagnosisActivate)
                {
                    return ActivationResult.AlreadyActivated;
                }
                // For this feature only the flag is stored; no further setup follows.
                ActivateBCAutoDiagnosis(true);
            }
            else if (IsOutputDataAnalysisActivationCode(code))
            {
                if (IsOutputDataAnalysisActivate)
                {
                    return ActivationResult.AlreadyActivated;
                }
                ActivateOutputDataAnalysis(true);
            }
            else
            {
                // Any unmatched input lands here, including a null code. An empty code does not while the
                // hidden codes read empty: it matches the first check above (the normal edition; in English
                // the output data analysis).
                return ActivationResult.Code_NG;
            }

            // Reached only after a flag has just been switched from off to on.
            return ActivationResult.OK;
        }
        /// <summary>
        /// 通常版モードのマニュアル解凍処理
        /// </summary>
        /// <returns>マニュアル解凍結果 true - 成功　or 処理未実施　false - 未アクティベート</returns>
        /// <remarks></remarks>
        public static bool ExtractManual()
        {
            // Stays true whenever the flag is on, so true means either the manual was unpacked or
            // there was no archive to unpack.
            bool manualResult = true;
            if (IsNormalEditionActivate == false)
            {
                return false;
            }

            try
            {
                // A missing archive is not treated as an error: extraction is skipped and the
                // method still returns true.
                if (File.Exists(Path.Combine(DIRECTORY_DEFAULT, FILENAME_MANUAL)))
                {
                    // Entry names are decoded with the encoding named by yu.dso(), the same one
                    // zipFileExtractor uses.
                    using (ZipFile manualZip = ZipFile.Read(Path.Combine(DIRECTORY_DEFAULT, FILENAME_MANUAL), new ReadOptions { Encoding = Encoding.GetEncoding(Selvaro.Framework.CommunicationEngine.Mnet.yu.dso()) }))
                    {
                        // Files left by an earlier extraction are replaced without a prompt, so
                        // calling this again refreshes the manual files.
                        manualZip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                        //解凍フォルダの作成を行わないように指定
                        manualZip.FlattenFoldersOnExtract = true;

                        foreach (ZipEntry entry in manualZip)
                        {
                            // Each entry is extracted with the same fixed password and overwrite
                            // mode. With flattening on, folder structure in the archive is dropped
                            // and every file lands directly in DIRECTORY_DEFAULT, so two entries
                            // with the same file name in different folders end up as one file.
                            entry.ExtractWithPassword(DIRECTORY_DEFAULT, ExtractExistingFileAction.OverwriteSilently, PASSWORD_MANUAL);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return manualResult;
        }

        /// <summary>
        /// zipファイル展開処理
        /// </summary>
        /// <param name="zipFilePath">展開対象のzipファイルパス</param>
        /// <param name="extractDirectory">展開先ディレクトリパス</param>
        /// <param name="passWord">パスワードなし：空文字、パスワードあり：パスワード文字列</param>
        /// <param name="isFlattenFolders">フォルダ圧縮のON・OFF設定</param>
        /// <param name="isOverWrite">解凍フォルダの上書き対象true：ファイルが存在しても上書き、false：ファイルが無い場合のみ展開</param>
        /// <remarks>アラビア語環境ではpassWordの引数を空文字で入力してください</remarks>
        /// <returns>展開結果　true - 展開実施　false - zipファイルなし</returns>
        public static bool zipFileExtractor(string zipFilePath, string extractDirectory, string passWord, bool isFlattenFolders, bool isOverWrite)
        {
            //上書き対象のセット
            ExtractExistingFileAction overWrite;
            // The chosen mode is set on the archive and also passed to each entry, so both layers
            // agree. With DoNotOverwrite, a file that already exists at the target is left alone
            // and that entry is skipped.
            if (isOverWrite)
            {
                overWrite = ExtractExistingFileAction.OverwriteSilently;
            }
            else
            {
                overWrite = ExtractExistingFileAction.DoNotOverwrite;
            }

            //指定したファイルが存在していたらzipファイルを開いて処理
            if (File.Exists(zipFilePath))
            {
                // Opening or extracting can throw, for example on a wrong password. Such
                // exceptions are not caught here and reach the caller.
                using (ZipFile zipFile = ZipFile.Read(zipFilePath, new ReadOptions { Encoding = Encoding.GetEncoding(Selvaro.Framework.CommunicationEngine.Mnet.yu.dso()) }))
                {
                    //オーバーライドの指定を行う
                    zipFile.ExtractExistingFile = overWrite;
                    //フォルダをつくらないように指定
                    zipFile.FlattenFoldersOnExtract = isFlattenFolders;

                    //zipファイル中のファイル全てを処理する
                    foreach (ZipEntry entry in zipFile)
                    {
                        //パスワードつき解凍処理の指定
                        entry.ExtractWithPassword(extractDirectory, overWrite, passWord);
                    }
                }

                // True means the archive existed and every entry was processed, not that any file
                // was actually written.
                return true;
            }

            // False only when no file exists at zipFilePath; the extract directory is not checked.
            return false;
        }
        #endregion

        /// <summary>
        /// 機能アクティベーション結果
        /// </summary>
        public enum ActivationResult
        {
            /// <summary>
            /// OK means a flag was switched on. AlreadyActivated means the matching feature was
            /// already on and nothing changed. Code_NG means the code matched none of the checks
            /// allowed for the current language.
            /// </summary>
            OK,
            AlreadyActivated,
            Code_NG
        }
    }
}
