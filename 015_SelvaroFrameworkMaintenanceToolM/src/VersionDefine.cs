/*
 * Exposes the executing assembly's file version as "major.minor.build.private", read once when the
 * class is first used. The license version string is the same value.
 */
using System.Diagnostics;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// バージョン文字列の定義（本アセンブリのファイルバージョン）
    /// </summary>
    internal static class VersionDefine
    {
        /// <summary>リリースバージョン（US仕向け）</summary>
        internal static readonly string ReleaseVersion_Us = GetFileVersion();

        /// <summary>リミットキー算出用バージョン（US仕向け）</summary>
        internal static readonly string VersionStringForLicense_US = ReleaseVersion_Us;

        private static string GetFileVersion()
        {
            FileVersionInfo v = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            return $"{v.FileMajorPart}.{v.FileMinorPart}.{v.FileBuildPart}.{v.FilePrivatePart}";
        }
    }
}
