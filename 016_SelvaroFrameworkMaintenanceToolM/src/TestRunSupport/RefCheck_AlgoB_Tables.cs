/*
 * Loads the interpolation tables and model parameter list used by a refrigerant check calculation
 * from files under one configuration directory. LoadKisyuInfoList reads and logs the model
 * parameter rows, and falls back to an empty list on any failure. LoadTables fills every table
 * field and the per-compressor dictionaries from fixed file names. LoadTablesByRef reloads only
 * the refrigerant-dependent tables, using file names that embed the given refrigerant string. Both
 * table loaders log and record each failed file, keep going, and throw one TestRunException that
 * lists every failed path. Table members stay null until a loader has run.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation;

#endregion

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// Holds the loaded tables as public fields and properties, so a loader must run before the
    /// tables are read.
    /// </summary>
    public class RefCheck_AlgoB_Tables
    {
        /// <summary>
        /// Null until LoadKisyuInfoList runs. After a failed read it is an empty array, never null.
        /// </summary>
        public IEnumerable<Vcond_Mcond_Data> KisyuInfoList { get; private set; }

        /// <summary>
        /// Read-only view of the per-compressor tables that only LoadTables sets. It is null before
        /// that call, and an entry is null for a model whose file failed to load.
        /// </summary>
        public IReadOnlyDictionary<eCompressorModel, AssyukukiKouritsuTable> AssyukukiKouritsu =>
            m_AssyukukiKouritsu;

        /// <summary>過冷度補正係数</summary>
        public LerpConvertTable Td_acc;

        /// <summary>室内機入口空気の比エンタルピ </summary>
        public LerpConvertTable hid;

        /// <summary>湿度補正係数 </summary>
        public LerpConvertTable Ss;

        /// <summary>空気の比エンタルピ </summary>
        public LerpConvertTable hs;

        /// <summary>ACC出入口温度補正 </summary>
        public IEnumerable<LerpConvertTable_3D> ACCdeiriguchi_ondohosei => m_ACCdeiriguchi_ondohosei;

        /// <summary>
        /// Maps each compressor model to three tables in load order, so index 0 holds file number
        /// 1. Only LoadTables sets it, and LoadTablesByRef leaves it as it was.
        /// </summary>
        public IReadOnlyDictionary<eCompressorModel, List<LerpConvertTable_3D>> Tacc_base => m_Tacc_base;

        /// <summary>液の定圧比熱 </summary>
        public LerpConvertTable Cpl;

        /// <summary>吐出し比エンタルピ </summary>
        public LerpConvertTable hd;

        /// <summary>液ラインの比エンタルピ </summary>
        public LerpConvertTable hl;

        /// <summary>ガスの定圧比熱 </summary>
        public LerpConvertTable Cpg;

        /// <summary>Cvn</summary>
        public CvnTables Cvn;

        /// <summary>ガスの密度 </summary>
        public LerpConvertTable rho_g;

        /// <summary>液の密度 </summary>
        public LerpConvertTable rho_l;

        /// <summary>
        /// Loaded from the parameter file directory by both table loaders.
        /// </summary>
        public LerpConvertTable rho_s;

        /// <summary>
        /// Loaded from the parameter file directory by both table loaders.
        /// </summary>
        public LerpConvertTable rho_tp_ave;

        /// <summary>
        /// Uses the same table type as AssyukukiKouritsu but reads different files from the
        /// parameter directory. Only LoadTables sets it.
        /// </summary>
        public IReadOnlyDictionary<eCompressorModel, AssyukukiKouritsuTable> Taisekikouritsu => m_taisekikouritsu;


        /// <summary>
        /// Receives every success line and failure message written by the loaders.
        /// </summary>
        ILogOutput _processLog;

        /// <summary>
        /// Root for every path built in this class. It is fixed in the constructor and never
        /// changed afterwards.
        /// </summary>
        string m_basePath;

        Dictionary<eCompressorModel, AssyukukiKouritsuTable> m_AssyukukiKouritsu;

        /// <summary>
        /// Replaced with a new list by both table loaders, so entries never build up across
        /// reloads.
        /// </summary>
        private List<LerpConvertTable_3D> m_ACCdeiriguchi_ondohosei;
        /// <summary>
        /// Backing field for Tacc_base. LoadTables creates its lists lazily, one per model.
        /// </summary>
        private Dictionary<eCompressorModel, List<LerpConvertTable_3D>> m_Tacc_base;

        Dictionary<eCompressorModel, AssyukukiKouritsuTable> m_taisekikouritsu;


        /// <summary>
        /// Only builds the base path and stores the logger. No file is read until a Load method is
        /// called.
        /// </summary>
        public RefCheck_AlgoB_Tables(ILogOutput logger)
        {
            m_basePath = System.IO.Path.Combine(MntCommon.ApplicationPath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_BASE,
                MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_K_VISION_AB);

            _processLog = logger;
        }

        /// <summary>
        /// 機種パラメータをロードする
        /// </summary>
        public void LoadKisyuInfoList()
        {
            var filePath = System.IO.Path.Combine(m_basePath,
                MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                MtNetLibraryConstant.FILENAME_CONFIG_REF_CHECK_PARAMETER);

            try
            {
                // Any exception from reading the file is caught below.
                KisyuInfoList = Vcond_Mcond_Data.ReadFromFile(filePath);
                _processLog.OutputLog($"機種パラメータファイル({filePath})を読み込みました。読み込んだパラ\\れた機種");
                // Writes one line per row with columns padded to widths 5, 20, 15 and 15. A null
                // ModelName would throw here, and the catch below would then replace the list with
                // an empty one.
                foreach (var info in KisyuInfoList)
                {
                    _processLog.OutputLog(
                        $"{info.Row.ToString().PadRight(5)}:{info.ModelName.PadRight(20)}:{info.Vcond.ToString().PadRight(15)}:{info.Mcond_base.ToString().PadRight(15)}:{info.CompName}");
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the full exception text but not rethrown. Callers
                // learn of it only from the empty list.
                _processLog.OutputLog($"機種パラメータファイル({filePath})の読み込みに失敗しました。{ex.ToString()}");
                // An empty array lets callers enumerate the list without checking for null.
                KisyuInfoList = new Vcond_Mcond_Data[] { };
            }
        }

        /// <summary>
        /// テーブルをロードする
        /// </summary>
        public void LoadTables()
        {
            // Shared through closure with the local Load below. Every failed path lands here so
            // they can all be reported together at the end.
            var errFiles = new List<string>();

            // A new dictionary on each call, so models from an earlier load do not linger.
            m_AssyukukiKouritsu = new Dictionary<eCompressorModel, AssyukukiKouritsuTable>();
            AddAssyukukiKouritsu(eCompressorModel.ENB62);
            AddAssyukukiKouritsu(eCompressorModel.HNB83);
            AddAssyukukiKouritsu(eCompressorModel.EVK62);
            AddAssyukukiKouritsu(eCompressorModel.HVK85FA);
            AddAssyukukiKouritsu(eCompressorModel.HVK97FB);

            // The four tables in this group come from the common table directory under fixed file
            // names.
            Td_acc = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_Td_acc), LerpConvertTable.Load);
            hid = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_hid), LerpConvertTable.Load);
            Ss = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_Ss), LerpConvertTable.Load);
            hs = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_hs), LerpConvertTable.Load);
            // Files 1 to 4 are appended in that order, so list index n holds file number n+1.
            m_ACCdeiriguchi_ondohosei = new List<LerpConvertTable_3D>();
            AddACCdeiriguchi_ondohosei(1);
            AddACCdeiriguchi_ondohosei(2);
            AddACCdeiriguchi_ondohosei(3);
            AddACCdeiriguchi_ondohosei(4);

            // Five models with three tables each give 15 file reads. AddTacc_base groups them into
            // one list per model.
            m_Tacc_base = new Dictionary<eCompressorModel, List<LerpConvertTable_3D>>();
            AddTacc_base(eCompressorModel.ENB62, 1);
            AddTacc_base(eCompressorModel.ENB62, 2);
            AddTacc_base(eCompressorModel.ENB62, 3);
            AddTacc_base(eCompressorModel.HNB83, 1);
            AddTacc_base(eCompressorModel.HNB83, 2);
            AddTacc_base(eCompressorModel.HNB83, 3);
            AddTacc_base(eCompressorModel.EVK62, 1);
            AddTacc_base(eCompressorModel.EVK62, 2);
            AddTacc_base(eCompressorModel.EVK62, 3);
            AddTacc_base(eCompressorModel.HVK85FA, 1);
            AddTacc_base(eCompressorModel.HVK85FA, 2);
            AddTacc_base(eCompressorModel.HVK85FA, 3);
            AddTacc_base(eCompressorModel.HVK97FB, 1);
            AddTacc_base(eCompressorModel.HVK97FB, 2);
            AddTacc_base(eCompressorModel.HVK97FB, 3);

            // The next three tables come from the liquid directory, and Cpg below comes from the
            // gas directory.
            Cpl = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_Cpl), LerpConvertTable.Load);
            hd = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_hd), LerpConvertTable.Load);
            hl = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_hl), LerpConvertTable.Load);
            Cpg = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_GAS,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_Cpg), LerpConvertTable.Load);

            // Cvn is read by CvnTables.Load. The density tables that follow use the parameter file
            // directory rather than a table directory.
            Cvn = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_Cvn), CvnTables.Load);
            rho_l = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_rho_l), LerpConvertTable.Load);
            rho_g = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_rho_g), LerpConvertTable.Load);
            rho_tp_ave = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_rho_tp_ave), LerpConvertTable.Load);
            rho_s = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_REF_CHECK_TABLE_rho_s), LerpConvertTable.Load);

            m_taisekikouritsu = new Dictionary<eCompressorModel, AssyukukiKouritsuTable>();
            AddTaisekikouritsu(eCompressorModel.ENB62);
            AddTaisekikouritsu(eCompressorModel.HNB83);
            AddTaisekikouritsu(eCompressorModel.EVK62);
            AddTaisekikouritsu(eCompressorModel.HVK85FA);
            AddTaisekikouritsu(eCompressorModel.HVK97FB);


            // The throw comes only after every file has been tried. Fields that loaded keep their
            // new tables, and failed ones are left null.
            if (errFiles.Any())
            {
                _processLog.OutputLog($"下記ファイルの読込みに失敗しました。:{string.Join(",", errFiles)}");
                throw new TestRunException(Properties.Resources.RefCheckAlgoBTables_MissingFiles + "," +
                                           string.Join(",", errFiles));
            }

            // File name is prefix + model enum name + suffix. For ENB62 that is the prefix, then
            // "ENB62", then the suffix.
            void AddAssyukukiKouritsu(eCompressorModel model)
            {
                m_AssyukukiKouritsu[model] =
                    Load(
                        System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                            MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_Assyukukikouritsu + model.ToString() +
                            MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE),
                        AssyukukiKouritsuTable.Load);
            }

            // File name is prefix + number + suffix. For no = 3 that is the prefix, then "3", then
            // the suffix.
            void AddACCdeiriguchi_ondohosei(int no)
            {
                m_ACCdeiriguchi_ondohosei.Add(Load(
                    System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                        MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_ACCdeiriguchi_ondohosei + no.ToString() +
                        MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE),
                    LerpConvertTable_3D.Load));
            }

            // The list for a model is created on its first call. Call order therefore fixes each
            // table's index within that model's list.
            void AddTacc_base(eCompressorModel model, int no)
            {
                if (!m_Tacc_base.TryGetValue(model, out var list))
                {
                    // Stores the new list in the dictionary and the local variable at once, so the
                    // Add below always has a target.
                    m_Tacc_base[model] = list = new List<LerpConvertTable_3D>();
                }

                list.Add(Load(
                    System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                        MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_Tacc_base + model.ToString() +
                        MtNetLibraryConstant.INFIX_FILENAME_REF_CHECK_TABLE_Tacc_base_No + no.ToString() +
                        MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE),
                    LerpConvertTable_3D.Load));
            }

            // Same name scheme as AddAssyukukiKouritsu, but with its own prefix and the parameter
            // file directory.
            void AddTaisekikouritsu(eCompressorModel model)
            {
                m_taisekikouritsu[model] =
                    Load(
                        System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                            MtNetLibraryConstant.FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_Taisekikouritsu +
                            model.ToString() + MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE),
                        AssyukukiKouritsuTable.Load);
            }

            // Any exception from loadAct is caught, logged and recorded in errFiles, and null is
            // returned. One bad file therefore never stops the other loads.
            T Load<T>(string filePath, Func<string, T> loadAct)
                where T : class
            {
                try
                {
                    return loadAct(filePath);
                }
                catch (Exception ex)
                {
                    _processLog.OutputLog($"ファイルの読込みに失敗しました。{filePath}," + ex.ToString());
                    errFiles.Add(filePath);
                    return default;
                }
            }
        }

        /// <summary>
        /// 冷媒ごとのテーブルをロードする
        /// </summary>
        /// <param name="refItem"></param>
        public void LoadTablesByRef(string refItem)
        {
            // A fresh list for this call. It is passed to the public Load overload rather than
            // captured, because that overload takes it explicitly.
            var errFiles = new List<string>();
            // Each name here is prefix + refItem + suffix. For a refItem of "A", the Td_acc file
            // is that prefix, then "A", then the suffix.
            Td_acc = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_Td_acc + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            hid = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_hid + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            Ss = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_Ss + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            hs = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_hs + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            // Replaces the list with four new entries. The compressor dictionaries are not touched
            // here, so they keep their values from LoadTables, or stay null if LoadTables never
            // ran.
            m_ACCdeiriguchi_ondohosei = new List<LerpConvertTable_3D>();
            // Each entry's file name has the number followed by refItem; see
            // Add_ACCdeiriguchi_ondohosei.
            Add_ACCdeiriguchi_ondohosei(1, refItem, errFiles);
            Add_ACCdeiriguchi_ondohosei(2, refItem, errFiles);
            Add_ACCdeiriguchi_ondohosei(3, refItem, errFiles);
            Add_ACCdeiriguchi_ondohosei(4, refItem, errFiles);

            Cpl = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_Cpl + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            hd = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_hd + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            hl = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_hl + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            Cpg = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_GAS,
                    MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_Cpg + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);

            // Uses a Cvn-specific prefix constant, unlike the fixed file name used in LoadTables.
            Cvn = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_Cvn + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), CvnTables.Load, errFiles);
            rho_l = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_l + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            rho_g = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_g + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            rho_tp_ave = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_tp_ave + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);
            rho_s = Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE,
                    MtNetLibraryConstant.FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_s + refItem +
                    MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE), LerpConvertTable.Load, errFiles);


            // As in LoadTables, this runs only after all reloads. Tables that loaded are already
            // replaced, and failed ones are now null.
            if (errFiles.Any())
            {
                _processLog.OutputLog($"下記ファイルの読込みに失敗しました。:{string.Join(",", errFiles)}");
                throw new TestRunException(Properties.Resources.RefCheckAlgoBTables_MissingFiles + "," +
                                           string.Join(",", errFiles));
            }
        }

        /// <summary>
        /// Returns loadAct's result. On any exception it logs the path and exception, appends the
        /// path to errFiles and returns null, leaving the caller to decide whether to throw.
        /// </summary>
        public T Load<T>(string filePath, Func<string, T> loadAct, List<string> errFiles)
            where T : class
        {
            try
            {
                return loadAct(filePath);
            }
            catch (Exception ex)
            {
                _processLog.OutputLog($"ファイルの読込みに失敗しました。{filePath}," + ex.ToString());
                errFiles.Add(filePath);
                return default;
            }
        }

        /// <summary>
        /// Appends one table to the current list, so the list must already exist: calling this
        /// before either table loader finds a null field. Each extra call adds another entry beyond
        /// index 3.
        /// </summary>
        public void Add_ACCdeiriguchi_ondohosei(int no, string refItem, List<string> errFiles)
        {
            // string.Format places the number before refItem. With no = 2 and refItem "A", the
            // name is the prefix, then "2A", then the suffix.
            m_ACCdeiriguchi_ondohosei.Add(Load(
                System.IO.Path.Combine(m_basePath, MtNetLibraryConstant.DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON,
                    string.Format(MtNetLibraryConstant.PREFIX_FILENAME_REF_CHECK_TABLE_ACCdeiriguchi_ondohosei + "{0}{1}",
                        no, refItem) + MtNetLibraryConstant.SUFIX_FILENAME_REF_CHECK_TABLE),
                LerpConvertTable_3D.Load, errFiles));
        }
    }
}
