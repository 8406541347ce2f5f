/*
 * Puts one branch's valves into a fixed pattern for cooling, heating or closed. Each call
 * overwrites all three of A, B and C and leaves Enabled as it was, so the last call wins.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class BcSvStates
    {
        public partial class SvState
        {
            /// <summary>冷房の分岐：SVA 閉、SVB・SVC 開</summary>
            public void SetCoolState()
            {
                A = false; B = true; C = true;
            }

            /// <summary>暖房の分岐：SVA 開、SVB・SVC 閉</summary>
            public void SetHeatState()
            {
                A = true; B = false; C = false;
            }

            /// <summary>閉じた分岐：全弁閉</summary>
            public void SetCloseState()
            {
                A = false; B = false; C = false;
            }
        }
    }
}
