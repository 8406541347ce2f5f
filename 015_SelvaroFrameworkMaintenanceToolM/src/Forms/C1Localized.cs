namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// Texts of the indoor unit function setting screen read by name whose resource is not in the tree:
    /// each is the words of its name.
    /// </summary>
    internal static class C1Localized
    {
        internal static string 室内機機能設定画面_機能_温度差サーモ差設定
        {
            get { return "室内機機能設定画面 機能 温度差サーモ差設定"; }
        }

        internal static string 室内機機能設定画面_機能_自動時の目標温度差設定
        {
            get { return "室内機機能設定画面 機能 自動時の目標温度差設定"; }
        }

        internal static string 機能設定_選択_未選択エラー
        {
            get { return "機能設定 選択 未選択エラー"; }
        }

        internal static string 機能設定_ダイアログタイトル
        {
            get { return "機能設定 ダイアログタイトル"; }
        }

        internal static string 機能設定_設定_通信成功
        {
            get { return "機能設定 設定 通信成功"; }
        }

        internal static string 機能設定_設定_通信失敗
        {
            get { return "機能設定 設定 通信失敗"; }
        }
    }
}
