/*
 * Shows and sends the settings of one unit through five setting controls: run on/off, cool or
 * dehumidify mode, wind velocity, temperature set points and expansion valve opening. The base
 * Initialize must store the communication library and unit first, because Monitor and Send pass
 * both fields to every control. Monitor reads the unit's current values into the controls and then
 * clears the setting checks. Send passes each control the same library and unit, in the same order
 * that Monitor uses.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    using System.Windows.Forms;
    using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

    /// <summary>
    /// 設定用画面その物を保持する <see langword="UserControl"/>の派生クラスです。<br/>
    /// DOAS略線図対象機器が選択されている場合に使用します。
    /// </summary>
    public partial class DriveOperationFormPanel_DoasStep3 : DriveOperationFormPanel__Base, IDriveOperationPanel
    {
        /// <summary>
        /// <see cref="DriveOperationFormPanel_DoasStep3"/>を初期化します。
        /// </summary>
        public DriveOperationFormPanel_DoasStep3()
        {
            // InitializeComponent creates the child controls, so it must run before the next line
            // uses onOffSettingControl1, which would otherwise still be null.
            this.InitializeComponent();
            // This is set after InitializeComponent, so it applies on top of what the designer
            // code set up.
            this.onOffSettingControl1.HasTestRun = false;
        }

        /// <summary>
        /// 設定対象機器の情報を表示します。
        /// </summary>
        public void Monitor()
        {
            // Each read uses m_driveOperationLib and m_unit, so Initialize must have been called
            // before Monitor.
            this.onOffSettingControl1.Monitor(this.m_driveOperationLib, this.m_unit);
            this.dOAS_Step3ModeSettingControl1.Monitor(this.m_driveOperationLib, this.m_unit);
            this.windVelocitySettingControl1.Monitor(this.m_driveOperationLib, this.m_unit);
            this.dOAS_Step3TempSetSettingControl1.MonitorTempRangeAndValue(this.m_driveOperationLib, this.m_unit);
            // The valve control takes an extra argument of 1, and Send below passes the same 1 to
            // SendIfSet.
            this.valveOpenSettingControl.Monitor(this.m_driveOperationLib, this.m_unit, 1);

            // Clearing comes after the reads, so freshly loaded values do not leave IsSetting
            // true, and HasSendItem reads false until the user marks a control.
            this.ResetChackBoxes();
        }

        /// <summary>
        /// 設定待ちのコントロールと任意機器に送信を行います。
        /// </summary>
        public void Send()
        {

            // Whether anything is transmitted is decided inside each control's SendIfSet; this
            // method only fixes the order of the calls.
            this.onOffSettingControl1.SendIfSet(this.m_driveOperationLib, this.m_unit);
            this.dOAS_Step3ModeSettingControl1.SendIfSet(this.m_driveOperationLib, this.m_unit);
            this.windVelocitySettingControl1.SendIfSet(this.m_driveOperationLib, this.m_unit);
            this.dOAS_Step3TempSetSettingControl1.SendIfSet(this.m_driveOperationLib, this.m_unit);
            this.valveOpenSettingControl.SendIfSet(this.m_driveOperationLib, this.m_unit, 1);

        }
    }
}
