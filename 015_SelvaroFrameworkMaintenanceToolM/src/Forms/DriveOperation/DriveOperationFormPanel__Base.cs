/*
 * Shared base for drive-operation setting panels. Initialize stores the communication library and
 * target unit, and derived panels read them from the protected fields in their own Monitor and
 * Send. HasSendItem and ResetChackBoxes both look only at direct children of type
 * AbstractDriveOperationSettingControl, so a setting control placed inside another container on
 * the panel is not counted or cleared.
 */
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// 設定用画面その物を保持する <see langword="UserControl"/>です。<br/>
    /// 基底クラスとして派生クラスと共通した処理を行います。
    /// </summary>
    public class DriveOperationFormPanel__Base : UserControl
    {
        /// <summary>
        /// 通信処理クラス参照用のフィールドです。
        /// </summary>
        protected DriveOperationLibrary m_driveOperationLib;

        /// <summary>
        /// 設定対象機器と通信に使用する情報を持つ、<see langword="UnitAttribute"/>のフィールドです。
        /// </summary>
        protected UnitAttribute m_unit;

        /// <summary>
        /// 送信操作が選択されているかどうかを確認することができます。
        /// </summary>
        public virtual bool HasSendItem
        {
            get
            {
                // Each read scans Controls again, and Any yields false when the panel has no
                // matching child or none has IsSetting set.
                return this.Controls.OfType<AbstractDriveOperationSettingControl>()
                    .Any(c => c.IsSetting);
            }
        }

        /// <summary>
        /// 通信処理クラスと機器の情報クラスを取得、設定を行います。<br/>
        /// <br/>
        /// 派生クラスで初期化を行う場合には、<br/>
        /// 必ず、<see langword="base.Initialize"/>を呼ぶようにして下さい。
        /// </summary>
        /// <param name="lib">　通信処理クラス。</param>
        /// <param name="unit">　設定対象機器の情報クラス。</param>
        public virtual void Initialize(DriveOperationLibrary lib, UnitAttribute unit)
        {
            // Both values are stored as given, with no null check; a later Monitor or Send in a
            // derived panel will pass whatever is stored here.
            this.m_driveOperationLib = lib;
            this.m_unit = unit;
        }

        /// <summary>
        /// 設定チェックボックスを解除します。
        /// </summary>
        protected virtual void ResetChackBoxes()
        {
            // It uses the same direct-child filter as HasSendItem, so after this loop HasSendItem
            // reads false.
            foreach (var item in this.Controls.OfType<AbstractDriveOperationSettingControl>())
            {
                item.IsSetting = false;
            }
        }
    }
}
