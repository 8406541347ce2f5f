/*
 * Assembly-level attribute that carries the display version format string. The constructor stores
 * it once, and Version exposes it read-only from then on.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 保全ツールの表示用バージョンの書式（{0} にリリースバージョン）を持つアセンブリ属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal class MntToolNetVersion : Attribute
    {
        /// <summary>表示用バージョンの書式</summary>
        internal string Version { get; private set; }

        /// <param name="version">表示用バージョンの書式</param>
        internal MntToolNetVersion(string version)
        {
            Version = version;
        }
    }
}
