namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 番号で読むメッセージ。The table is not in the tree, so a message is the words of its name.
    /// </summary>
    internal static class MainMessageManager
    {
        internal static class mdlAuthorMessage
        {
            private static readonly System.Collections.Generic.Dictionary<string, string> Messages = new System.Collections.Generic.Dictionary<string, string>
            {
                { MtNetLibrary.ConnectionInfoChange.cCI_SENDCOMMAND, "Send command" },
                { MtNetLibrary.ConnectionInfoChange.cCI_FINISHEDINFOCHANGE, "Finished info change" },
                { MtNetLibrary.ConnectionInfoChange.cCI_ERRORINFOCHANGE, "Error info change" },
            };

            /// <summary>メッセージ番号の文（この版の呼び出しは第2引数が常に0）</summary>
            internal static string StGetMessage(string messageNumber, int index)
            {
                return Messages[messageNumber];
            }
        }
    }
}
