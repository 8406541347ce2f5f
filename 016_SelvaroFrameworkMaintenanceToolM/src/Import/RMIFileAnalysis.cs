using System;
using System.Collections.Generic;
using System.IO;

using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// RMI分析結果ファイル(.mwz)の分析
    /// </summary>
    /// <remarks>
    /// The file is the library's zip (MntFile). The names and layout of the analysis files inside it
    /// are not in the tree, so after extraction the load ends as failed.
    /// </remarks>
    public class RMIFileAnalysis
    {
        /// <summary>進行状況更新用デリゲート</summary>
        public delegate void OnProgressUpdate(int value, object progressChange = null);

        /// <summary>キャンセルが可能かどうかの変更通知用デリゲート</summary>
        public delegate void Cancel(bool isAvailable);

        /// <summary>進行状況を通知するためのイベント</summary>
        public event OnProgressUpdate ProgressUpdate;

        /// <summary>キャンセル可能かどうかに変更があったら通知するためのイベント</summary>
        public event Cancel CancelAvailableChanged;

        private bool isCancel;

        public RMIFileAnalysis(MainteToolNetLibrary mtNetPack, string appVersion)
        {
        }

        /// <summary>中断を設定する</summary>
        public void SetCancel(bool isCancel)
        {
            this.isCancel = isCancel;
        }

        /// <summary>
        /// 分析結果ファイルを読み込む
        /// </summary>
        /// <returns>true:成功</returns>
        public bool LoadFile(string fileName, ref List<string> errAddressList, ref string requestID, out bool isIdError)
        {
            isIdError = false;
            string workDir = MntFile.CreateTemporaryWorkingDirectory(Path.GetFileNameWithoutExtension(fileName));
            try
            {
                this.CancelAvailableChanged?.Invoke(true);
                this.ProgressUpdate?.Invoke(0);
                MntFile.Defreezeing(fileName, workDir);
                // The analysis files' names and layout are not in the tree.
                return false;
            }
            catch (Exception ex)
            {
                ILogOutput processLog = LogManager.GetLogOutputInstance(LogType.EIConverter);
                processLog.OutputLog(ex.Message);
                return false;
            }
            finally
            {
                this.CancelAvailableChanged?.Invoke(false);
                if (Directory.Exists(workDir))
                {
                    Directory.Delete(workDir, true);
                }
            }
        }
    }
}
