/*
 * A dialog that shows one unit's address and attribute name and gives that unit's address to an
 * embedded pulse-setting control, which monitors and sends values through a DriveOperationHVRF
 * library. The unit attribute is looked up in the constructor and is replaced only when the user
 * picks a different address that passes CheckIfSupportedUnit. The library is handed to the control
 * in the Load handler, before the first Monitor call. When closing, the form can first call
 * ReleaseFixedLev on the library, depending on the doesAutoRelease flag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// 電動弁の動作パルスの操作を行うフォームです.
    /// </summary>
    public class DriveOperationHuForm : AbstractForm
    {
        #region Public Properties

        /// <summary>
        /// ライブラリを取得または設定します。
        /// </summary>
        public DriveOperationHVRF Lib { get; set; }
        #endregion Public Properties

        #region Private Fields
        /// <summary>
        /// The current unit's attribute. The constructor sets it from the given address,
        /// ButtonChangeAddress_Click replaces it, and both the Load handler and the address change
        /// read it.
        /// </summary>
        private UnitAttribute MtnAttr;

        /// <summary>
        /// 閉じる際にフォームが確保しているリソースを開放するかどうかを保持します
        /// </summary>
        private bool DoesAutoRelease = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelInfo;
        private GradientLabel labelAddressTitle;
        private GradientLabel labelAddressInfo;
        private GradientLabel labelModelNameInfo;
        private System.Windows.Forms.Button buttonChangeAddress;
        private GradientLabel labelModelNameTitle;
        private LevPulseSettingControl_Flex LevPulseSettingControl_H;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// <see cref="DriveOperationHuForm"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DriveOperationHuForm(int address, DriveOperationHVRF lib, bool doesAutoRelease = false)
        {
            // This must run first, because the following lines set callbacks on the control it
            // creates.
            InitializeComponent();
            Lib = lib;
            DoesAutoRelease = doesAutoRelease;

            // The library is assigned to the control in this Load handler, not in the constructor.
            Load += new EventHandler(DriveOperationHuForm_Load);

            // 監視、送信エラー時の通知処理のデリゲート登録
            LevPulseSettingControl_H.MonitorCallback = LevPulseSettingControl_Flex.ShowMonitorErrorMessage;
            LevPulseSettingControl_H.SendCallback = LevPulseSettingControl_Flex.ShowSendErrorMessage;

            // The attribute is captured here, so ShowDialogIfSupported checks the unit as it was
            // at construction.
            MtnAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[address];
        }

        /// <summary>
        /// <see cref="DriveOperationHuForm"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DriveOperationHuForm(int address, bool doesAutoRelease = false)
            : this(address, new DriveOperationHVRF(MainProcess.mtNetLibrary), doesAutoRelease)
        {
            
        }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// OIL弁が対象か確認後、ダイアログ形式でフォームを表示します。
        /// </summary>
        public DialogResult? ShowDialogIfSupported(IWin32Window owner)
        {
            // The method returns null, not a DialogResult, when the unit is rejected, so callers
            // can tell a dialog that was never shown from any dialog result. The error message has
            // already been shown by the check.
            if ( !CheckIfSupportedUnit(MtnAttr)) return null;
            return ShowDialog(owner);
        }

        /// <summary>
        /// OIL弁が対象か確認します。
        /// </summary>
        public static bool CheckIfSupportedUnit(UnitAttribute unitAttr)
        {
            // The checks run in order, attribute code first and then operability. Each failure
            // shows its own message code, so only the first failing check's message appears.
            if (unitAttr.AttributeCode != 169)
            {
                MessageForm.Show(MessageForm.MessageCode.E00601);
                return false;
            }

            if ( !unitAttr.IUnitEnables.CanOperate())
            {
                MessageForm.Show(MessageForm.MessageCode.E01503);
                return false;
            }
            return true;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// DriveOperationHuForm_Loadイベントの処理をします
        /// </summary>
        private void DriveOperationHuForm_Load(object a, EventArgs b)
        {
            // This must be set before DisplayValveAndParamCSV calls Monitor, so the control has a
            // library to work with.
            LevPulseSettingControl_H.DriveOperationHVRFLib = Lib;

            // 情報表示を更新する
            DisplayAttributeInfo(MtnAttr);

            // 設定値を更新する
            DisplayValveAndParamCSV(MtnAttr);
        }

        private void ButtonChangeAddress_Click(object sender, EventArgs e)
        {
            // アドレス変更フォームを開く
            int newAddr = MainteAppliCommon.CallChangeAdrForm(MtnAttr.Address);
            // The lookup runs before the same-address test, so it happens even when the user keeps
            // the current address.
            UnitAttribute newAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[newAddr];

            // 変更しない場合は抜ける
            if (MtnAttr.Address == newAddr)
            {
                return;
            }

            // 新しいアドレスがOIL弁以外だったら何もしない
            if ( !CheckIfSupportedUnit(newAttr) ) return;

            // MtnAttr changes only after the new unit passes the check. If the unit is rejected,
            // the form keeps showing the old unit.
            MtnAttr = newAttr;

            // 情報表示を更新する
            DisplayAttributeInfo(MtnAttr);

            // パラメータ(パルス数)を設定制御に反映させる
            DisplayValveAndParamCSV(MtnAttr);

        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            if (DoesAutoRelease)
            {
                // The form is disabled while ReleaseFixedLev runs, which blocks further clicks
                // during the call.
                this.Enabled = false;
                // The release goes through the control's library reference, which the Load handler
                // set to Lib.
                LevPulseSettingControl_H.DriveOperationHVRFLib.ReleaseFixedLev();
                // Enabled again before Close: Mono ignores Close on a disabled form.
                this.Enabled = true;
            }
            Close();
        }

        /// <summary>
        /// 接続情報を更新する
        /// </summary>
        /// <param name="attr"></param>
        private void DisplayAttributeInfo(UnitAttribute attr)
        {
            // "D2" pads the address to at least two digits: 5 becomes "05", while 123 stays "123".
            labelAddressInfo.Text = attr.Address.ToString("D2");
            labelModelNameInfo.Text = attr.AttributeName;
        }

        /// <summary>
        /// パラメータ一覧の弁リストをアドレスにもとづいて更新する
        /// </summary>
        /// <param name="attr"></param>
        private void DisplayValveAndParamCSV(UnitAttribute attr)
        {
            // The address is set before Monitor, so monitoring reads the newly chosen unit.
            LevPulseSettingControl_H.Address = attr.Address;
            LevPulseSettingControl_H.Monitor();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Private Methods

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationHuForm));
            this.LevPulseSettingControl_H = new LevPulseSettingControl_Flex();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.labelAddressTitle = new GradientLabel();
            this.labelAddressInfo = new GradientLabel();
            this.labelModelNameInfo = new GradientLabel();
            this.buttonChangeAddress = new System.Windows.Forms.Button();
            this.labelModelNameTitle = new GradientLabel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // LevPulseSettingControl_H
            // 
            this.LevPulseSettingControl_H.Address = 0;
            this.LevPulseSettingControl_H.DisableInvalidLev = false;
            this.LevPulseSettingControl_H.DriveOperationHVRFLib = null;
            resources.ApplyResources(this.LevPulseSettingControl_H, "LevPulseSettingControl_H");
            this.LevPulseSettingControl_H.LevNoArray = new eValveNo[] { eValveNo.LEV1 };
            this.LevPulseSettingControl_H.Name = "LevPulseSettingControl_H";
            this.LevPulseSettingControl_H.TargetAddress = 0;
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.labelAddressTitle);
            this.panelInfo.Controls.Add(this.labelAddressInfo);
            this.panelInfo.Controls.Add(this.labelModelNameInfo);
            this.panelInfo.Controls.Add(this.buttonChangeAddress);
            this.panelInfo.Controls.Add(this.labelModelNameTitle);
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Name = "panelInfo";
            // 
            // labelAddressTitle
            // 
            this.labelAddressTitle.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddressTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelAddressTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelAddressTitle, "labelAddressTitle");
            this.labelAddressTitle.Name = "labelAddressTitle";
            // 
            // labelAddressInfo
            // 
            this.labelAddressInfo.BackColor = System.Drawing.SystemColors.Window;
            this.labelAddressInfo.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelAddressInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelAddressInfo, "labelAddressInfo");
            this.labelAddressInfo.Name = "labelAddressInfo";
            // 
            // labelModelNameInfo
            // 
            this.labelModelNameInfo.BackColor = System.Drawing.SystemColors.Window;
            this.labelModelNameInfo.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelModelNameInfo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelModelNameInfo, "labelModelNameInfo");
            this.labelModelNameInfo.Name = "labelModelNameInfo";
            // 
            // buttonChangeAddress
            // 
            resources.ApplyResources(this.buttonChangeAddress, "buttonChangeAddress");
            this.buttonChangeAddress.Name = "buttonChangeAddress";
            this.buttonChangeAddress.UseVisualStyleBackColor = true;
            this.buttonChangeAddress.Click += new System.EventHandler(this.ButtonChangeAddress_Click);
            // 
            // labelModelNameTitle
            // 
            this.labelModelNameTitle.BackColor = System.Drawing.SystemColors.Window;
            this.labelModelNameTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelModelNameTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelModelNameTitle, "labelModelNameTitle");
            this.labelModelNameTitle.Name = "labelModelNameTitle";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // DriveOperationHuForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LevPulseSettingControl_H);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DriveOperationHuForm";
            this.panelInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
