namespace MntToolNetUpdater
{
    /// <summary>
    /// 終了コード
    /// </summary>
    public enum MntUpdateExitCode
    {
        /// <summary>正常終了</summary>
        Success = 0,
        /// <summary>コマンドパラメータエラー</summary>
        ErrorParams = 1,
        /// <summary>例外発生</summary>
        ErrorException = 2,
        /// <summary>操作キャンセル</summary>
        Cancel = 3
    }
}
