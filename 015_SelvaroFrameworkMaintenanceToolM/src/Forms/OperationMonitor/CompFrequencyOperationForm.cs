/*
 * Dialog for reading and sending the CompFrequency setting of one target unit address.
 * ShowCompFrequencyOperationForm first picks the address from a list. It then runs
 * ReleaseLEVOperation, which may ask to fix released LEVs, and MonitorCompFrequency. It caches the
 * result in the caller's dictionary and only then opens the dialog, and the Shown handler paints
 * from that cache. The step buttons move currentFrequency within 0 to 999, Send transmits it with
 * the radio choice, and the Change button repeats the release-and-monitor sequence for another
 * address. Both caches are the caller's dictionary objects, so entries written here stay visible
 * to the caller after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	/// <summary>
	/// compFrequency operation
	/// </summary>
	public class CompFrequencyOperationForm : AbstractForm
	{
		#region - 列挙体 -

		/// <summary>
		/// LevStatus取得処理の結果
		/// </summary>
		private enum ReleaseLEVResult
		{
			/// <summary>NG</summary>
			NG = -1,

			/// <summary>Cancel</summary>
			Cancel = 0,

			/// <summary>OK</summary>
			OK = 1,
		}
		#endregion - 列挙体 -

		#region - 定数 -

		/// <summary>周波数の最大値</summary>
		private const int FREQ_MAX = 999;

		/// <summary>周波数の最小値</summary>
		private const int FREQ_MIN = 000;

		/// <summary>無効値</summary>
		private const int INVALID_VALUE = 999;
		#endregion - 定数 -

		#region - フィールド -

		/// <summary>
		/// 表示中のアドレス
		/// </summary>
		int currentAddress = 0;

		/// <summary>
		/// Value shown in fdataFrequency and sent by SendButtonClicked; the step buttons keep it
		/// within FREQ_MIN..FREQ_MAX, and it is reset to 0 whenever the display is reinitialised
		/// for an address.
		/// </summary>
		int currentFrequency = 0;

		/// <summary>
		/// Performs every device query and command of this form; created once in the constructor
		/// from the library passed in.
		/// </summary>
		private Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.CompFrequencyOperation compFrequencyOperation;

		/// <summary>
		/// Last LEV status per address; ShowCompFrequencyOperationForm replaces this instance with
		/// the caller's dictionary.
		/// </summary>
		Dictionary<int, LevStatusModel[]> sendedLevLatestStatusDic = new Dictionary<int, LevStatusModel[]>();

		/// <summary>
		/// Last known frequency setting per address, filled from MonitorCompFrequency and from
		/// successful sends; the Shown handler reads the entry for currentAddress, so it has to be
		/// stored before the dialog is shown.
		/// </summary>
		Dictionary<int, CompFrequencyOperationModel> compFrequencyStatusDic = new Dictionary<int, CompFrequencyOperationModel>();
		#endregion - フィールド -

		#region - デザイナフィールド -

		/// <summary>Container for designer</summary>
		private IContainer components = null;

		/// <summary>Cancel Button</summary>
		private System.Windows.Forms.Button Button_Cancel;
		private GradientLabel Label_HeaderAdress;
		private GradientLabel Label_HeaderAdressDisp;
		private GradientLabel Data_AddressNum;
		private GradientLabel Data_AddressName;
		private System.Windows.Forms.Panel panel;
		/// <summary>
		/// Checked when the cached setting has IsFixed false; both radios sit in the same panel, so
		/// checking one clears the other.
		/// </summary>
		private System.Windows.Forms.RadioButton setFrequencyValid;
		/// <summary>
		/// Its Checked state becomes IsFixed in the request built by SendButtonClicked.
		/// </summary>
		private System.Windows.Forms.RadioButton setFrequencyInvalid;
		private System.Windows.Forms.Button buttonFreDown10;
		private System.Windows.Forms.Button buttonFreDown2;
		private System.Windows.Forms.Button buttonFreUp10;
		private System.Windows.Forms.Button buttonFreUp2;
		private GradientLabel labelFrequency;
		/// <summary>
		/// Shows currentFrequency as text; blank after reinitialisation until a step button is
		/// pressed.
		/// </summary>
		private GradientLabel fdataFrequency;
		private System.Windows.Forms.Label labelfrequencyRangeMax;
		private System.Windows.Forms.Label labelfrequencyRangeMin;
		private System.Windows.Forms.Button Button_Send;
		private System.Windows.Forms.Button Button_Close;
		#endregion - デザイナフィールド -

		#region - コンストラクタ -

		/// <summary>
		/// CompFrequencyOperationForm
		/// </summary>
		/// <param name="mtNetPack"></param>
		public CompFrequencyOperationForm(MainteToolNetLibrary mtNetPack)
		{
            // Creates the controls and wires the handlers, including Button_Cancel's Click to
            // ChangeButtonClicked and Shown to FreqOperationLoadEventHandler.
            this.InitializeComponent();
			
			this.compFrequencyOperation = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.CompFrequencyOperation(mtNetPack);
		}
		#endregion - コンストラクタ -

		#region - メソッド -

		#region ◆ ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ ◆

		/// <summary>
		/// ﾛｰﾄﾞ処理
		/// </summary>
		private void FreqOperationLoadEventHandler(object sender, EventArgs e)
		{
			// Runs on Shown. The entry for currentAddress exists because
			// ShowCompFrequencyOperationForm stores it just before ShowDialog; a missing one would
			// hand null to SetFormItemInitState.
			CompFrequencyOperationModel initfreqSetStatus = this.SafeGetValueFromDictionary(compFrequencyStatusDic, currentAddress);
			this.SetFormItemInitState(initfreqSetStatus);

		}

		/// <summary>
		/// Change ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChangeButtonClicked(object sender, System.EventArgs e)
		{
			// Picking the same address does nothing; a different one is taken only if
			// CheckIsTargetOcUnit accepts it, otherwise E00704 is shown and the form stays on the
			// old address.
			int addr = MainteAppliCommon.CallChangeAdrForm(this.currentAddress);
			if (addr != this.currentAddress)
			{
				if (compFrequencyOperation.CheckIsTargetOcUnit(addr))
				{
					// 切替前
					CompFrequencyOperationModel initSetFreqStatus = this.SafeGetValueFromDictionary(compFrequencyStatusDic, currentAddress);
					LevStatusModel[] initLevStatus = this.SafeGetValueFromDictionary(sendedLevLatestStatusDic, currentAddress);

					// 切替後
					CompFrequencyOperationModel ChangedSetFreqStatus;
					LevStatusModel[] latestLEVStatus = new LevStatusModel[compFrequencyOperation.LEV_COUNT];

					// Same release-then-monitor sequence as the first display. On Cancel or NG the
					// form stays on the old address, and ReleaseLEVOperation has already shown any
					// error.
					if (this.ReleaseLEVOperation(addr, out latestLEVStatus) == ReleaseLEVResult.OK)
					{
						// currentAddress changes only after this query succeeds, so a failure
						// leaves the display, the cache and later sends bound to the previous
						// address.
						if (this.compFrequencyOperation.MonitorCompFrequency(addr, out ChangedSetFreqStatus))
						{
							// 初期表示するアドレスを切替
							currentAddress = addr;
							this.SafeSetValueToDictionary(compFrequencyStatusDic, currentAddress, ChangedSetFreqStatus);

							// 画面初期化
							this.SetFormItemInitState(compFrequencyStatusDic[currentAddress]);

						}
						else
						{
							// 表示の切替を中止
							MessageForm.Show(MessageForm.MessageCode.E00702);
							return;
						}
					}
					else
					{
						// 表示の切替を中止
						return;
					}
					return;
				}
                else
                {
                    // 対象外のOCが指定された場合
                    MessageForm.Show(MessageForm.MessageCode.E00704);
                }
			}
		}

        /// <summary>
        /// 増減ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void ButtonFreChangeClicked(object sender, System.EventArgs e)
		{
            System.Windows.Forms.Button buttonClicked = sender as System.Windows.Forms.Button;

            // Tag holds the step as text ("+10", "+2", "-2" or "-10"), and int.Parse accepts the
            // leading plus. The sum is then clamped: 995 + 10 = 1005 becomes 999, and 1 - 2 = -1
            // becomes 0.
            currentFrequency += int.Parse((string)buttonClicked.Tag);
            if (currentFrequency > FREQ_MAX)
            {
                currentFrequency = FREQ_MAX;
            }
            //入力値がマイナスなら0を表示
            else if (currentFrequency < FREQ_MIN)
            {
                currentFrequency = FREQ_MIN;
            }

            this.fdataFrequency.Text = currentFrequency.ToString();
		}

		/// <summary>
		/// 設置ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SendButtonClicked(object sender, System.EventArgs e)
		{
			bool isFixed = false;
			CompFrequencyOperationModel sendRequest = new CompFrequencyOperationModel();
            // A checked Invalid radio means IsFixed true. Frequency is whatever currentFrequency
            // holds, which is 0 if no step button was pressed since the last reinitialisation.
            isFixed = this.setFrequencyInvalid.Checked;
            sendRequest.IsFixed = isFixed;
			sendRequest.Frequency = currentFrequency;

			// Goes to currentAddress, the address whose frequency query last succeeded.
			MnetCommandAnalyzerResult reseltSend = this.compFrequencyOperation.SendCompFrequency(currentAddress, sendRequest);

			switch (reseltSend)
			{
				case MnetCommandAnalyzerResult.OK:
					{
						// The cache is updated only on OK. NG_NoAnswer and NG_BadAnswer leave it unchanged, and
						// any other result shows no message.
						this.SafeSetValueToDictionary(compFrequencyStatusDic, currentAddress, sendRequest);

						// 過去の表示設定を送信内容で必要に応じて差し替え、
						MessageForm.Show(MessageForm.MessageCode.I00701);
					}
					break;
				case MnetCommandAnalyzerResult.NG_NoAnswer:
					MessageForm.Show(MessageForm.MessageCode.E00702);
					break;
				case MnetCommandAnalyzerResult.NG_BadAnswer:
					MessageForm.Show(MessageForm.MessageCode.E00703);
					break;
			}
		}

		/// <summary>
		/// Close ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CloseButtonClicked(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion - コントロールイベント -

		#region ◆ 公開メソッド ◆

		/// <summary>
		/// CompFrequencyOperationForm 表示
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="addressList"></param>
		/// <param name="sendedLevStatusDic"></param>
		/// <param name="compFrequencyStatusDic"></param>
		/// <returns>取得結果</returns>
		public System.Windows.Forms.DialogResult ShowCompFrequencyOperationForm(System.Windows.Forms.IWin32Window owner, int[] addressList, ref Dictionary<int, LevStatusModel[]> sendedLevStatusDic, ref Dictionary<int, CompFrequencyOperationModel> compFrequencyStatusDic)
		{
			DialogResult result = DialogResult.Abort;

			// The passed dictionaries are kept by reference, so entries this form adds or replaces
			// land in the caller's own dictionaries.
			this.sendedLevLatestStatusDic = sendedLevStatusDic;
			this.compFrequencyStatusDic = compFrequencyStatusDic;

			// GetTargetOcUnit reports no usable address with INVALID_VALUE (999), which leads to
			// E00701 and an Abort result without showing the dialog.
			int addr = compFrequencyOperation.GetTargetOcUnit(addressList);

			if (addr != INVALID_VALUE)
			{
				CompFrequencyOperationModel compFrequencyStatus;
				LevStatusModel[] latestLEVStatus = new LevStatusModel[compFrequencyOperation.LEV_COUNT];

				// On Cancel or NG from the release step nothing more is shown here and the result
				// stays Abort; ReleaseLEVOperation reports its own NG errors.
				if (this.ReleaseLEVOperation(addr, out latestLEVStatus) == ReleaseLEVResult.OK)
				{
					if (this.compFrequencyOperation.MonitorCompFrequency(addr, out compFrequencyStatus))
					{
						this.currentAddress = addr;
						this.SafeSetValueToDictionary(this.compFrequencyStatusDic, this.currentAddress, compFrequencyStatus);

						// ShowDialog blocks until the form closes. The result is OK however the
						// user closes it, so OK only means the dialog was shown.
						this.ShowDialog(owner);
						result = DialogResult.OK;
					}
					else
					{
						MessageForm.Show(MessageForm.MessageCode.E00702);
					}
				}
			}
			else
			{
				MessageForm.Show(MessageForm.MessageCode.E00701);
			}

			return result;
		}
		#endregion - 公開メソッド -

		#region ◆ 参照・更新系メソッド ◆

		/// <summary>
		/// 表示パートの初期化処理
		/// </summary>
		/// <param name="freqSetStatus"></param>
		private void SetFormItemInitState(CompFrequencyOperationModel freqSetStatus)
		{
			this.Data_AddressNum.Text = this.currentAddress.ToString();
			// Looks up UnitAttributeInfo by currentAddress, so currentAddress has to be set before
			// this call.
			this.Data_AddressName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.currentAddress].AttributeName;

			// 表示を初期化
			this.currentFrequency = 0;
			this.fdataFrequency.Text = "";

			//状態に合わせたRaidioButtonにするのみ
			if (freqSetStatus.IsFixed)
			{
                setFrequencyInvalid.Checked = true;
			}
			else
			{
                setFrequencyValid.Checked = true;

            }
		}

		/// <summary>
		/// リリースLEV問い合わせメソッド
		/// </summary>
		/// <param name="address">アドレス</param>
		/// <param name="latestLEVStatus">結果</param>
		/// <returns></returns>
		private ReleaseLEVResult ReleaseLEVOperation(int address, out LevStatusModel[] latestLEVStatus)
		{
			// MonitorLEV fills both arrays by ref. On success releasedLevNumbers has to come back
			// as an array, empty when nothing is released, because its Length is read without a
			// null check.
			latestLEVStatus = new LevStatusModel[this.compFrequencyOperation.LEV_COUNT];
			int[] releasedLevNumbers = null;
			if (this.compFrequencyOperation.MonitorLEV(address, ref latestLEVStatus, ref releasedLevNumbers))
			{
				// With no released LEVs the result is OK without a prompt. Otherwise Q00701 is
				// asked: No gives Cancel, and Yes sends SetFixedReleaseLev, where a result with
				// neither NG flag also ends in OK.
				if (releasedLevNumbers.Length != 0)
				{
					if (MessageForm.Show(MessageForm.MessageCode.Q00701) == DialogResult.Yes)
					{
						MnetCommandAnalyzerResult fixedReleaseLevResult = this.compFrequencyOperation.SetFixedReleaseLev(address, releasedLevNumbers);
						// The result is tested as bit flags, with NG_NoAnswer checked before NG_BadAnswer, so a
						// value carrying both shows E00702.
						if ((fixedReleaseLevResult & MnetCommandAnalyzerResult.NG_NoAnswer) == MnetCommandAnalyzerResult.NG_NoAnswer)
						{
							MessageForm.Show(MessageForm.MessageCode.E00702);
							return ReleaseLEVResult.NG;
						}
						if ((fixedReleaseLevResult & MnetCommandAnalyzerResult.NG_BadAnswer) == MnetCommandAnalyzerResult.NG_BadAnswer)
						{
							MessageForm.Show(MessageForm.MessageCode.E00705);
							return ReleaseLEVResult.NG;
						}
					}
					else
					{
						// 操作要求の送信を中止して処理終了
						return ReleaseLEVResult.Cancel;
					}
				}
			}
			else
			{
				// A failed LEV query is reported with E00702, the same code used for a failed
				// frequency query.
				MessageForm.Show(MessageForm.MessageCode.E00702);
				return ReleaseLEVResult.NG;
			}

			return ReleaseLEVResult.OK;
		}

		/// <summary>
		/// Dictionaryに対する安全な値取得メソッド
		/// </summary>
		/// <typeparam name="TDictionaryItem">Dictionaryクラスを表すジェネリック型のインスタンス</typeparam>
		/// <param name="dictionary"></param>
		/// <param name="address"></param>
		/// <returns></returns>
		private TDictionaryItem SafeGetValueFromDictionary<TDictionaryItem>(Dictionary<int, TDictionaryItem> dictionary, int address)
		{
			// For a missing key this returns default(TDictionaryItem), which is null for the
			// LevStatusModel[] array and for any class type.
			TDictionaryItem safedValue = default(TDictionaryItem);
			if (dictionary.ContainsKey(address))
			{
				safedValue = dictionary[address];
			}
			return safedValue;
		}

		/// <summary>
		/// Dictionaryに対する安全な値設定メソッド
		/// </summary>
		/// <typeparam name="TDictionaryItem">Dictionaryクラスを表すジェネリック型のインスタンス</typeparam>
		/// <param name="dictionary"></param>
		/// <param name="address"></param>
		/// <param name="requestInfo"></param>
		private void SafeSetValueToDictionary<TDictionaryItem>(Dictionary<int, TDictionaryItem> dictionary, int address, TDictionaryItem requestInfo)
		{
			// Adds a new key or overwrites an existing one, so the last write for an address wins.
			if (dictionary.ContainsKey(address))
			{
				dictionary[address] = requestInfo;
			}
			else
			{
				dictionary.Add(address, requestInfo);
			}
		}
		#endregion - 参照・更新系メソッド -

		#region ◆ windows フォームデザイナで生成されたコード ◆

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on the explicit Dispose path, not from
			// finalization, before the base form releases its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompFrequencyOperationForm));
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Data_AddressName = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.Label_HeaderAdressDisp = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.Data_AddressNum = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.Label_HeaderAdress = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.panel = new System.Windows.Forms.Panel();
			this.setFrequencyValid = new System.Windows.Forms.RadioButton();
			this.setFrequencyInvalid = new System.Windows.Forms.RadioButton();
			this.labelfrequencyRangeMax = new System.Windows.Forms.Label();
			this.labelfrequencyRangeMin = new System.Windows.Forms.Label();
			this.buttonFreDown10 = new System.Windows.Forms.Button();
			this.buttonFreDown2 = new System.Windows.Forms.Button();
			this.buttonFreUp10 = new System.Windows.Forms.Button();
			this.buttonFreUp2 = new System.Windows.Forms.Button();
			this.fdataFrequency = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.labelFrequency = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
			this.Button_Send = new System.Windows.Forms.Button();
			this.Button_Close = new System.Windows.Forms.Button();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_Cancel
			// 
			resources.ApplyResources(this.Button_Cancel, "Button_Cancel");
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			this.Button_Cancel.Click += new System.EventHandler(this.ChangeButtonClicked);
			// 
			// Data_AddressName
			// 
			this.Data_AddressName.BackColor = System.Drawing.SystemColors.Window;
			this.Data_AddressName.BackColor2 = System.Drawing.SystemColors.Window;
			this.Data_AddressName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.Data_AddressName, "Data_AddressName");
			this.Data_AddressName.Name = "Data_AddressName";
			// 
			// Label_HeaderAdressDisp
			// 
			this.Label_HeaderAdressDisp.BackColor = System.Drawing.SystemColors.Window;
			this.Label_HeaderAdressDisp.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.Label_HeaderAdressDisp.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.Label_HeaderAdressDisp, "Label_HeaderAdressDisp");
			this.Label_HeaderAdressDisp.Name = "Label_HeaderAdressDisp";
			// 
			// Data_AddressNum
			// 
			this.Data_AddressNum.BackColor = System.Drawing.SystemColors.Window;
			this.Data_AddressNum.BackColor2 = System.Drawing.SystemColors.Window;
			this.Data_AddressNum.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.Data_AddressNum, "Data_AddressNum");
			this.Data_AddressNum.Name = "Data_AddressNum";
			// 
			// Label_HeaderAdress
			// 
			this.Label_HeaderAdress.BackColor = System.Drawing.SystemColors.Window;
			this.Label_HeaderAdress.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.Label_HeaderAdress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.Label_HeaderAdress, "Label_HeaderAdress");
			this.Label_HeaderAdress.Name = "Label_HeaderAdress";
			// 
			// panel
			// 
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel.Controls.Add(this.setFrequencyValid);
			this.panel.Controls.Add(this.setFrequencyInvalid);
			this.panel.Controls.Add(this.labelfrequencyRangeMax);
			this.panel.Controls.Add(this.labelfrequencyRangeMin);
			this.panel.Controls.Add(this.buttonFreDown10);
			this.panel.Controls.Add(this.buttonFreDown2);
			this.panel.Controls.Add(this.buttonFreUp10);
			this.panel.Controls.Add(this.buttonFreUp2);
			this.panel.Controls.Add(this.fdataFrequency);
			this.panel.Controls.Add(this.labelFrequency);
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// setFrequencyValid
			// 
			resources.ApplyResources(this.setFrequencyValid, "setFrequencyValid");
			this.setFrequencyValid.Name = "setFrequencyValid";
			this.setFrequencyValid.TabStop = true;
			this.setFrequencyValid.UseVisualStyleBackColor = true;
			// 
			// setFrequencyInvalid
			// 
			resources.ApplyResources(this.setFrequencyInvalid, "setFrequencyInvalid");
			this.setFrequencyInvalid.Name = "setFrequencyInvalid";
			this.setFrequencyInvalid.TabStop = true;
			this.setFrequencyInvalid.UseVisualStyleBackColor = true;
			// 
			// labelfrequencyRangeMax
			// 
			resources.ApplyResources(this.labelfrequencyRangeMax, "labelfrequencyRangeMax");
			this.labelfrequencyRangeMax.Name = "labelfrequencyRangeMax";
			// 
			// labelfrequencyRangeMin
			// 
			resources.ApplyResources(this.labelfrequencyRangeMin, "labelfrequencyRangeMin");
			this.labelfrequencyRangeMin.Name = "labelfrequencyRangeMin";
			// 
			// buttonFreDown10
			// 
			this.buttonFreDown10.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
			resources.ApplyResources(this.buttonFreDown10, "buttonFreDown10");
			this.buttonFreDown10.Name = "buttonFreDown10";
			this.buttonFreDown10.Tag = "-10";
			this.buttonFreDown10.UseVisualStyleBackColor = true;
			this.buttonFreDown10.Click += new System.EventHandler(this.ButtonFreChangeClicked);
			// 
			// buttonFreDown2
			// 
			this.buttonFreDown2.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
			resources.ApplyResources(this.buttonFreDown2, "buttonFreDown2");
			this.buttonFreDown2.Name = "buttonFreDown2";
			this.buttonFreDown2.Tag = "-2";
			this.buttonFreDown2.UseVisualStyleBackColor = true;
			this.buttonFreDown2.Click += new System.EventHandler(this.ButtonFreChangeClicked);
			// 
			// buttonFreUp10
			// 
			this.buttonFreUp10.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
			resources.ApplyResources(this.buttonFreUp10, "buttonFreUp10");
			this.buttonFreUp10.Name = "buttonFreUp10";
			this.buttonFreUp10.Tag = "+10";
			this.buttonFreUp10.UseVisualStyleBackColor = true;
			this.buttonFreUp10.Click += new System.EventHandler(this.ButtonFreChangeClicked);
			// 
			// buttonFreUp2
			// 
			this.buttonFreUp2.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
			resources.ApplyResources(this.buttonFreUp2, "buttonFreUp2");
			this.buttonFreUp2.Name = "buttonFreUp2";
			this.buttonFreUp2.Tag = "+2";
			this.buttonFreUp2.UseVisualStyleBackColor = true;
			this.buttonFreUp2.Click += new System.EventHandler(this.ButtonFreChangeClicked);
			// 
			// fdataFrequency
			// 
			this.fdataFrequency.BackColor = System.Drawing.SystemColors.Window;
			this.fdataFrequency.BackColor2 = System.Drawing.SystemColors.Window;
			this.fdataFrequency.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.fdataFrequency, "fdataFrequency");
			this.fdataFrequency.Name = "fdataFrequency";
			// 
			// labelFrequency
			// 
			this.labelFrequency.BackColor = System.Drawing.SystemColors.Window;
			this.labelFrequency.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.labelFrequency.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this.labelFrequency, "labelFrequency");
			this.labelFrequency.Name = "labelFrequency";
			// 
			// Button_Send
			// 
			resources.ApplyResources(this.Button_Send, "Button_Send");
			this.Button_Send.Name = "Button_Send";
			this.Button_Send.UseVisualStyleBackColor = true;
			this.Button_Send.Click += new System.EventHandler(this.SendButtonClicked);
			// 
			// Button_Close
			// 
			resources.ApplyResources(this.Button_Close, "Button_Close");
			this.Button_Close.Name = "Button_Close";
			this.Button_Close.UseVisualStyleBackColor = true;
			this.Button_Close.Click += new System.EventHandler(this.CloseButtonClicked);
			// 
			// CompFrequencyOperationForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.Button_Close);
			this.Controls.Add(this.Button_Send);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.Data_AddressName);
			this.Controls.Add(this.Label_HeaderAdressDisp);
			this.Controls.Add(this.Data_AddressNum);
			this.Controls.Add(this.Label_HeaderAdress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CompFrequencyOperationForm";
			this.Shown += new System.EventHandler(this.FreqOperationLoadEventHandler);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion - windows フォームデザイナで生成されたコード -
		#endregion - メソッド -
	}
}
