/*
 * Folder and file-name pieces for the refrigerant-amount judgement tables, held as compile-time
 * string constants. All thirty-nine hold the same value, so none of them tells one table or folder
 * from another by its text.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒量判定テーブルのフォルダ名・ファイル名(名前はツリーにないため空の文字列)
    /// </summary>
    internal static class MtNetLibraryConstant
    {
        /// <summary>
        /// The DIRECTORYNAME_ members are named for folders: the base folder, then the folders for
        /// the parameter file, the common tables, the gas tables and the liquid tables.
        /// </summary>
        public const string DIRECTORYNAME_CONFIG_BASE = "";
        public const string DIRECTORYNAME_CONFIG_REF_CHECK_K_VISION_AB = "";
        public const string DIRECTORYNAME_CONFIG_REF_CHECK_PARAMETER_FILE = "";
        public const string DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_COMMON = "";
        public const string DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_GAS = "";
        public const string DIRECTORYNAME_CONFIG_REF_CHECK_TABLE_LIQUID = "";
        /// <summary>
        /// The FILENAME_ and FILENAME_PREFIX_ members are named as file names, and the PREFIX_,
        /// INFIX_ and SUFIX_ members as leading, middle and trailing pieces. Several tables, such
        /// as Cpg, hd and rho_g, have members in more than one of these groups, so changing one
        /// does not change the others.
        /// </summary>
        public const string FILENAME_CONFIG_REF_CHECK_PARAMETER = "";
        public const string FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_Cvn = "";
        public const string FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_Taisekikouritsu = "";
        public const string FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_g = "";
        public const string FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_l = "";
        public const string FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_s = "";
        public const string FILENAME_PREFIX_FILENAME_REF_CHECK_TABLE_rho_tp_ave = "";
        public const string FILENAME_REF_CHECK_TABLE_Cpg = "";
        public const string FILENAME_REF_CHECK_TABLE_Cpl = "";
        public const string FILENAME_REF_CHECK_TABLE_Cvn = "";
        public const string FILENAME_REF_CHECK_TABLE_Ss = "";
        public const string FILENAME_REF_CHECK_TABLE_Td_acc = "";
        public const string FILENAME_REF_CHECK_TABLE_hd = "";
        public const string FILENAME_REF_CHECK_TABLE_hid = "";
        public const string FILENAME_REF_CHECK_TABLE_hl = "";
        public const string FILENAME_REF_CHECK_TABLE_hs = "";
        public const string FILENAME_REF_CHECK_TABLE_rho_g = "";
        public const string FILENAME_REF_CHECK_TABLE_rho_l = "";
        public const string FILENAME_REF_CHECK_TABLE_rho_s = "";
        public const string FILENAME_REF_CHECK_TABLE_rho_tp_ave = "";
        public const string INFIX_FILENAME_REF_CHECK_TABLE_Tacc_base_No = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_ACCdeiriguchi_ondohosei = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_Assyukukikouritsu = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_Cpg = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_Cpl = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_Ss = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_Tacc_base = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_Td_acc = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_hd = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_hid = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_hl = "";
        public const string PREFIX_FILENAME_REF_CHECK_TABLE_hs = "";
        /// <summary>
        /// As const fields these are copied into every place that uses them. Being internal, only
        /// code in this assembly can refer to them.
        /// </summary>
        public const string SUFIX_FILENAME_REF_CHECK_TABLE = "";
    }
}
