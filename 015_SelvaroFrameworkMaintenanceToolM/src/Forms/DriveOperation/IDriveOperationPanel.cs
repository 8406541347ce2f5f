using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// 運転操作画面の操作欄と差し替えて表示する設定用パネルのインターフェースです。
    /// </summary>
    public interface IDriveOperationPanel : IDisposable
    {
        /// <summary>
        /// 送信操作が選択されているか
        /// </summary>
        bool HasSendItem { get; }

        /// <summary>
        /// 通信処理クラスと機器の情報クラスを設定します。
        /// </summary>
        /// <param name="lib">通信処理クラス</param>
        /// <param name="unit">設定対象機器の情報クラス</param>
        void Initialize(DriveOperationLibrary lib, UnitAttribute unit);

        /// <summary>
        /// 設定対象機器を監視し、表示に反映します。
        /// </summary>
        void Monitor();

        /// <summary>
        /// 選択された設定を送信します。
        /// </summary>
        void Send();
    }
}
