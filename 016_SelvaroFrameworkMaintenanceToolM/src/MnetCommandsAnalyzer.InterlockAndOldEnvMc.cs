/*
 * Checks and decodes M-NET reply strings for environment, interlock, old-unit and contact monitor
 * and set commands. Every method returns false on a null input. Otherwise it upper-cases the text,
 * wraps it in MnetCommand and compares HD + CM with one MnetRecieveCommands constant. Set replies
 * mostly also require OP[1] to be "0". Monitor replies pull numbers out of fixed OP positions with
 * Conversion.Val, reading them as hex when prefixed with "&H" and as decimal otherwise. The
 * methods share no state. Out parameters are given default values before any check, so a false
 * result still leaves the caller with usable defaults.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	internal static partial class MnetCommandsAnalyzer
	{
		/// <summary>
		/// Succeeds only when the reply matches the channel's upper-alarm set command and OP[1] is
		/// "0". chNumber picks index chNumber - 1, so 1 selects Ch1 and 2 selects Ch2. Any other
		/// number indexes outside the two-element array.
		/// </summary>
		public static bool EnvMcUpperAlarmLevelSetRes(string rcvCmdStr, int chNumber)
		{
			if (rcvCmdStr == null)
				return false;

			var rcvCmdList = new string[] { MnetRecieveCommands.EnvMcCh1UpperAlarmLevelSettingSet, MnetRecieveCommands.EnvMcCh2UpperAlarmLevelSettingSet };
			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == rcvCmdList[chNumber - 1] && mc.OP[1] == "0")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Mirrors EnvMcUpperAlarmLevelSetRes for the lower alarm level, with the same
		/// chNumber-to-index mapping.
		/// </summary>
		public static bool EnvMcLowerAlarmLevelSetRes(string rcvCmdStr, int chNumber)
		{
			if (rcvCmdStr == null)
				return false;

			var rcvCmdList = new string[] { MnetRecieveCommands.EnvMcCh1LowerAlarmLevelSettingSet, MnetRecieveCommands.EnvMcCh2LowerAlarmLevelSettingSet };
			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == rcvCmdList[chNumber - 1] && mc.OP[1] == "0")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Builds one status entry for each of OP[1] through OP[6], read as hex. Bit 0 chooses Run
		/// or Stop and bit 1 chooses Abnormal or Normal. For example, "3" gives Run and Abnormal,
		/// and "2" gives Stop and Abnormal. The list is created first, so on false the caller gets
		/// an empty list rather than null.
		/// </summary>
		public static bool DcInputOperationMonRes(string rcvCmdStr, out List<DcOperationInputStatusModel> inputStatusList)
		{
			inputStatusList = new List<DcOperationInputStatusModel>();

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.DcInputOperationMon)
			{
				for (int i = 1; i <= 6; i++)
				{
					var inputStatus = new DcOperationInputStatusModel();
					// The "&H" prefix makes Conversion.Val parse the operand as hex, so "A"
					// becomes 10.
					int opStatus = (int)Conversion.Val("&H" + mc.OP[i]);

					if ((opStatus & 1) != 0)
						inputStatus.InputState = DcOperationInputStatusModel.InputStatus.Run;
					else
						inputStatus.InputState = DcOperationInputStatusModel.InputStatus.Stop;

					if ((opStatus & 2) != 0)
						inputStatus.AbnormalState = DcOperationInputStatusModel.AbnormalStatus.Abnormal;
					else
						inputStatus.AbnormalState = DcOperationInputStatusModel.AbnormalStatus.Normal;

					inputStatusList.Add(inputStatus);
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// OP[3], OP[4] and OP[5] are joined and read as decimal, with no hex prefix. "01", "23"
		/// and "45" give 12345. On false, time keeps whatever value the caller passed in.
		/// </summary>
		public static bool DcOperationTimeMonRes(string rcvCmdStr, ref int time)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.DcOperationTimeMon)
			{
				time = (int)Conversion.Val(mc.OP[3] + mc.OP[4] + mc.OP[5]);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Indices 1 and 2 of both flag arrays are preset to true, so they keep that value when the
		/// input is null or of another type. Only those two indices are written.
		/// </summary>
		public static bool InterlockOperationModeMonRes(string rcvCmdStr, out InterlockOperationModeModel interlockOpe)
		{
			interlockOpe = new InterlockOperationModeModel();
			for (int i = 1; i <= 2; i++)
			{
				interlockOpe.ProhibitionCmdEnabled[i] = true;
				interlockOpe.OperationInAbnormalPermitted[i] = true;
			}

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockOperationModeMon)
			{
				// For each of OP[1] and OP[2], read as hex, bit 0 is inverted: when it is set,
				// ProhibitionCmdEnabled becomes false. Bit 1 maps straight onto
				// OperationInAbnormalPermitted. "1" gives prohibition false and abnormal-operation
				// false.
				for (int rac = 1; rac <= 2; rac++)
				{
					int opStatus = (int)Conversion.Val("&H" + mc.OP[rac]);

					if ((opStatus & 1) != 0)
						interlockOpe.ProhibitionCmdEnabled[rac] = false;
					else
						interlockOpe.ProhibitionCmdEnabled[rac] = true;

					if ((opStatus & 2) != 0)
						interlockOpe.OperationInAbnormalPermitted[rac] = true;
					else
						interlockOpe.OperationInAbnormalPermitted[rac] = false;
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// interval starts at 0, so a null or mismatched reply returns false with 0, not null.
		/// </summary>
		public static bool InterlockIntervalMonRes(string rcvCmdStr, out int? interval)
		{
			interval = 0;
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockIntervalMon)
			{
				// When OP[1] is "1", OP[2] and OP[3] form one hex number, so "01" and "2C" give
				// 0x012C = 300. Any other OP[1] yields null, and the method still returns true.
				if (mc.OP[1] == "1")
					interval = (int)Conversion.Val("&H" + mc.OP[2] + mc.OP[3]);
				else
					interval = null;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// interlockOpe stays null unless OP[2] is "1", yet a matching reply returns true either
		/// way. Callers must therefore test the model for null, not only the return value.
		/// </summary>
		public static bool MNetInterlockOperationMonRes(string rcvCmdStr, ValueDisplayTypeModel.TempDisplayType currentType, out InterlockOperationModel interlockOpe)
		{
			interlockOpe = null;

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockMNetOperationMon)
			{
				if (mc.OP[2] == "1")
				{
					interlockOpe = new InterlockOperationModel();
					interlockOpe.SendInterval = (int)Conversion.Val("&H" + mc.OP[3]);
					interlockOpe.InterlockAddress = (int)Conversion.Val("&H" + mc.OP[4]);
					interlockOpe.DetectionChNumber = (int)Conversion.Val("&H" + mc.OP[6]);
					interlockOpe.Condition = InterlockOperationModel.ParseInterlockConditionHexCode(mc.OP[7]);
					// OP[8] carries both threshold setting values: element 0 belongs to the upper
					// threshold and element 1 to the lower.
					interlockOpe.UpperThresholdSetting = InterlockOperationModel.ParseThresholdSettingHexCode(mc.OP[8])[0];
					interlockOpe.LowerThresholdSetting = InterlockOperationModel.ParseThresholdSettingHexCode(mc.OP[8])[1];
					interlockOpe.MeasCategory = EnvMcUtility.ParseCommonUnitCode(mc.OP[9]);
					// The thresholds are decoded from OP[10] + OP[11] and OP[12] + OP[13].
					// Decoding needs the setting values and MeasCategory, so those must be
					// assigned before these two lines.
					interlockOpe.UpperThreshold = InterlockOperationModel.ParseThresholdBcdCode(mc.OP[10] + mc.OP[11], interlockOpe.UpperThresholdSetting, currentType, interlockOpe.MeasCategory);
					interlockOpe.LowerThreshold = InterlockOperationModel.ParseThresholdBcdCode(mc.OP[12] + mc.OP[13], interlockOpe.LowerThresholdSetting, currentType, interlockOpe.MeasCategory);
					// Conversion.Val returns a double, so dividing by 10 keeps the fraction: "25"
					// becomes 2.5 before it is converted for the current display type.
					interlockOpe.Differential = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentType, Conversion.Val(mc.OP[14]) / 10);
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// The model is created before the null check, so a false result still gives a non-null,
		/// empty model.
		/// </summary>
		public static bool InterlockOperationCmdMonRes(string rcvCmdStr, out InterlockOperationCmdModel interlockOpeCmd)
		{
			interlockOpeCmd = new InterlockOperationCmdModel();
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockOperationCmdMon)
			{
				// OP[5] is the hex operand count. OP[6] and OP[7] are the HD and CM of the command
				// carried inside this reply. MnetCmd keeps the upper-cased text from character 14
				// onward.
				interlockOpeCmd.OperandCount = (int)Conversion.Val("&H" + mc.OP[5]);
				interlockOpeCmd.HD = mc.OP[6];
				interlockOpeCmd.CM = mc.OP[7];
				interlockOpeCmd.Category = InterlockOperationCmdModel.ParseMnetCmdHdCmStr(mc.OP[6] + mc.OP[7]);
				interlockOpeCmd.MnetCmd = rcvCmdStr.ToUpper().Substring(14);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// A matching reply counts as accepted only when OP[1] is "0".
		/// </summary>
		public static bool InterlockOperationModeRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockOperationModeSet && mc.OP[1] == "0")
				return true;
			else
				return false;
		}

		public static bool InterlockIntervalRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockIntervalSet && mc.OP[1] == "0")
				return true;
			else
				return false;
		}

		public static bool InterlockMNetOperationRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockMNetOperationSet && mc.OP[1] == "0")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Unlike the other interlock set replies, this one is accepted on a header match alone,
		/// whatever its operands hold.
		/// </summary>
		public static bool InterlockOperationCmdRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockOperationCmdSet)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Only the reply type is confirmed here; no operands are decoded.
		/// </summary>
		public static bool InterlockErrorReportSettingMonRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockErrorReportSettingMon)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Only the reply type is confirmed here; no operands are decoded.
		/// </summary>
		public static bool InterlockContactOperationMonRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockContactOperationMon)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Accepted on a header match alone; no operand is compared with "0".
		/// </summary>
		public static bool InterlockErrorReportSettingRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockErrorReportSettingSet)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Accepted on a header match alone; no operand is compared with "0".
		/// </summary>
		public static bool InterlockContactOperationRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.InterlockContactOperationSet)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Confirms the reply type only.
		/// </summary>
		public static bool OldMeasMcTimeZoneSettingMonRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OldMeasMcTimeZoneSettingMon)
				return true;
			else
				return false;
		}

		/// <summary>
		/// OP[2], OP[3], OP[4] and OP[6] are each read as hex into the four outputs. OP[5] is
		/// skipped.
		/// </summary>
		public static bool OldEnvMcIOTypeMonRes(string rcvCmdStr, out int ioType, out int unitTypeCode, out int tebleNo, out int unitCode)
		{
			ioType = 0;
			unitTypeCode = 0;
			tebleNo = 0;
			unitCode = 0;

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OldMcIOClassificationMon)
			{
				ioType = (int)Conversion.Val("&H" + mc.OP[2]);
				unitTypeCode = (int)Conversion.Val("&H" + mc.OP[3]);
				tebleNo = (int)Conversion.Val("&H" + mc.OP[4]);
				unitCode = (int)Conversion.Val("&H" + mc.OP[6]);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Each output joins two operands into one hex number. "12" and "34" give 0x1234 = 4660.
		/// bitData comes from OP[2] and OP[3], and bitDataOpt from OP[4] and OP[5].
		/// </summary>
		public static bool OldEnvMcGeneralPurposeInputMonRes(string rcvCmdStr, out int bitData, out int bitDataOpt)
		{
			bitData = 0;
			bitDataOpt = 0;

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.GeneralPurposeInputMon)
			{
				bitData = (int)Conversion.Val("&H" + mc.OP[2] + mc.OP[3]);
				bitDataOpt = (int)Conversion.Val("&H" + mc.OP[4] + mc.OP[5]);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// bitData joins OP[2] and OP[3] as hex, as in OldEnvMcGeneralPurposeInputMonRes.
		/// </summary>
		public static bool OldEnvMcGeneralPurposeOutputMonRes(string rcvCmdStr, out int bitData)
		{
			bitData = 0;

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OldEnvMcGeneralPurposeOutputMon)
			{
				bitData = (int)Conversion.Val("&H" + mc.OP[2] + mc.OP[3]);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// value joins OP[4] and OP[5] as decimal, so "01" and "23" give 123. unitCode reads OP[6]
		/// as hex.
		/// </summary>
		public static bool OldEnvMcMeasurementMonRes(string rcvCmdStr, out int value, out int unitCode)
		{
			value = 0;
			unitCode = 0;

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OldEnvMcMeasurementMon)
			{
				value = (int)Conversion.Val(mc.OP[4] + mc.OP[5]);
				unitCode = (int)Conversion.Val("&H" + mc.OP[6]);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// chNo is OP[1] and mode is OP[3], both read as hex. The two settings follow as
		/// consecutive blocks of five operands, OP[4]–OP[8] and OP[9]–OP[13]. Each block holds four
		/// decimal values and then a hex unit code.
		/// </summary>
		public static bool OldEnvMcInterlockSettingMonRes(string rcvCmdStr, out int chNo, out int mode, out OldEnvMcInterlockSettingModel setting1, out OldEnvMcInterlockSettingModel setting2)
		{
			chNo = 0;
			mode = 0;
			setting1 = null;
			setting2 = null;

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OldEnvMcInterlockSettingMon)
			{
				chNo = (int)Conversion.Val("&H" + mc.OP[1]);
				mode = (int)Conversion.Val("&H" + mc.OP[3]);

				setting1 = new OldEnvMcInterlockSettingModel();
				setting1.ValueUpper = (int)Conversion.Val(mc.OP[4]);
				setting1.ValueLower = (int)Conversion.Val(mc.OP[5]);
				setting1.DiffUpper = (int)Conversion.Val(mc.OP[6]);
				setting1.DiffLower = (int)Conversion.Val(mc.OP[7]);
				setting1.UnitCode = (int)Conversion.Val("&H" + mc.OP[8]);

				setting2 = new OldEnvMcInterlockSettingModel();
				setting2.ValueUpper = (int)Conversion.Val(mc.OP[9]);
				setting2.ValueLower = (int)Conversion.Val(mc.OP[10]);
				setting2.DiffUpper = (int)Conversion.Val(mc.OP[11]);
				setting2.DiffLower = (int)Conversion.Val(mc.OP[12]);
				setting2.UnitCode = (int)Conversion.Val("&H" + mc.OP[13]);

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Accepted only with OP[1] equal to "0".
		/// </summary>
		public static bool OldEnvMcInterlockSettingRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OldEnvMcInterlockSettingSet && mc.OP[1] == "0")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Confirms the reply type only.
		/// </summary>
		public static bool DebugDataMonRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.DebugDataMon)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Checks against ErrorHistoryMon, the same constant VdAbnormalCodeMonRes decodes, so any
		/// error-history reply passes here.
		/// </summary>
		public static bool AbnormalityCodeMonRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.ErrorHistoryMon)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Confirms the reply type only.
		/// </summary>
		public static bool ResetAbnormalityRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.ResetAbnormality)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Compares against GeneralPurposeInputMon, the same constant used by
		/// OldEnvMcGeneralPurposeInputMonRes and VdGeneralInputMonRes.
		/// </summary>
		public static bool OldDDCOnsiteInputMonRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.GeneralPurposeInputMon)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Confirms the reply type only.
		/// </summary>
		public static bool OcOperationControlRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OcOperationControl)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Confirms the reply type only.
		/// </summary>
		public static bool AirInterlockingDeviceControlRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.AirInterlockingDeviceControl)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Both arrays hold ten slots and are created before any check. On false their entries keep
		/// the enum's default value.
		/// </summary>
		public static bool HardWareMonRes(string rcvCmdStr, out OldCdSlot.IOSetting[] currentSetting, out OldCdSlot.IOSetting[] nextSetting)
		{
			currentSetting = new OldCdSlot.IOSetting[10];
			nextSetting = new OldCdSlot.IOSetting[10];

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.HardWareMon)
			{
				// Each 10-bit mask takes its low 8 bits from one operand and bits 8–9 from the low
				// two bits of another. With OP[4] = "05" and OP[6] = "02", data1 is 0x205, which
				// marks slots 0, 2 and 9. data1 and data3 come from OP[4], OP[6], OP[8] and
				// OP[10]. data2 and data4 come from OP[5], OP[7], OP[9] and OP[11].
				int buf = 0;
				int temp1 = 0;
				buf = (int)Conversion.Val("&H" + mc.OP[4]);
				temp1 = (int)Conversion.Val("&H" + mc.OP[6]) & 3;
				int data1 = (temp1 << 8) | buf;
				buf = (int)Conversion.Val("&H" + mc.OP[5]);
				temp1 = (int)Conversion.Val("&H" + mc.OP[7]) & 3;
				int data2 = (temp1 << 8) | buf;
				buf = (int)Conversion.Val("&H" + mc.OP[8]);
				temp1 = (int)Conversion.Val("&H" + mc.OP[10]) & 3;
				int data3 = (temp1 << 8) | buf;
				buf = (int)Conversion.Val("&H" + mc.OP[9]);
				temp1 = (int)Conversion.Val("&H" + mc.OP[11]) & 3;
				int data4 = (temp1 << 8) | buf;
				// A slot's bit in data1 says whether it is used at all. Only then does its bit in
				// data3 choose Output or Input; an unused slot is None.
				for (int i = 0; i < 10; i++)
				{
					if (((data1 >> i) & 1) == 1)
					{
						if (((data3 >> i) & 1) == 1)
							currentSetting[i] = OldCdSlot.IOSetting.Output;
						else
							currentSetting[i] = OldCdSlot.IOSetting.Input;
					}
					else
						currentSetting[i] = OldCdSlot.IOSetting.None;
				}
				// Same decoding for the next setting, using data2 for use and data4 for direction.
				for (int i = 0; i < 10; i++)
				{
					if (((data2 >> i) & 1) == 1)
					{
						if (((data4 >> i) & 1) == 1)
							nextSetting[i] = OldCdSlot.IOSetting.Output;
						else
							nextSetting[i] = OldCdSlot.IOSetting.Input;
					}
					else
						nextSetting[i] = OldCdSlot.IOSetting.None;
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Six contact objects are created before the null check, so a false result still yields
		/// six default entries, not nulls.
		/// </summary>
		public static bool ContactAssignmentMonRes(string rcvCmdStr, out OldCdContact[] contactSetting)
		{
			contactSetting = new OldCdContact[6];
			for (int i = 0; i < 6; i++)
				contactSetting[i] = new OldCdContact();

			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.ContactAssignmentMon)
			{
				for (int i = 0; i < 6; i++)
				{
					// Contact i reads its function number from OP[3 + 2i] and its virtual address
					// from the next operand. Contact 0 uses OP[3] and OP[4], and contact 5 uses
					// OP[13] and OP[14].
					int j = 3 + i * 2;
					contactSetting[i].FunctionNumber = (int)Conversion.Val("&H" + mc.OP[j]);
					contactSetting[i].VirtualAddress = (int)Conversion.Val("&H" + mc.OP[j + 1]);
				}
				return true;
			}
			else
				return false;
		}

		public static bool ContactAssignmentSetRes(string rcvCmdStr)
		{
			if (rcvCmdStr == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.ContactAssignmentSet)
				return true;
			else
				return false;
		}

		public static bool VdOperationStatusMonRes(string rcvCmdStr, out OldVdInputOutputModel.ContactState state)
		{
			state = OldVdInputOutputModel.ContactState.None;

			// An empty string is rejected here as well as null.
			if (rcvCmdStr == null || rcvCmdStr == "")
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OperationStatusMon)
			{
				// "0" means Stop and "1" means Run. Any other OP[1] gives None but still returns
				// true.
				if (mc.OP[1] == "0")
					state = OldVdInputOutputModel.ContactState.Stop;
				else if (mc.OP[1] == "1")
					state = OldVdInputOutputModel.ContactState.Run;
				else
					state = OldVdInputOutputModel.ContactState.None;
				return true;
			}
			else
				return false;
		}

		public static bool VdAbnormalCodeMonRes(string rcvCmdStr, OldCdContact.FunctionCategory function, out OldVdInputOutputModel.ContactState state, out int abnormalCode)
		{
			state = OldVdInputOutputModel.ContactState.None;
			abnormalCode = 0;

			if (rcvCmdStr == null || rcvCmdStr == "")
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.ErrorHistoryMon)
			{
				// Only Abnormal1 and Abnormal2 have a comparison code. Any other function returns
				// false even when the reply type matched.
				string cmp;
				if (function == OldCdContact.FunctionCategory.Abnormal1)
					cmp = "A1";
				else if (function == OldCdContact.FunctionCategory.Abnormal2)
					cmp = "A2";
				else
					return false;

				// Bit 2 (value 4) of OP[1], read as hex, must be set before the code is examined.
				// Otherwise the state is Normal.
				int opStatus = (int)Conversion.Val("&H" + mc.OP[1]);
				if ((opStatus & 4) != 0)
				{
					// OP[6] + OP[7] must equal the selected code or "07". A match stores that text
					// as hex, so "A" and "1" give 0xA1 = 161, and "07" gives 7.
					if (mc.OP[6] + mc.OP[7] == cmp || mc.OP[6] + mc.OP[7] == "07")
					{
						state = OldVdInputOutputModel.ContactState.Abnormal;
						abnormalCode = (int)Conversion.Val("&H" + mc.OP[6] + mc.OP[7]);
					}
					else
						state = OldVdInputOutputModel.ContactState.Normal;
				}
				else
					state = OldVdInputOutputModel.ContactState.Normal;

				return true;
			}
			else
				return false;
		}

		public static bool VdGeneralInputMonRes(string rcvCmdStr, out OldVdInputOutputModel.ContactState state)
		{
			state = OldVdInputOutputModel.ContactState.None;

			if (rcvCmdStr == null || rcvCmdStr == "")
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.GeneralPurposeInputMon)
			{
				// Only "0" gives OFF and only "FF" gives ON. Other values give None while still
				// returning true.
				if (mc.OP[5] == "0")
					state = OldVdInputOutputModel.ContactState.OFF;
				else if (mc.OP[5] == "FF")
					state = OldVdInputOutputModel.ContactState.ON;
				else
					state = OldVdInputOutputModel.ContactState.None;
				return true;
			}
			else
				return false;
		}

		public static bool VdOperationMonRes(string rcvCmdStr, OldCdContact.FunctionCategory function, out OldVdInputOutputModel.ContactState state)
		{
			state = OldVdInputOutputModel.ContactState.None;

			// The function is filtered before the input is checked. Anything other than Level,
			// RunPulse or StopPulse returns false with state None.
			if (function != OldCdContact.FunctionCategory.Level && function != OldCdContact.FunctionCategory.RunPulse && function != OldCdContact.FunctionCategory.StopPulse)
				return false;

			if (rcvCmdStr == null || rcvCmdStr == "")
				return false;

			MnetCommand mc = new MnetCommand(rcvCmdStr.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.OperationMon)
			{
				// For Level and RunPulse, OP[1] "0" means OFF. StopPulse inverts this, so "0"
				// means ON.
				if (function == OldCdContact.FunctionCategory.Level || function == OldCdContact.FunctionCategory.RunPulse)
				{
					if (mc.OP[1] == "0")
						state = OldVdInputOutputModel.ContactState.OFF;
					else
						state = OldVdInputOutputModel.ContactState.ON;
				}
				else
				{
					if (mc.OP[1] == "0")
						state = OldVdInputOutputModel.ContactState.ON;
					else
						state = OldVdInputOutputModel.ContactState.OFF;
				}
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// data is filled in place, so the caller must pass a non-null instance unless the
		/// empty-record case below applies.
		/// </summary>
		public static bool MeasureUnitSetMonReqRes(string rcvCommand, ref MeasureCategorySetHistoryModel data)
		{
			if (rcvCommand == null)
				return false;

			MnetCommand mc = new MnetCommand(rcvCommand.ToUpper());
			if (mc.HD + mc.CM == MnetRecieveCommands.MeasureUnitSetMon)
			{
				// Because && binds tighter than ||, this reads as (OP[2] "0" and OP[3] "0") or
				// OP[2] "FF". Either case sets data to null and returns true.
				if (mc.OP[2] == "0" && mc.OP[3] == "0" || mc.OP[2] == "FF")
				{
					data = null;
					return true;
				}

				// The time fields are read as decimal, and OP[2] is an offset added to 2000.
				// DateTime throws ArgumentOutOfRangeException if any field is out of range.
				int year = (int)Conversion.Val(mc.OP[2]) + 2000;
				int month = (int)Conversion.Val(mc.OP[3]);
				int day = (int)Conversion.Val(mc.OP[4]);
				int hour = (int)Conversion.Val(mc.OP[5]);
				int minute = (int)Conversion.Val(mc.OP[6]);
				int second = (int)Conversion.Val(mc.OP[7]);
				data.Time = new DateTime(year, month, day, hour, minute, second);
				data.ChNo = (int)Conversion.Val(mc.OP[8]);
				// OP[9] "1" maps to Temperature and "2" to Humidity. Any other code falls back to
				// None.
				switch (mc.OP[9])
				{
					case "1":
						data.UnitCode = EnvMcMeasurementCategory.Temperature;
						break;
					case "2":
						data.UnitCode = EnvMcMeasurementCategory.Humidity;
						break;
					default:
						data.UnitCode = EnvMcMeasurementCategory.None;
						break;
				}

				return true;
			}
			else
				return false;
		}
	}
}
