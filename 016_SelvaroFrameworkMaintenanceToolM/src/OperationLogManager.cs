/*
 * Keeps a log of operation commands that were sent. SetOperationLogCommand stores a request only
 * when it starts with one of the configured commands (ignoring case) and the caller's filter
 * accepts it. CopyToTxRx stores a snapshot of the current log under a request id, and
 * GetOperationLogFromTxRx returns a copy of that snapshot, or an empty list for an unknown id.
 * ReCreateOperationLog clears only the current log; stored snapshots remain. One lock on _log
 * guards both collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.Database;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 操作ログ１件
    /// </summary>
    public class OperationLogHistory
    {
        public DateTime Date { get; set; }
        public int UnitAdrs { get; set; }
        public string AttributeName { get; set; }
        public string Request { get; set; }
        public string[] Responses { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// 操作ログ管理（送信した操作コマンドの記録）
    /// </summary>
    /// <remarks>
    /// The log of the current session is kept here and copied per request id when a monitor is
    /// saved (CopyToTxRx); the history screen reads that copy back.
    /// </remarks>
    public class OperationLogManager
    {
        /// <summary>
        /// 操作コマンド（HD+CM）：操作履歴画面が表示するコマンド
        /// </summary>
        public static readonly string[] OperationSendCommands = { "4545", "302f", "3747", "4550", "4551", "4553", "4566", "7f30" };

        /// <summary>
        /// Empty entries are removed because StartsWith with an empty prefix matches every request.
        /// </summary>
        private readonly string[] _commands;

        /// <summary>
        /// Called only after a request has matched a command prefix, with the responses already
        /// turned into an array.
        /// </summary>
        private readonly Func<UnitAttribute, string, string[], bool> _filter;

        private readonly List<OperationLogHistory> _log = new List<OperationLogHistory>();

        /// <summary>
        /// Each id keeps its own list, so later entries or a clear of _log do not change it;
        /// copying again under the same id replaces the old snapshot.
        /// </summary>
        private readonly Dictionary<string, List<OperationLogHistory>> _txRxLogs = new Dictionary<string, List<OperationLogHistory>>();

        /// <param name="dbManager">データベースマネージャ</param>
        /// <param name="commands">記録するコマンド（要求の先頭）</param>
        /// <param name="filter">記録するか（ユニット、要求、応答）</param>
        public OperationLogManager(DatabaseManager dbManager, string[] commands, Func<UnitAttribute, string, string[], bool> filter)
        {
            _commands = commands.Where(c => !string.IsNullOrEmpty(c)).ToArray();
            _filter = filter;
        }

        /// <summary>
        /// 送受信したコマンドを操作ログに記録する
        /// </summary>
        public void SetOperationLogCommand(UnitAttribute unitAtr, string request, List<string> responses, string comment)
        {
            // Null responses become an empty array, so the filter and the stored entry never see
            // null.
            string[] responseArray = (responses ?? new List<string>()).ToArray();
            // An empty or null request is dropped before any prefix check or filter call.
            if (string.IsNullOrEmpty(request)
                || !_commands.Any(c => request.StartsWith(c, StringComparison.OrdinalIgnoreCase))
                || !_filter(unitAtr, request, responseArray))
            {
                return;
            }
            lock (_log)
            {
                // unitAtr is read only here, after every check has passed.
                _log.Add(new OperationLogHistory
                {
                    Date = DateTime.Now,
                    UnitAdrs = unitAtr.Address,
                    AttributeName = unitAtr.AttributeName,
                    Request = request,
                    Responses = responseArray,
                    Comment = comment,
                });
            }
        }

        /// <summary>
        /// 操作ログを初期化する
        /// </summary>
        public void ReCreateOperationLog()
        {
            lock (_log)
            {
                _log.Clear();
            }
        }

        /// <summary>
        /// 現在の操作ログを監視データ（リクエストID）に写す
        /// </summary>
        public void CopyToTxRx(string requestID)
        {
            lock (_log)
            {
                // ToList stores a separate list, so the snapshot keeps the entries as they were at
                // this moment.
                _txRxLogs[requestID] = _log.ToList();
            }
        }

        /// <summary>
        /// 監視データ（リクエストID）の操作ログを取得する
        /// </summary>
        public IEnumerable<OperationLogHistory> GetOperationLogFromTxRx(string requestID, List<string> attributeNames)
        {
            List<OperationLogHistory> logs;
            lock (_log)
            {
                // Returns a new list so callers cannot change the stored snapshot.
                return _txRxLogs.TryGetValue(requestID, out logs) ? logs.ToList() : new List<OperationLogHistory>();
            }
        }
    }
}
