namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MainForms
{
    /// <summary>
    /// 冷媒回路図（動作モニタ）の表示に使う名前と書式。パネル名・タイトル名は同梱のテンプレート
    /// （RefrigerantCircuit/RefrigerantCircuitData.xml）の要素名
    /// </summary>
    internal static class ConstantCode
    {
        /// <summary>読み込めなかったファイル（{0}: パス、{1}: 改行、{2}: 理由）</summary>
        public const string CONTENTS_FILE_NOT_FOUND_MSG = "{0}{1}{2}";
        /// <summary>回路図のタイトルの TextBlock</summary>
        public const string RC_CONTENTS_TITLE = "Title";
        /// <summary>ユニットを置くパネルの名前の末尾（エリア名 + Pnl）</summary>
        public const string RC_CONTENTS_PANEL_NAME = "Pnl";
        /// <summary>室外機のエリア</summary>
        public const string CONTENTS_NAME_OUTDOOR = "OU";
        /// <summary>室内機のエリア</summary>
        public const string CONTENTS_NAME_INDOOR = "CH";
        /// <summary>中継機・室内機のエリア</summary>
        public const string CONTENTS_NAME_INDOOR_AND_INTER = "BIC";
        /// <summary>室内機（プルダウン）のテーブル属性名</summary>
        public const string CONTENTS_NAME_INDOOR_PULLDOWN = nameof(CONTENTS_NAME_INDOOR_PULLDOWN);
    }
}
