/*
 * Loads and saves twelve integer judgement conditions for Lv diagnosis from an INI-style text
 * file. They are kept in two sections, R1 and R2, whose keys and defaults are identical. One
 * IniFileAccessManager is created in the constructor and reused by every read and write. Both
 * public getters delegate to a single private overload that takes the section name. The only
 * setter writes the R2 section, so R1 values can be read through this class but not saved.
 */
using System.Xml.Serialization;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Lv診断判定条件設定用管理クラスです。
    /// </summary>
    class LevDiagCondSettingManager
    {
        /// <summary>設定ファイルのパスです。</summary>
        readonly string _rak1LevDiagCondSettingFilePath;

        /// <summary>設定ファイルのアクセス管理クラスです。</summary>
        private IniFileAccessManager _rak2LevDiagCondSettingFile;
    

        /// <summary>
        /// <see cref="LevDiagCondSettingManager"/>クラスのデフォルトコンストラクタです。
        /// </summary>
        internal LevDiagCondSettingManager()
        {
            // The path comes from PathManager and stays fixed for the life of the instance.
            _rak1LevDiagCondSettingFilePath = PathManager.MW_EXE_TEXT_PATH;

            // This uses the plain IniFileAccessManager, not the EncryptIniFileAccessManager
            // subclass used for the external settings file.
            _rak2LevDiagCondSettingFile =
                new IniFileAccessManager(_rak1LevDiagCondSettingFilePath);
        }

        /// <summary>
        /// 概算二船式時の判定条件設定を取得する。
        /// </summary>
        /// <returns>判定条件設定</returns>
        internal LevDiagnosisConditionModel GetLevDiagCondSetr1()
        {
            // Returns the R1 section's values, with per-key defaults for any key that is absent.
            return GetLevDiagCondSetr1("LevDiagCondSettingR1");
        }

        /// <summary>
        /// 実二船式時の判定条件設定を取得する。
        /// </summary>
        /// <returns>判定条件設定</returns>
        internal LevDiagnosisConditionModel GetLevDiagCondSetr2()
        {
            // Uses the same private reader as the R1 getter; only the section name differs.
            return GetLevDiagCondSetr1("LevDiagCondSettingR2");
        }

        /// <summary>
        /// 指定セクションの判定条件設定を取得する。
        /// </summary>
        /// <param name="sectionName">ini ファイルのセクション名</param>
        /// <returns>判定条件設定</returns>
        private LevDiagnosisConditionModel GetLevDiagCondSetr1(string sectionName)
        {
            // Each key is read as a string with its own default string, then parsed with
            // int.Parse. For example, a missing LowerLimitTH1 yields "100" and so 100. A stored
            // value that is not an integer, such as 1.5, throws FormatException, and no model is
            // returned. Defaults differ per key (e.g. 1 for the sampling cycles, 5 for
            // OpenLockCond2 and OpenLockCond3_2, 0 for most others), so an empty section does not
            // give all zeros.
            return new LevDiagnosisConditionModel()
            {
                LowerLimitTH1 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "LowerLimitTH1", "100")),
                SamplingCycle1 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "SamplingCycle1", "1")),
                SamplingCycle2 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "SamplingCycle2", "1")),
                CloseLockCond1 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "CloseLockCond1", "0")),
                CloseLockCond2_1 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "CloseLockCond2_1", "1")),
                CloseLockCond2_2 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "CloseLockCond2_2", "0")),
                CloseLockCond3 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "CloseLockCond3", "0")),
                OpenLockCond1 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "OpenLockCond1", "0")),

                OpenLockCond2 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "OpenLockCond2", "5")),
                OpenLockCond3_1 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "OpenLockCond3_1", "0")),
                OpenLockCond3_2 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "OpenLockCond3_2", "5")),
                OpenLockCond3_3 = int.Parse(_rak2LevDiagCondSettingFile.GetString(sectionName, "OpenLockCond3_3", "0"))
            };
        }

        /// <summary>
        /// 判定条件設定を保存する。
        /// </summary>
        /// <param name="model">判定条件設定</param>
        internal void SetLevDiagCondSetr2(LevDiagnosisConditionModel model)
        {
            // Always writes the R2 section. Each field is written through ToString, so the
            // getter's int.Parse reads the same integers back.
            string section = "LevDiagCondSettingR2";
            _rak2LevDiagCondSettingFile.SetString(section, "LowerLimitTH1", model.LowerLimitTH1.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "SamplingCycle1", model.SamplingCycle1.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "SamplingCycle2", model.SamplingCycle2.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "CloseLockCond1", model.CloseLockCond1.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "CloseLockCond2_1", model.CloseLockCond2_1.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "CloseLockCond2_2", model.CloseLockCond2_2.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "CloseLockCond3", model.CloseLockCond3.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "OpenLockCond1", model.OpenLockCond1.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "OpenLockCond2", model.OpenLockCond2.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "OpenLockCond3_1", model.OpenLockCond3_1.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "OpenLockCond3_2", model.OpenLockCond3_2.ToString());
            _rak2LevDiagCondSettingFile.SetString(section, "OpenLockCond3_3", model.OpenLockCond3_3.ToString());
        }
    }
}
