using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class BcSvStates
    {
        /// <summary>BCの1分岐の電磁弁状態</summary>
        public partial class SvState
        {
            /// <summary>この分岐を固定・解除の対象にするか</summary>
            public bool Enabled { get; set; }
            public bool A { get; set; }
            public bool B { get; set; }
            public bool C { get; set; }
        }

        /// <summary>
        /// 分岐ごとの状態。A BC has 16 digital SVs (DriveOperationBc), and callers index this by the
        /// branch number they hold, so it has entries 0 to 16; a new instance has every branch off
        /// and not enabled.
        /// </summary>
        public SvState[] SVStates { get; } = Enumerable.Range(0, 17).Select(i => new SvState()).ToArray();
    }
}
