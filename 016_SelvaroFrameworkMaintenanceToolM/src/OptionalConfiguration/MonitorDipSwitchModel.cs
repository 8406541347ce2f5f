using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    /// <summary>
    /// DipSWモニタ情報
    /// </summary>
    /// <remarks>
    /// The reply parsers write one row of SwitchValue per switch (15 rows, JP in the last one) and
    /// one column per knob (10). The per-board knob counts are not in the tree: every switch shows
    /// the full row width.
    /// </remarks>
    public class MonitorDipSwitchModel
    {
        /// <summary>行数（スイッチ数）</summary>
        private const int SWITCH_ROWS = 15;

        /// <summary>列数（ノブ数）</summary>
        private const int KNOB_COLUMNS = 10;

        /// <summary>
        /// 表示情報（１スイッチ分）
        /// </summary>
        public class DispInfo
        {
            public bool Visible { get; set; }
            public string Caption { get; set; }
            public int KnobCount { get; set; }
        }

        /// <summary>基板種別</summary>
        public BoardKind Board { get; private set; }

        /// <summary>監視日時</summary>
        public DateTime MonitorDateTime { get; set; }

        /// <summary>スイッチ値 [スイッチ, ノブ]</summary>
        public bool[,] SwitchValue = new bool[SWITCH_ROWS, KNOB_COLUMNS];

        /// <summary>スイッチ毎の表示情報</summary>
        public DispInfo[] SwitchDispInfo { get; private set; }

        /// <summary>基板のカスタム表示</summary>
        public DipSwitchBoardDisplayModel SwitchCustomDisplay { get; private set; } = new DipSwitchBoardDisplayModel();

        public MonitorDipSwitchModel(BoardKind board)
        {
            Board = board;
            // Row r shows the switch kind of the same ordinal; the last row is JP.
            SwitchDispInfo = Enumerable.Range(0, SWITCH_ROWS).Select(r =>
            {
                SwitchKind kind = r == SWITCH_ROWS - 1 ? SwitchKind.JP : (SwitchKind)r;
                bool known = r == SWITCH_ROWS - 1 || Enum.IsDefined(typeof(SwitchKind), r) && kind != SwitchKind.JP;
                return new DispInfo
                {
                    Visible = known,
                    Caption = known ? GetSwitchCaption(kind) : "",
                    KnobCount = known ? GetSwitchCount(kind, board) : 0,
                };
            }).ToArray();
        }

        /// <summary>
        /// カスタム表示を設定する
        /// </summary>
        public void SetCustomDisplay(DipSwitchBoardDisplayModel displayModel)
        {
            SwitchCustomDisplay = displayModel ?? new DipSwitchBoardDisplayModel();
        }

        /// <summary>
        /// スイッチの見出し
        /// </summary>
        public static string GetSwitchCaption(SwitchKind kind)
        {
            return kind.ToString();
        }

        /// <summary>
        /// スイッチのノブ数
        /// </summary>
        public static int GetSwitchCount(SwitchKind kind, BoardKind board)
        {
            return KNOB_COLUMNS;
        }

        /// <summary>
        /// すべてのスイッチの見出し
        /// </summary>
        public static List<string> GetSwitchCaptionList()
        {
            return Enum.GetValues(typeof(SwitchKind)).Cast<SwitchKind>().Select(GetSwitchCaption).ToList();
        }
    }

    /// <summary>
    /// 基板種別の拡張
    /// </summary>
    public static class BoardKindExtensions
    {
        /// <summary>
        /// 基板種別名（出力ファイルの基板種類欄）
        /// </summary>
        public static string BoardKindToString(this BoardKind board)
        {
            return board.ToString();
        }
    }

    /// <summary>
    /// DipSWモニタ解析情報（１ノブ分：電文のバイト位置とビット位置）
    /// </summary>
    public class DipSwitchMonitorAnalyzeModel
    {
        public string Caption { get; private set; }
        public int KnobNo { get; private set; }
        public int ByteNo { get; private set; }
        public int BitNo { get; private set; }

        public DipSwitchMonitorAnalyzeModel(string caption, int knobNo, int byteNo, int bitNo)
        {
            Caption = caption;
            KnobNo = knobNo;
            ByteNo = byteNo;
            BitNo = bitNo;
        }
    }

    /// <summary>
    /// DipSWモニタ情報（DOAS）
    /// </summary>
    public class MonitorDOASDipSwitchModel
    {
        public MonitorDOASDipSwitchInfoModel SW1 { get; set; }
        public MonitorDOASDipSwitchInfoModel SW2 { get; set; }
        public MonitorDOASDipSwitchInfoModel SW3 { get; set; }
        public MonitorDOASDipSwitchInfoModel SW4 { get; set; }
        public MonitorDOASDipSwitchInfoModel SW5 { get; set; }
        public MonitorDOASDipSwitchInfoModel SWA { get; set; }
        public MonitorDOASDipSwitchInfoModel SWC { get; set; }
    }

    /// <summary>
    /// DipSWモニタ情報（DOAS：１スイッチ分）
    /// </summary>
    public class MonitorDOASDipSwitchInfoModel
    {
        /// <summary>スイッチ名</summary>
        public string Name { get; set; }

        /// <summary>ノブ毎の値</summary>
        public List<int> Values { get; set; } = new List<int>();

        /// <summary>値の表示名</summary>
        public Dictionary<int, string> LabelDictionary { get; set; } = new Dictionary<int, string>();
    }
}
