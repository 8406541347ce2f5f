/*
 * Reads and writes a few values in an external settings file two folders above the binary folder.
 * Under the External section it holds an analysis-tool authorisation flag, a password and a
 * write-only version string, and the Plot section holds a plot interval. Each get or set that
 * touches the file builds a new EncryptIniFileAccessManager on the stored path and does one read
 * or write. Nothing is cached, so each get reflects the file at that moment.
 */
using System;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 外部設定ファイル用管理クラスです。
    /// </summary>
    class ExternalSettingManager
    {
        /// <summary>外部設定ファイルのパスです。</summary>
        readonly string _rak1ExternalSettingFilePath;

        /// <summary>セクション名です。</summary>
        readonly string _rak1SectionNameExternal;

        /// <summary>セクション名です。</summary>
        readonly string _rak1SectionNamePlot;

        /// <summary>キー名です。</summary>
        readonly string _rak1KeyNameIsAnalysisToolAuth;

        /// <summary>キー名です。</summary>
        readonly string _rak1KeyNamePlotInterval;

        /// <summary>キー名です。</summary>
        readonly string _rak1KeyNamePassword;

        /// <summary>キー名です。</summary>
        readonly string _rak1KeyNameVersion;

        /// <summary>解析ツールの認可有無の初期値です。</summary>
        const int INITIAL_ISANALYSISTOOLAUTH = 0;

        /// <summary>プロットの取得間隔の初期値です。</summary>
        const int INITIAL_PLOTINTERVAL = 5;

        /// <summary>
        /// 解析ツールの認可有無を取得または設定します。
        /// </summary>
        public bool IsAnalysisToolAuth
        {
            get
            {
                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                int isAuth = accessIni.GetNumber(
                    _rak1SectionNameExternal, _rak1KeyNameIsAnalysisToolAuth, INITIAL_ISANALYSISTOOLAUTH);

                // Any nonzero stored number counts as authorised, so 1 and 7 both give true. A
                // missing key falls back to 0 and gives false.
                switch (isAuth)
                {
                    case 0:
                        return false;
                    default:
                        return true;
                }
            }

            set
            {
                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                // Only 1 or 0 is written, so the getter's nonzero rule reads back exactly what was
                // set.
                accessIni.SetNumber(_rak1SectionNameExternal, _rak1KeyNameIsAnalysisToolAuth, value ? 1 : 0);
            }
        }

        /// <summary>
        /// プロットのサンプリング間隔を取得または設定します。
        /// 取得時：0以上(秒)
        /// 設定時：0以上(秒)
        /// 規定値：5。
        /// </summary>
        public int PlotInterval
        {
            get 
            {
                // The fixed values are checked before the file is read. Development mode returns 1
                // and the analysis-tool-auth edition returns 2, whatever the file holds. If both
                // apply, the development check wins.
                if (MainProcess.FunctionBehavior.Options.IsDevelop)
                {
                    return 1;
                }

                if (MainProcess.FunctionBehavior.ExternalOptions.IsPathAnalysisToolAuthEdition)
                {
                    return 2;
                }

                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                // With neither override active, a missing key yields the default of 5.
                return accessIni.GetNumber(_rak1SectionNamePlot, _rak1KeyNamePlotInterval, INITIAL_PLOTINTERVAL);
            }

            // The setter writes the file even while an override is active. A value set here is
            // therefore read back only once neither override applies.
            set
            {
                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                accessIni.SetNumber(_rak1SectionNamePlot, _rak1KeyNamePlotInterval, value);
            }
        }

        /// <summary>
        /// 解析暗証番号を取得または設定します。
        /// 取得ならびに設定時：暗号化状態の文字列
        /// </summary>
        public string Password
        {
            get
            {
                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                // A missing key returns an empty string. Otherwise the stored string is returned
                // as is, in the encrypted form the summary describes.
                return accessIni.GetString(_rak1SectionNameExternal, _rak1KeyNamePassword, "");
            }

            set
            {
                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                accessIni.SetString(_rak1SectionNameExternal, _rak1KeyNamePassword, value);
            }
        }

        /// <summary>
        /// バージョン情報を設定します。
        /// </summary>
        public string Version
        {
            // There is no getter, so the version is only ever pushed into the file, never read
            // back here.
            set
            {
                IniFileAccessManager accessIni = new EncryptIniFileAccessManager(_rak1ExternalSettingFilePath);

                accessIni.SetString(_rak1SectionNameExternal, _rak1KeyNameVersion, value);
            }
        }

        /// <summary>
        /// 設定ファイルのパスを取得します。
        /// </summary>
        public string SettingFilePath
        {
            get { return _rak1ExternalSettingFilePath; }
        }

        /// <summary>
        /// <see cref="ExternalSettingManager"/>クラスのデフォルトコンストラクタです。
        /// </summary>
        internal ExternalSettingManager()
        {
            // Path.Combine does not resolve the two ".." segments, so the stored path keeps them
            // literally while still pointing two folders above the binary folder.
            _rak1ExternalSettingFilePath = System.IO.Path.Combine(PathManager.BIN_FOLDER_PATH, "..", "..", "ExportSetting.txt");

            // These strings are the on-disk section and key identifiers. Renaming one makes values
            // already in the file read as their defaults.
            _rak1SectionNameExternal = @"External";
            _rak1SectionNamePlot = @"Plot";
            _rak1KeyNameIsAnalysisToolAuth = @"AT-AUTH";
            _rak1KeyNamePlotInterval = @"PlotInterval";
            _rak1KeyNamePassword = @"password";
            _rak1KeyNameVersion = "VERSION";
        }
    }
}
