/*
 * Confirms a branch port check with the base layout, one fixed line, and its own name, title and
 * language key.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// 枝番号チェックのみの試運転を開始する前の確認画面。開始(OK)か設定に戻る(Cancel)かを選ぶ。
    /// </summary>
    internal class TestRunConfirmForm2 : TestRunConfirmForm
    {
        internal TestRunConfirmForm2()
            : base("TestRunConfirmForm2", "Branch port check", "TestRunConfirm2", new[] { "The branch port check starts. Start now?" })
        {
        }
    }
}
