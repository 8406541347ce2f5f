/*
 * Shows drive operation controls for one unit address, picked by the unit's attribute code, type
 * code and capacity. On load and after an address change, ChangeTargetIU checks that the unit can
 * operate and that its kind is supported. It then rebuilds flowLayoutPanel2 with one valve-setting
 * control and shows one of the two designer-made LEV pulse controls in panel1. Finally it updates
 * the address labels and starts monitoring on both controls. _iValveSettingControl and _iLSSetting
 * hold the controls currently shown and are replaced on each switch. All of them share the one
 * DriveOperationHVRF made in the constructor.
 */
using System;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using System.Windows.Forms;



namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
	/// <summary>
	/// 駆動操作(HVRF)フォーム
	/// </summary>
	public partial class DriveOperationHVRFForm : AbstractForm
	{
		/// <summary>
		/// V型ベースの駆動弁描画コントロール
		/// </summary>
		public enum ValveControl
		{
			/// <summary>
			/// 弁なし　またはパルス照合
			/// </summary>
			SV,

			/// <summary>
			/// VBh
			/// </summary>
			VBh,

			/// <summary>
			/// VBp
			/// </summary>
			VBp,

			/// <summary>
			/// VB⇔
			/// </summary>
			VB_Vertical,
            /// <summary>
            /// Returned when the attribute code or capacity matches no case; TryGetValveControlType
            /// then returns false and ChangeTargetIU shows E01307.
            /// </summary>
            Unknown
		}

		/// <summary>
		/// 縦型判定を行う機種コード
		/// </summary>
		private const int HbcKisyuCode = 5;

        #region プロパティ
        /// <summary>
        /// 駆動操作Libを取得・設定する
        /// </summary>
        private DriveOperationHVRF _driveOperationHVRFLib { get; set; }

		/// <summary>
		/// コントロールの共通インターフェース
		/// </summary>
		private IValveSettingControl _iValveSettingControl { get; set; }

		/// <summary>
		/// 膨張弁パルス信号設定コントロール
		/// </summary>
		private ILevPulseSetting _iLSSetting;

		/// <summary>
		/// 対象アドレスを取得・設定する
		/// </summary>
		public int TargetAddress { get; set; }

        #endregion

        #region public
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="addr">アドレス</param>
        public DriveOperationHVRFForm(int addr)
		{
			// Must run first, because it creates levPulseSettingControl_Flex1/2, which the
			// callback assignments below use.
			InitializeComponent();	
			// The address is only stored here; it is not checked until the Load event calls
			// ChangeTargetIU.
			TargetAddress = addr;

			// This single library instance is passed to every valve control and to whichever LEV
			// control is shown.
			_driveOperationHVRFLib = new DriveOperationHVRF(MainProcess.mtNetLibrary);

            // Both LEV controls get the same error callbacks, because either one may be shown
            // depending on the valve type.
            this.levPulseSettingControl_Flex1.MonitorCallback = LevPulseSettingControl_Flex.ShowMonitorErrorMessage;
            this.levPulseSettingControl_Flex2.MonitorCallback = LevPulseSettingControl_Flex.ShowMonitorErrorMessage;
            this.levPulseSettingControl_Flex1.SendCallback = LevPulseSettingControl_Flex.ShowSendErrorMessage;
            this.levPulseSettingControl_Flex2.SendCallback = LevPulseSettingControl_Flex.ShowSendErrorMessage;

        }

		#endregion

		#region private

		/// <summary>
		/// 起動時イベント
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベント詳細情報</param>
		void DriveOperationHVRFForm_Load(object sender, EventArgs e)
		{
			// 選択された室外機が存在しない場合はこの時点で強制終了
			if (!ChangeTargetIU(TargetAddress)) { Close(); }
		}

		/// <summary>
		/// 室外機アドレス変更ボタン押下時イベント
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベント詳細情報</param>
		void guiAddrChgButton_Click(object sender, EventArgs e)
		{
			// 変更後のアドレスを取得する
			int targetaddr = MainteAppliCommon.CallChangeAdrForm(TargetAddress);

			// 前回アドレスと取得したアドレスが同一か確認し、同一ならば画面の更新を行わず処理を終了する
			if (TargetAddress != targetaddr)
				ChangeTargetIU(targetaddr);
		}

        /// <summary>
        /// 終了ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント詳細情報</param>
        void btnClose_Click(object sender, EventArgs e)
		{
			// Also used by the Load handler's path when the first address is rejected.
			Close();
		}

		/// <summary>
		/// 対象室外機を切り替える
		/// </summary>
		/// <param name="addr">室外機アドレス</param>
		bool ChangeTargetIU(int addr)
		{
			// Checked before anything is rebuilt, so a rejected address leaves the previous unit's
			// controls, labels and TargetAddress as they were.
			if (!MainProcess.mtNetLibrary.UnitAttributeInfo[addr].IUnitEnables.CanOperate())
			{
				// From Load, this false return closes the form; from the address button, the old
				// unit simply stays displayed.
				MessageForm.Show(Forms.MessageForm.MessageCode.E01307);
				return false;
			}
			switch (MainProcess.mtNetLibrary.UnitAttributeInfo[addr].AttributeCode)
			{
				// Both codes take the same path here; GetValveControl later dispatches them to
				// GetForHVRF or GetForHBC.
				case (int)BITree.Constant.KisyuCode.HVRF_V_BASE:
				case (int)BITree.Constant.KisyuCode.HVRF_HBC:

					// V型ベース
                    if (!TryGetValveControlType(addr, _driveOperationHVRFLib))
                    {
						// Reached for Unknown; nothing in flowLayoutPanel2 has been cleared at
						// this point.
						MessageForm.Show(Forms.MessageForm.MessageCode.E01307);
						return false;
					}

					// _iValveSettingControl was just assigned by TryGetValveControlType, so the
					// rescale applies to the new control.
					DpiSetting.ResetFontSize(this, this._iValveSettingControl as Control);
					// Evaluates GetValveControl again to choose and configure the LEV control.
					LevPulseSetting(addr, _driveOperationHVRFLib);
					// 表示する室外機を切り替え
					TargetAddress = addr;
					// アドレス設定
					label5.Text = addr.ToString();
					// The shown name comes from the attribute record for this address, the same
					// record used by every check above.
					label4.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[addr].AttributeName;

					// モニタ開始
					_iValveSettingControl.Monitor();
					// Monitoring starts only after both controls have been set up with the new
					// address and library.
					_iLSSetting.Monitor();
					return true;

				// Any other attribute code is rejected with the same message as an inoperable
				// unit.
				default:
					MessageForm.Show(Forms.MessageForm.MessageCode.E01307);
					return false;
			}
		}

        /// <summary>
        /// 制御する弁を取得します。
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <returns>制御する駆動弁</returns>
        ValveControl GetValveControl(int addr)
		{
			// Maps the two supported attribute codes to their own rule sets; everything else
			// becomes Unknown.
			switch (MainProcess.mtNetLibrary.UnitAttributeInfo[addr].AttributeCode)
			{
				case (int)BITree.Constant.KisyuCode.HVRF_V_BASE:
					return GetForHVRF(addr);
				case (int)BITree.Constant.KisyuCode.HVRF_HBC:
					return GetForHBC(addr);
				default:
					return ValveControl.Unknown;
			}
		}

        /// <summary>
        /// 制御する弁を取得します。(HVRF用)
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <returns>制御する駆動弁</returns>
        ValveControl GetForHVRF(int addr)
		{
			// HVRF_V_BASE entries are read as UnitAttributeHB.
			var unitAttributeHB = MainProcess.mtNetLibrary.UnitAttributeInfo[addr] as UnitAttributeHB;

			// A vertical unit is decided by capacity alone, whatever its type code.
			if (unitAttributeHB.IsHbcVertical())
			{
				return GetCirculationValveTypeImpl(unitAttributeHB);
			}
			switch (unitAttributeHB.TypeCode)
			{
				// These two heat-recovery type codes are also decided by capacity.
				case (int)BITree.Constant.HBTypeCode.one_branch_heat_recovery:
				case (int)BITree.Constant.HBTypeCode.one_branch_heat_recovery_A:
					// 容量で制御か切り替え
					return GetCirculationValveTypeImpl(unitAttributeHB);

				// Every other type code gets the SV control without looking at capacity.
				default:
					// 上記以外は操作パルスで通信できない時 SV-T描画
					return ValveControl.SV;
			}
		}

		/// <summary>
		/// 循環弁種別を返す
		/// </summary>
		/// <param name="unitAttributeHB"></param>
		/// <returns></returns>
		private static ValveControl GetCirculationValveTypeImpl(UnitAttributeHB unitAttributeHB)
		{
			// For example, Capacity HP8 gives VBh, HP10_16 gives VBp, and LargeCapacity350 gives
			// VB_Vertical, which later also selects levPulseSettingControl_Flex2.
			switch (unitAttributeHB.Capacity)
			{
				case (int)BITree.Constant.Capacity.HP8:
                    // 8HP
                    return ValveControl.VBh;
				case (int)BITree.Constant.Capacity.HP10_16:
                    // 10-16HP
                    return ValveControl.VBp;
                case (int)BITree.Constant.Capacity.LargeCapacity350:
                case (int)BITree.Constant.Capacity.LargeCapacity500:
                    // 350, 500
                    return ValveControl.VB_Vertical;
                default:
					return ValveControl.Unknown;

			}
        }

		/// <summary>
		/// 制御する弁を取得します。(HBC用)
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <returns>制御する駆動弁</returns>
		ValveControl GetForHBC(int addr)
		{
            // HVRF_HBC entries are read as UnitAttributeHS.
            var unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[addr] as UnitAttributeHS;
            // For units with this kisyu code, only vertical ones are decided by capacity.
            // Non-vertical ones become Unknown and are rejected, rather than falling through to
            // the type code check below.
            if (unitAttribute.KisyuCode == HbcKisyuCode)
            {
                if (unitAttribute.IsHbcVertical())
                {
					return GetCirculationValveTypeImpl(unitAttribute);
                }
                else
                {
                    return ValveControl.Unknown;
                }
            }
            switch (unitAttribute.TypeCode)
			{
				// These two type codes use the capacity mapping; the rest fall back to SV.
				case (int)BITree.Constant.HSTypeCode.REFNET_HR:
				case (int)BITree.Constant.HSTypeCode.REFNET_B:
					// 容量で制御切り替え
					return GetCirculationValveTypeImpl(unitAttribute);

				default:
					// 上記以外は SV-T表示
					return ValveControl.SV;
			}
		}

        /// <summary>
        /// Same capacity mapping as the UnitAttributeHB overload, applied to UnitAttributeHS.
        /// </summary>
        private static ValveControl GetCirculationValveTypeImpl(UnitAttributeHS unitAttribute)
        {
			var capacity = unitAttribute.Capacity;
		    switch (capacity)
			{
				case (int)BITree.Constant.Capacity.HP8:
                    // 8HP
                    return ValveControl.VBh;
				case (int)BITree.Constant.Capacity.HP10_16:
                    // 10-16HP
                    return ValveControl.VBp;
                case (int)BITree.Constant.Capacity.LargeCapacity350:
                case (int)BITree.Constant.Capacity.LargeCapacity500:
                    // 350, 500
                    return ValveControl.VB_Vertical;
                default:
					return ValveControl.Unknown;
			}
		}

		/// <summary>
		/// 駆動弁に対する制御を行う。
		/// </summary>
        /// <param name="address">室外機アドレス</param>
        /// <param name="driveOperationHVRFLib"></param>
        bool TryGetValveControlType(int address, DriveOperationHVRF driveOperationHVRFLib)
        {
			// On success, each case builds its control and stores it in _iValveSettingControl. On
			// Unknown, nothing is built and the previous control stays in place.
			switch (GetValveControl(address))
			{
				case ValveControl.SV:
					// パルス照合
					SVSetting(address, driveOperationHVRFLib);
					return true;
				case ValveControl.VBh:
					VBhSetting(address, driveOperationHVRFLib);
					return true;
				case ValveControl.VBp:
					VBpSetting(address, driveOperationHVRFLib);
					return true;
				case ValveControl.VB_Vertical:
					VBVertiSetting(address, driveOperationHVRFLib);
					return true;
                default:
					return false;
			}
		}

		/// <summary>
		/// パルス照合を表示する
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <param name="hvrflib">libインスタンス</param>
		void SVSetting(int addr, DriveOperationHVRF hvrflib)
		{
			// Removes the previous valve control so that the panel holds only the new one.
			this.flowLayoutPanel2.Controls.Clear();

			// SV制御を表示するインスタンスを生成
			SVSettingControl svctrl = new SVSettingControl();
			svctrl.Parent = flowLayoutPanel2;
			svctrl.Location = new System.Drawing.Point(0, 0);
			svctrl.Font = new System.Drawing.Font(Properties.Resources.MainForm_025, 11.25F);
			svctrl.Name = "_sv";
			svctrl.Parent.Controls.Add(svctrl);
			svctrl.BringToFront();
			// Address and library are set after the control is placed; ChangeTargetIU calls
			// Monitor on it afterwards.
			svctrl.TargetAddress = addr;
			svctrl.DriveOperationHVRFLib = hvrflib;
			_iValveSettingControl = svctrl;
		}

		/// <summary>
		/// VBx( 下図左)を表示する
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <param name="hvrflib">libインスタンス</param>
		void VBhSetting(int addr, DriveOperationHVRF hvrflib)
		{
			// Same construction steps as SVSetting, with VBhSettingControl named "_vb".
			this.flowLayoutPanel2.Controls.Clear();

			VBhSettingControl vbctrl = new VBhSettingControl();
			vbctrl.Parent = flowLayoutPanel2;
			vbctrl.Location = new System.Drawing.Point(0, 0);
			vbctrl.Font = new System.Drawing.Font(Properties.Resources.MainForm_025, 11.25F);
			vbctrl.Name = "_vb";
			vbctrl.Parent.Controls.Add(vbctrl);
			vbctrl.BringToFront();
			vbctrl.TargetAddress = addr;
			vbctrl.DriveOperationHVRFLib = hvrflib;
			_iValveSettingControl = vbctrl;
		}

		/// <summary>
		/// VBx( 下図右)を表示する
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <param name="hvrflib">libインスタンス</param>
		void VBpSetting(int addr, DriveOperationHVRF hvrflib)
		{
			// Same steps as VBhSetting, using VBpSettingControl.
			this.flowLayoutPanel2.Controls.Clear();

			VBpSettingControl vbctrl = new VBpSettingControl();
			vbctrl.Parent = flowLayoutPanel2;
			vbctrl.Location = new System.Drawing.Point(0, 0);
			vbctrl.Font = new System.Drawing.Font(Properties.Resources.MainForm_025, 11.25F);
			vbctrl.Name = "_vb";
			vbctrl.Parent.Controls.Add(vbctrl);
			vbctrl.BringToFront();
			vbctrl.TargetAddress = addr;
			vbctrl.DriveOperationHVRFLib = hvrflib;
			_iValveSettingControl = vbctrl;
		}

		/// <summary>
		/// VB⇔を表示する
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <param name="hvrflib">libインスタンス</param>
		void VBVertiSetting(int addr, DriveOperationHVRF hvrflib)
		{
			// Same steps again, using VBvSettingControl for VB_Vertical units.
			this.flowLayoutPanel2.Controls.Clear();

            VBvSettingControl vbctrl = new VBvSettingControl();
			vbctrl.Parent = flowLayoutPanel2;
			vbctrl.Location = new System.Drawing.Point(0, 0);
			vbctrl.Font = new System.Drawing.Font(Properties.Resources.MainForm_025, 11.25F);
			vbctrl.Name = "_vb";
			vbctrl.Parent.Controls.Add(vbctrl);
			vbctrl.BringToFront();
			vbctrl.TargetAddress = addr;
			vbctrl.DriveOperationHVRFLib = hvrflib;
			_iValveSettingControl = vbctrl;
		}

		/// <summary>
		/// 膨張弁パルス信号設定を表示する
		/// </summary>
		/// <param name="addr">アドレス</param>
		/// <param name="hvrflib">libインスタンス</param>
		void LevPulseSetting(int addr, DriveOperationHVRF hvrflib)
		{

			// 他の表示の非表示化
			foreach (var levPulseSetting in this.panel1.Controls.OfType<ILevPulseSetting>())
			{
                ((Control)levPulseSetting).Visible = false;
            }

            // LSンスタンス取得のため
            _iLSSetting = GetLevPulseSetting(addr);
            ((Control)_iLSSetting).Visible = true;

            // All properties are set before Initialize, which runs last.
            _iLSSetting.TargetAddress = addr;
			_iLSSetting.DriveOperationHVRFLib = _driveOperationHVRFLib;
			// True for every type except SV; for example, VBh gives true and SV gives false.
			// Unknown cannot occur here, because TryGetValveControlType has already succeeded.
			_iLSSetting.DisableInvalidLev = GetValveControl(addr) != ValveControl.SV;
			_iLSSetting.Initialize();
		}


		/// <summary>
		/// Chooses which of the two LEV controls in panel1 serves the unit.
		/// </summary>
		ILevPulseSetting GetLevPulseSetting(int addr)
		{
            // Only VB_Vertical uses Flex2; SV, VBh and VBp all use Flex1. Both are configured with
            // LEV1 to LEV3 in the designer.
            if (GetValveControl(addr) == ValveControl.VB_Vertical)
            {
                return this.levPulseSettingControl_Flex2;
            }
			return this.levPulseSettingControl_Flex1;
        }

        #endregion

    }
}
