namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ライブラリで使用する名称
    /// </summary>
    /// <remarks>
    /// The values are not in the tree. Each model name, command code, edition prefix and export
    /// key holds its own name: the keys stay distinct and no device reply or request matches one.
    /// The log-name prefixes are empty.
    /// </remarks>
    internal static class Names
    {
        public const string EDITION_PE = nameof(EDITION_PE);
        public const string EK_G50_DN_MODEL = nameof(EK_G50_DN_MODEL);
        public const string EK_G50_DN_MODEL_HTTPS = nameof(EK_G50_DN_MODEL_HTTPS);
        public const string EK_G50_RC_MODEL = nameof(EK_G50_RC_MODEL);
        public const string EK_G50_RC_MODEL_HTTPS = nameof(EK_G50_RC_MODEL_HTTPS);
        public const string EXTENSION_CSV = ".csv";
        public const string HEADS_LOG = nameof(HEADS_LOG);
        public const string LCG50_DN_MODEL = nameof(LCG50_DN_MODEL);
        public const string LCG50_DN_MODEL_HTTPS = nameof(LCG50_DN_MODEL_HTTPS);
        public const string LCG50_RC_MODEL = nameof(LCG50_RC_MODEL);
        public const string LCG50_RC_MODEL_HTTPS = nameof(LCG50_RC_MODEL_HTTPS);
        public const string LOG_DATA_HEADER = "";
        public const string LOG_G50_HEADER = "";
        public const string LOG_HEADER = "";
        public const string LOG_V_LINE_HEADER = "";
        public const string MNET_PRE_SND_COMMAND_REMOVE = nameof(MNET_PRE_SND_COMMAND_REMOVE);
        public const string MNET_RCVCMD_A9 = nameof(MNET_RCVCMD_A9);
        public const string MNET_REQ = nameof(MNET_REQ);
        public const string MNET_SENDCMD_GET_SIMULATION_RESULT = nameof(MNET_SENDCMD_GET_SIMULATION_RESULT);
        public const string MNET_SENDCMD_READ_SIM_BIN_DATA = nameof(MNET_SENDCMD_READ_SIM_BIN_DATA);
        public const string MNET_SNDCMD_SINGLE_MON = nameof(MNET_SNDCMD_SINGLE_MON);
        public const string PROCESS_NK_INFO = nameof(PROCESS_NK_INFO);
        public const string TEACH_RCV = nameof(TEACH_RCV);
    }
}
