namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class ConnectionInfoChange
    {
        // 接続情報変更画面のメッセージ番号。番号はツリーに無いので、各々が自分の名前を持つ
        /// <summary>送信確認</summary>
        public const string cCI_SENDCOMMAND = nameof(cCI_SENDCOMMAND);
        /// <summary>変更完了</summary>
        public const string cCI_FINISHEDINFOCHANGE = nameof(cCI_FINISHEDINFOCHANGE);
        /// <summary>変更失敗</summary>
        public const string cCI_ERRORINFOCHANGE = nameof(cCI_ERRORINFOCHANGE);
    }
}
