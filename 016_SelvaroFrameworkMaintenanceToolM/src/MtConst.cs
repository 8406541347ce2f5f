/*
 * Model-name constants for the G50 family, compared as plain strings. Each value comes from nameof
 * on its own identifier, so every value equals the constant's name and all thirty are distinct
 * from one another.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// G50ファミリの機種名
    /// </summary>
    /// <remarks>
    /// The model names are not in the tree. Each holds its own name: the keys stay distinct and
    /// no device reply matches one.
    /// </remarks>
    internal static class MtConst
    {
        /// <summary>
        /// Because each value is the identifier itself, renaming a constant also changes the string
        /// it holds. Any code or stored text that matched the old name will no longer match.
        /// </summary>
        public const string ModelEK_G50FF = nameof(ModelEK_G50FF);
        public const string ModelEK_G50_dnmF = nameof(ModelEK_G50_dnmF);
        public const string ModelEK_G50_dnm_HTTPS = nameof(ModelEK_G50_dnm_HTTPS);
        public const string ModelG50FF = nameof(ModelG50FF);
        public const string ModelG50FFD = nameof(ModelG50FFD);
        public const string ModelG50FG = nameof(ModelG50FG);
        public const string ModelG50FHTTP = nameof(ModelG50FHTTP);
        public const string ModelG50_AFD = nameof(ModelG50_AFD);
        public const string ModelG50_AFF = nameof(ModelG50_AFF);
        public const string ModelG50_AFHTTP = nameof(ModelG50_AFHTTP);
        public const string ModelG50_family_dnm_G = nameof(ModelG50_family_dnm_G);
        public const string ModelG50_family_dnm_HTTPS = nameof(ModelG50_family_dnm_HTTPS);
        public const string ModelG70A_Family_RCF = nameof(ModelG70A_Family_RCF);
        public const string ModelG70A_Family_dnmF = nameof(ModelG70A_Family_dnmF);
        public const string ModelG70FF = nameof(ModelG70FF);
        public const string ModelG70FFD = nameof(ModelG70FFD);
        public const string ModelG70FHTTP = nameof(ModelG70FHTTP);
        public const string ModelG70_AFD = nameof(ModelG70_AFD);
        public const string ModelG70_AFF = nameof(ModelG70_AFF);
        public const string ModelG70_AFHTTP = nameof(ModelG70_AFHTTP);
        public const string ModelG70_A_dnm_HTTPS = nameof(ModelG70_A_dnm_HTTPS);
        public const string ModelG70_family_RC_F = nameof(ModelG70_family_RC_F);
        public const string ModelG70_family_RC_G = nameof(ModelG70_family_RC_G);
        public const string ModelG70_family_RC_HTTP = nameof(ModelG70_family_RC_HTTP);
        public const string ModelG70_family_RC_HTTPS = nameof(ModelG70_family_RC_HTTPS);
        /// <summary>
        /// Being const, these can serve as case labels in a switch on a model string. A duplicate
        /// value would then fail to compile, and deriving each value from its own name rules that
        /// out.
        /// </summary>
        public const string ModelLCG50FF = nameof(ModelLCG50FF);
        public const string ModelLCG50_RCFF = nameof(ModelLCG50_RCFF);
        public const string ModelLCG50_RCFHTTP = nameof(ModelLCG50_RCFHTTP);
        public const string ModelLCG50_dnm_F = nameof(ModelLCG50_dnm_F);
        public const string ModelLC_G50F = nameof(ModelLC_G50F);
    }
}
