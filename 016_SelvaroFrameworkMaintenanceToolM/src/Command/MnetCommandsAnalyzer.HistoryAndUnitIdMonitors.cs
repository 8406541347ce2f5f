/*
 * Parses monitoring responses received over the Mnet link into values and model objects for the
 * maintenance tool. Each public parser builds an MnetCommand from the raw text, checks its header
 * against an expected value from MnetRecieveCommands, MnetStrings or IsExpectedCommand, and then
 * decodes operands by position, usually with VB Val or hex int.Parse. Older parsers report a bool,
 * newer ones an MnetCommandAnalyzerResult that tells a wrong command (NG_NoAnswer) apart from a
 * malformed one (NG_BadAnswer). The unit ID parsers go in two layers: a per-frame parser that
 * decodes one response, and a collector that puts a multi-frame response back together in frame
 * order.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Collections.Generic;
using System.Linq;
using MnetStrings = Selvaro.Framework.CommunicationEngine.Mnet.yu;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command {
	///<summary>
	///Mネット受信コマンドの解析処理
	///</summary>
	internal static partial class MnetCommandsAnalyzer {
		#region DC時運転時間モニタリング要求_分
		/// <summary>
		/// Reads a time value from one response. It returns false on null input or a header
		/// mismatch, and in both cases the ref argument keeps whatever the caller passed in.
		/// </summary>
		public static bool DcOperationTimeMonRes(string rcvCmdStr, ref int time) {
			if (rcvCmdStr == null) {
				return false;
			}
			// The text is upper-cased before parsing, so the header comparison on the next line
			// does not depend on letter case.
			MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
			if (cmd.HD + cmd.CM == MnetRecieveCommands.DcOperationTimeMon) {
				// Operands 3 to 5 are joined into one string and read by Val, and the double
				// result is truncated to int. For example, "0", "1" and "5" become "015", then 15.
				time = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3] + cmd.OP[4] + cmd.OP[5]);
				return true;
			} else {
				return false;
			}
		}
		#endregion DC時運転時間モニタリング要求_分

		#region 過去環境計測値モニタリング要求
		/// <summary>
		/// 過去環境計測値モニタリング要求/応答
		/// </summary>
		/// <param name="rcvCmdStr">受信コマンド文字列</param>
		/// <param name="value">計測値</param>
		/// <param name="unitCode">単位コード</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool OldEnvMcMeasurementMonRes(string rcvCmdStr, out int value, out int unitCode) {
			// Both outputs start at 0, so a rejected response leaves the caller with zeros.
			value = 0;
			unitCode = 0;

			if (rcvCmdStr == null) {
				return false;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
			if (cmd.HD + cmd.CM == MnetRecieveCommands.OldEnvMcMeasurementMon) {
				// Operands 4 and 5 are joined into one number. The unit code on the next line is
				// read with the string from MnetStrings.evs() put before operand 6.
				value = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4] + cmd.OP[5]);
				unitCode = (int)Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + cmd.OP[6]);
				return true;
			} else {
				return false;
			}
		}
		#endregion 過去環境計測値モニタリング要求

		#region 運転状態モニタリング要求（接点）
		/// <summary>
		/// 運転状態モニタリング要求/応答（接点状態）
		/// </summary>
		/// <param name="rcvCmdStr">受信コマンド文字列</param>
		/// <param name="state">接点状態</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool VdOperationStatusMonRes(string rcvCmdStr, out OldVdInputOutputModel.ContactState state) {
			state = OldVdInputOutputModel.ContactState.None;

			// Unlike the neighbouring parsers, this one also rejects an empty string.
			if (rcvCmdStr == null || rcvCmdStr == "") {
				return false;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
			if (cmd.HD + cmd.CM == MnetRecieveCommands.OperationStatusMon) {
				// Operand 1 decides the contact state. A value that matches neither
				// MnetStrings.dvh() nor MnetStrings.ews() gives None but still counts as a
				// successful parse.
				if (cmd.OP[1] == MnetStrings.dvh()) {
					state = OldVdInputOutputModel.ContactState.Stop;
				} else if (cmd.OP[1] == MnetStrings.ews()) {
					state = OldVdInputOutputModel.ContactState.Run;
				} else {
					state = OldVdInputOutputModel.ContactState.None;
				}
				return true;
			} else {
				return false;
			}
		}
		#endregion 運転状態モニタリング要求（接点）

		#region 警報履歴モニタリング要求
		/// <summary>
		/// 関数名： Limit_Alarm_Monitor_req_res
		/// 警報-履歴モニタリング要求/応答
		/// </summary>
		/// <param name="rcvCommand">受信コマンド文字列</param>
		/// <param name="currentType">現在のタイプ</param>
		/// <param name="data">警報履歴情報</param>
		/// <param name="chNo">チャンネル番号</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool LimitAlarmHistoryMonReqRes(string rcvCommand, ValueDisplayTypeModel.TempDisplayType currentType, ref LimitAlarmHistoryModel data, ref int chNo) {

			if (rcvCommand == null) {
				return false;
			}

			MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
			if (cmd.HD + cmd.CM == MnetRecieveCommands.LimitAlarmHistoryMon) {
				// Two forms mean there is no history entry: operand 2 equal to MnetStrings.esj(),
				// or operands 2 and 3 both equal to MnetStrings.dvh(). The method then sets the
				// caller's reference to null and still returns true. Callers must check data for
				// null after a true result.
				if (cmd.OP[2] == MnetStrings.esj()
                    || ((cmd.OP[2] == MnetStrings.dvh()) && (cmd.OP[3] == MnetStrings.dvh()))) {
					data = null;
				} else {
					// On the entry path the caller must pass a non-null data instance, because its
					// fields are written in place. chNo is set only on this path.
					chNo = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[2]);

					// Operands 5 to 10 give year, month, day, hour, minute and second, and the
					// two-digit year is offset by 2000. A zero month or day, or a field out of
					// range, makes the DateTime constructor throw.
					data.Time = new System.DateTime(
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]) + 2000,
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[7]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[8]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[9]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[10]));

					int tmpCodeTable = (int)Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + cmd.OP[3]);
					// The low nibble of the code table packs three categories. Take code 27
					// (0x1B): the low nibble is 0xB, bit 0 is set so the category is Detection,
					// bits 1 and 2 give 0x2 so the level is Level1, and bit 3 is set so the result
					// is Maximum. Bit 4 (0x10) is checked separately below and gives Output.
					int tmpDRLevelMinMax = tmpCodeTable & 0xF;
					// An all-zero nibble sets all three categories to None rather than to
					// Release/Minimum, the values the individual bit checks would give.
					if (tmpDRLevelMinMax == 0) {
						data.DRCategory = LimitAlarmHistoryModel.DetectionRelease.None;
						data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.None;
						data.MinMaxCategory = LimitAlarmHistoryModel.LimitCategory.None;
					} else {
						if ((tmpDRLevelMinMax & 0x00000001) == 0) {
							data.DRCategory = LimitAlarmHistoryModel.DetectionRelease.Release;
						} else {
							data.DRCategory = LimitAlarmHistoryModel.DetectionRelease.Detection;
						}
						// Bits 1 and 2 together select the level. The value 0 falls to the default
						// branch, so detection can be flagged while the level is None.
						switch (tmpDRLevelMinMax & 0x00000006) {
							case 0x00000002:
								data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.Level1;
								break;
							case 0x00000004:
								data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.Level2;
								break;
							case 0x00000006:
								data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.Level3;
								break;
							default:
								data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.None;
								break;
						}
						if ((tmpDRLevelMinMax & 0x00000008) == 0) {
							data.MinMaxCategory = LimitAlarmHistoryModel.LimitCategory.Minimum;
						} else {
							data.MinMaxCategory = LimitAlarmHistoryModel.LimitCategory.Maximum;
						}
					}

					if ((tmpCodeTable & 0x00000010) == 0) {
						data.OutputCategory = LimitAlarmHistoryModel.SwitchOutput.NoOutput;
					} else {
						data.OutputCategory = LimitAlarmHistoryModel.SwitchOutput.Output;
					}

					// The measurement kind from operand 4 is used again below to decide how to
					// scale the value.
					if (cmd.OP[4] == MnetStrings.evb()) {
						data.MeasureCategory = EnvMcMeasurementCategory.Humidity;
					} else if (cmd.OP[4] == MnetStrings.dum()) {
						data.MeasureCategory = EnvMcMeasurementCategory.Temperature;
					} else {
						data.MeasureCategory = EnvMcMeasurementCategory.None;
					}

					string tmpVal = cmd.OP[11] + cmd.OP[12];
					// The marker string from MnetStrings.dwb() means no value was recorded, so
					// MeasuredValue becomes null.
					if (tmpVal == MnetStrings.dwb()) {
						data.MeasuredValue = null;
					} else {
						double dSaveValue;
						// The parsed integer is in tenths, so 235 becomes 23.5.
						dSaveValue = EnvMcUtility.ParseSignedStr(tmpVal) * 0.1;
						if (cmd.OP[4] == MnetStrings.evb()) {
							data.MeasuredValue = dSaveValue;
						} else if (cmd.OP[4] == MnetStrings.dum()) {
							// Humidity values are stored as they are. Temperature values go
							// through ConvertCelToFahUseDispType with the caller's display type,
							// and an unknown kind leaves the value null.
							data.MeasuredValue = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dSaveValue);
						} else {
							data.MeasuredValue = null;
						}
					}
				}

				return true;
			} else {

				return false;
			}
		}
		#endregion 警報履歴モニタリング要求

		#region インターロック履歴モニタリング要求
		public static bool InterlockHistoryMonReqRes(string rcvCommand, ref InterlockHistoryModel data) {
			if (rcvCommand == null) {
				return false;
			}

			MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
			if (cmd.HD + cmd.CM == MnetRecieveCommands.InterlockHistoryMon) {
				// Only the MnetStrings.esj() marker in operand 2 means there is no entry. As in
				// the alarm parser, data is then nulled and the method still returns true.
				if (cmd.OP[2] == MnetStrings.esj()) {
					data = null;
				} else {
					// The entry number is read with the MnetStrings.evs() prefix, and the
					// timestamp on the next lines uses operands 3 to 8 with the year offset by
					// 2000.
					data.No = (int)Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + cmd.OP[2]);
					data.Time = new System.DateTime(
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[3]) + 2000,
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[4]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[7]),
						(int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[8])
					);

					int tmpCodeTable = (int)Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + cmd.OP[9]);
					// Bit 4 clear means MNET output, and only then does bit 3 carry the MNET
					// response. With bit 4 set the output is Point and the response is None. Take
					// code 10 (0x0A): bit 4 is clear so the output is MNET, bit 3 is set so the
					// response is Abnormal, and the low bits are 0b10 so the result is Link.
					if ((tmpCodeTable & 0x00000010) == 0) {
						data.OutputCategory = InterlockHistoryModel.InterlockOutputCategory.MNET;
						if ((tmpCodeTable & 0x000000008) == 0) {
							data.MOutputRes = InterlockHistoryModel.MNETOutputResponse.Normal;
						} else {
							data.MOutputRes = InterlockHistoryModel.MNETOutputResponse.Abnormal;
						}
					} else {
						data.OutputCategory = InterlockHistoryModel.InterlockOutputCategory.Point;
						data.MOutputRes = InterlockHistoryModel.MNETOutputResponse.None;
					}

					// The two low bits map 2 to Link and 1 to Unlink. Both 0 and 3 give None.
					if ((tmpCodeTable & 0x00000003) == 0x02) {
						data.OutputResult = InterlockHistoryModel.InterlockOutputResult.Link;
					} else if ((tmpCodeTable & 0x00000003) == 0x01) {
						data.OutputResult = InterlockHistoryModel.InterlockOutputResult.Unlink;
					} else {
						data.OutputResult = InterlockHistoryModel.InterlockOutputResult.None;
					}
				}

				return true;
			}

			return false;
		}
		#endregion インターロック履歴モニタリング要求

		#region 過去機器記録熱量受信 ※ユーロ/アジア仕様用の名称に変更
		/// <summary>
		/// 関数名： Reco_Meas_Monitor_hist_res
		/// 概要　： 過去機器記録熱量受信
		/// </summary>
		/// <param name="rcvCmdStr">受信コマンド文字列</param>
		/// <param name="powerData">過去機器記録熱量情報のモデル</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool OldMeasMcPhotocalorieMonRes(string rcvCmdStr, ref PowerModel powerData) {

			if (rcvCmdStr == null) {
				return false;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());
			if (cmd.HD + cmd.CM == MnetRecieveCommands.OldMeasMcPhotocalorieMon) {
				// Operand 4 equal to MnetStrings.dvh() means there is no history power. The date
				// and value below are parsed either way.
				if (cmd.OP[4] == MnetStrings.dvh()) {
					powerData.FlagHistoryPower = false;
				} else {
					powerData.FlagHistoryPower = true;
				}

				int month = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[5]);
				int day = (int)Microsoft.VisualBasic.Conversion.Val(cmd.OP[6]);
				// Year 4, a leap year, is a placeholder, and only month and day carry meaning. A zero or
				// out-of-range month or day makes the constructor throw.
				powerData.Date = new System.DateTime(4, month, day);

				// The integer part is built from operands 10 to 12 through the format string
				// MnetStrings.fcs(), and operand 13 holds hundredths. For example, 123 and 45 give
				// 123.45.
				int beforePoint = (int)Microsoft.VisualBasic.Conversion.Val(string.Format(MnetStrings.fcs(), cmd.OP[10],
					cmd.OP[11], cmd.OP[12]));
				int afterPointt = (int)Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + cmd.OP[13]);

				powerData.PowerValue = beforePoint + afterPointt / 100.0;

				return true;
			} else {
				return false;
			}
		}
		#endregion 過去機器記録熱量受信

		#region 送風機出力モニタリング要求
		/// <summary>
		/// 関数名： Air_Operation_Control_Monitor_req_res
		/// 送風機出力モニタリング要求/応答
		/// </summary>
		/// <param name="rcvCmdStr">受信コマンド文字列</param>
		/// <param name="runState">送風機出力モニタリング要求/応答の情報のモデル</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool AirOperationControlMonRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.RunStateKind runState) {
			runState = OldDCOnsiteAdjusetmentModel.RunStateKind.None;

			if (rcvCmdStr == null) {
				return false;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr.ToUpper());

			// This matches the same OperationStatusMon header as VdOperationStatusMonRes and reads
			// operand 1 the same way, but maps the value onto the blower model's RunStateKind.
			if (cmd.HD + cmd.CM == MnetRecieveCommands.OperationStatusMon) {
				string opState = cmd.OP[1];
				if (opState == MnetStrings.dvh()) {
					runState = OldDCOnsiteAdjusetmentModel.RunStateKind.Stop;
				} else if (opState == MnetStrings.ews()) {
					runState = OldDCOnsiteAdjusetmentModel.RunStateKind.Run;
				} else {
					runState = OldDCOnsiteAdjusetmentModel.RunStateKind.None;
				}

				return true;
			} else {
				return false;
			}
		}
		#endregion 送風機出力モニタリング要求

		#region D/U運転状態要求
		/// <summary>
		/// 関数名： DU_Operation_Status_monitor_req
		/// D/U運転状態モニタリング要求 要求/応答
		/// </summary>
		/// <param name="rcvCommand">受信コマンド文字列</param>
		/// <param name="operationStatus">運転状態</param>
		public static void DUOperationStatusMonRes(string rcvCommand, out UpdateOperationStatus.OperationStatus operationStatus) {
			// The output is set to Unsupported first, so every early return (null input, a
			// different header, no operands) reports Unsupported.
			UpdateOperationStatus.OperationStatus retval = UpdateOperationStatus.OperationStatus.Unsupported;
			operationStatus = retval;

			if (rcvCommand == null) {
				return;
			}

			MnetCommand cmd = new MnetCommand(rcvCommand.ToUpper());
			//コマンドチェック
			if (cmd.HD + cmd.CM != MnetRecieveCommands.DUOperationStatusMon) {
				return;
			}
			if (cmd.OP.Count < 1) {
				return;
			}

			//電文を調べる
			string opState = cmd.OP[1];
			// Operand 1 is checked in this order: MnetStrings.dvh() gives Stop, MnetStrings.evl()
			// gives Abnomal, an empty value or MnetStrings.esj() gives Unsupported, and any other
			// value counts as running.
			if (opState == MnetStrings.dvh()) {
				//運転状態停止中
				retval = UpdateOperationStatus.OperationStatus.Stop;
			} else if (opState == MnetStrings.evl()) {
				//同期異常
				retval = UpdateOperationStatus.OperationStatus.Abnomal;
			} else if (opState == "" || opState == MnetStrings.esj()) {
				retval = UpdateOperationStatus.OperationStatus.Unsupported;
			} else {
				retval = UpdateOperationStatus.OperationStatus.Operation;
			}

			operationStatus = retval;
		}
		#endregion D/U運転状態要求

		/// <summary>
		/// B-型式名称情報モニタリング要求/応答
		/// </summary>
		/// <param name="rcvCommands">受信コマンド群</param>
		/// <param name="unitTypeNameInf">機種名</param>
		/// <param name="writeSts">識別情報書込機能状態</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool UnitTypeInfMonRes(IEnumerable<string> rcvCommands, out string unitTypeNameInf, out UnitIdFunc_WriteSts writeSts) {
			// Both public unit ID parsers hand the collector a per-frame parser. They differ only
			// in which response header that parser expects.
			return CheckUnitIdInfoMonRes(rcvCommands, UnitIdInfoMonRes_TypeName, out unitTypeNameInf, out writeSts);
		}

		/// <summary>
		/// B-製造番号情報モニタリング要求/応答
		/// </summary>
		/// <param name="rcvCommands">受信コマンド群</param>
		/// <param name="serialNumber">製造番号</param>
		/// <param name="writeSts">識別情報書込機能状態</param>
		/// <returns>解析結果 [真]=成功 [偽]=失敗</returns>
		public static bool SerialNumberInfMonRes(IEnumerable<string> rcvCommands, out string serialNumber, out UnitIdFunc_WriteSts writeSts) {
			return CheckUnitIdInfoMonRes(rcvCommands, UnitIdInfoMonRes_SerialNumber, out serialNumber, out writeSts);
		}

		/// <summary>
		/// 複数行となるパッケージ抽出処理
		/// </summary>
		private static bool CheckUnitIdInfoMonRes(IEnumerable<string> rcvCommands, UnitIdInfoResFunc func, out string idInfo, out UnitIdFunc_WriteSts writeSts) {
			// The SortedDictionary keys fragments by frame number, so the join below follows frame
			// order whatever order the responses arrive in. A repeated frame number makes Add
			// throw.
			SortedDictionary<int, string> tmpBox = new SortedDictionary<int, string>();
			// The value -1 is kept when no frame is accepted, so empty input fails the count check
			// below even though the dictionary is empty (0 entries).
			int tempAllIdNum = -1;
			idInfo = "";
			writeSts = UnitIdFunc_WriteSts.No;

			foreach (string rcvCmd in rcvCommands) {
				string tempIdInfo;
				string ignorantString;
				int tempFrameNo;
				int tempAllIdFrameNum;
				UnitIdFunc_WriteSts tempWriteSts;
				UnitIdFunc_WriteResponseSts ignorantValue;

				// The branch index 0 turns off the per-frame branch check. The first text output,
				// which the frame parser fills with decoded ASCII, is what gets collected. The
				// second output, operand 4 of frame 1, is discarded.
				var ret = func(rcvCmd, 0, out tempIdInfo, out ignorantString, out tempFrameNo, out tempAllIdFrameNum, out tempWriteSts, out ignorantValue);
				// A malformed frame is skipped, but a response with the wrong header ends the
				// whole collection with false.
				if (ret == MnetCommandAnalyzerResult.NG_BadAnswer) {
					continue;
				}
				if (ret != MnetCommandAnalyzerResult.OK) {
					return false;
				}
				// The total frame count and the write status are taken from the last accepted
				// frame.
				tempAllIdNum = tempAllIdFrameNum;
				writeSts = tempWriteSts;
				tmpBox.Add(tempFrameNo, tempIdInfo);
			}

			// Success needs exactly as many distinct frames as the total that was announced. A
			// missing frame, or a skipped malformed one, makes this fail.
			if (tmpBox.Count != tempAllIdNum) {
				return false;
			}

			idInfo = string.Join("", tmpBox.Values.ToArray());
			return true;
		}

		/// <summary>
		/// B-型式名称情報モニタリング要求/応答 識別情報取得関数
		/// </summary>
		private static MnetCommandAnalyzerResult CheckUnitIdInfoMonRes(string rcvCommand, int kikiIndex, string commandHeader
				, out string unitTypeName, out string idInfo, out int frameNo, out int allFrameNum, out UnitIdFunc_WriteSts writeSTS, out UnitIdFunc_WriteResponseSts writeResSTS) {
			// Decodes one unit ID frame. It checks the header, rejects the frame when bit 7 of
			// operand 1 is set, reads the write status from bits 0 and 1, splits operand 2 into
			// frame number and total, checks the branch in operand 3, and then decodes operands
			// into text until the MnetStrings.esj() marker or the last operand. Any exception
			// during decoding becomes NG_BadAnswer.
			unitTypeName = string.Empty;
			idInfo = string.Empty;
			frameNo = 0;
			allFrameNum = 0;
			writeSTS = UnitIdFunc_WriteSts.No;
			writeResSTS = UnitIdFunc_WriteResponseSts.NotAvailable;

			// Unlike the bool parsers above, this one does not upper-case the input.
			MnetCommand cmd = new MnetCommand(rcvCommand);

			//コマンドチェック
			if (!IsExpectedCommand(rcvCommand, commandHeader)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}
			//識別情報ファイル通信異常
			if (cmd.OP.GetBit(1, 7) == 1) {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			try {
				//識別情報書込機能状態
				if (cmd.OP.GetBit(1, 7) == 0) {
					// Only the bit pairs 01 (Factory) and 10 (Market) change the write status. The
					// pairs 00 and 11 leave it at No.
					if (cmd.OP.GetBit(1, 1) == 0 && cmd.OP.GetBit(1, 0) == 1) {
						writeSTS = UnitIdFunc_WriteSts.Factory;
					} else if (cmd.OP.GetBit(1, 1) == 1 && cmd.OP.GetBit(1, 0) == 0) {
						writeSTS = UnitIdFunc_WriteSts.Market;
					}
				}

				//送信側総フレーム数
				int frameNums = int.Parse(cmd.OP[2], System.Globalization.NumberStyles.AllowHexSpecifier);
				// Operand 2 is a hex byte: the high nibble is this frame's number and the low
				// nibble is the total. For example, "23" gives frame 2 of 3.
				frameNo = (frameNums >> 4) & 0x0F;
				allFrameNum = (frameNums & 0x0F);

				//機器指定枝番
				int medeviceNo = int.Parse(cmd.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier);
				// A positive kikiIndex must equal the branch number in operand 3. Zero accepts any
				// branch.
				if (kikiIndex > 0 && medeviceNo != kikiIndex) {
					return MnetCommandAnalyzerResult.NG_BadAnswer;
				}

				//機種コードの位置
				int idStartIndex = 4;

				// Frame 1 carries an extra field in operand 4, so text decoding starts at operand
				// 5 there and at operand 4 in later frames.
				if (frameNo == 1) {
					idInfo = cmd.OP[4];
					idStartIndex = 5;
				}
				//機番情報を取得
				while (idStartIndex <= cmd.OP.OpCount) {
					if (cmd.OP[idStartIndex] == MnetStrings.esj()) {
						break;
					}
					// Each operand is turned into characters by AsciiCodeToString and appended to
					// the first text output.
					unitTypeName += AsciiCodeToString(cmd.OP[idStartIndex]);
					idStartIndex++;
				}
			} catch {
				//CP入力形式フレーム不正
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			//識別情報書込機能応答状態
			writeResSTS = UnitIdFunc_WriteResponseSts.Available;
			// The write-response status becomes Available only on success. Every failure path
			// leaves it NotAvailable.
			return MnetCommandAnalyzerResult.OK;
		}

		/// <summary>
		/// These three wrappers match the UnitIdInfoResFunc shape used by the collector. They
		/// differ only in the expected response header.
		/// </summary>
		public static MnetCommandAnalyzerResult UnitIdInfoMonRes_TypeName(string rcvCommand, int kikiIndex,
				out string unitTypeName, out string idInfo, out int frameNo, out int allFrameNum, out UnitIdFunc_WriteSts writeSts, out UnitIdFunc_WriteResponseSts writeResSts) {
			return CheckUnitIdInfoMonRes(rcvCommand, kikiIndex, MnetRecieveCommands.UnitTypeInfMonRes, out unitTypeName, out idInfo, out frameNo, out allFrameNum, out writeSts, out writeResSts);
		}
		public static MnetCommandAnalyzerResult UnitIdInfoMonRes_SerialNumber(string rcvCommand, int kikiIndex,
				out string serialNumber, out string idInfo, out int frameNo, out int allFrameNum, out UnitIdFunc_WriteSts writeSts, out UnitIdFunc_WriteResponseSts writeResSts) {
			return CheckUnitIdInfoMonRes(rcvCommand, kikiIndex, MnetRecieveCommands.SerialNumberMonRes, out serialNumber, out idInfo, out frameNo, out allFrameNum, out writeSts, writeResSTS: out writeResSts);
		}

		public static MnetCommandAnalyzerResult UnitIdInfoMonRes_TypeNameCode(string rcvCommand, int kikiIndex,
				out string unitTypeCode, out string idInfo, out int frameNo, out int allFrameNum, out UnitIdFunc_WriteSts writeSts, out UnitIdFunc_WriteResponseSts writeResSts) {
			return CheckUnitIdInfoMonRes(rcvCommand, kikiIndex, MnetRecieveCommands.UnitTypeCodeMonRes, out unitTypeCode, out idInfo, out frameNo, out allFrameNum, out writeSts, out writeResSts);
		}

		#region B-型式名称情報モニタリング設定/要求/応答
		/// <summary>
		/// B-型式名称情報モニタリング設定/要求/応答 書込完了確認関数
		/// </summary>
		public static MnetCommandAnalyzerResult UnitIdInfoWriteMonRes(int adr, string rcvCommand, out bool isWritingComplete) {
			// The write is reported complete only when operand 1 equals MnetStrings.dvh().
			// MnetStrings.esk() is a bad answer, and any other value returns OK with
			// isWritingComplete still false.
			isWritingComplete = false;
			if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.UnitIdInfoWriteMonRes)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			string opFlag = new MnetCommand(rcvCommand).OP[1];
			if (opFlag == MnetStrings.esk()) {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			} else if (opFlag == MnetStrings.dvh()) {
				isWritingComplete = true;
			}

			return MnetCommandAnalyzerResult.OK;
		}
		#endregion

		#region 過冷却度モニタリング要求
		public static MnetCommandAnalyzerResult MonitorSCRes(
			string rcvCmdStr, int region, int branchNo, out double scValue) {
			// The value -799.9 is what the caller sees on every non-OK result.
			scValue = -799.9;

			if (string.IsNullOrEmpty(rcvCmdStr)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr);

			//コマンドチェック
			if (!cmd.ToString().StartsWith(MnetRecieveCommands.SubCoolMon)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}
			//リージョンNo. チェック
			if (cmd.OP[1] != region.ToString(MnetStrings.dqt())) {
				// The region and branch echoed in operands 1 and 2 must equal the requested ones,
				// formatted with MnetStrings.dqt() and MnetStrings.dru(). Otherwise the response
				// belongs to a different query.
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}
			//枝番チェック
			if (cmd.OP[2] != branchNo.ToString(MnetStrings.dru())) {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			// The value is parsed from operands 3 and 4 joined together.
			scValue = ParseSignedValue(cmd.OP[3] + cmd.OP[4]);

			return MnetCommandAnalyzerResult.OK;
		}
		#endregion 過冷却度モニタリング要求

		#region リージョン冷媒温度（T2）モニタリング要求 ※対象はソアーズ型
		/// <summary>
		/// リージョン冷媒温度（T2）モニタリング要求
		/// 対象はソアーズ型
		/// </summary>
		public static MnetCommandAnalyzerResult RegionTempMonRes(
			string rcvCmdStr, out List<RegionTempInfo> regionTempInfoList) {

			// The list is created before any check, so callers get an empty list rather than null
			// on failure.
			regionTempInfoList = new List<RegionTempInfo>();

			if (string.IsNullOrEmpty(rcvCmdStr)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr);

			//コマンドチェック
			if (!cmd.ToString().StartsWith(MnetRecieveCommands.RegionTempMon)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			/***** 以下、T2温度情報解析（繰り返し解析 *****/
			int ndataCount = int.Parse(cmd.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier);

			// Operand 1 (hex) gives the record count, and each record takes three operands
			// starting at operand 2. Record 0 uses operands 2 to 4 and record 1 uses 5 to 7.
			// Parsing errors are not caught here and propagate to the caller.
			for (int i = 0; i < ndataCount; i++) {
				//NDATA判定
				int ndataIndex = 2 + (3 * i);

				//リージョンNo.
				int ndataRegionNo = int.Parse(cmd.OP[ndataIndex],
					System.Globalization.NumberStyles.AllowHexSpecifier);

				double t2 = ParseSignedValue(
					cmd.OP[ndataIndex + 1] +
					cmd.OP[ndataIndex + 2]);

				regionTempInfoList.Add(new RegionTempInfo() {
					No = ndataRegionNo,
					Value = t2,
				});
			}

			return MnetCommandAnalyzerResult.OK;
		}
		#endregion

		#region サブクールモニタリング要求
		public static MnetCommandAnalyzerResult MonitorBcTh15Res(string rcvCmdStr, out double th15) {
			th15 = 0;

			// The expected header here comes from MnetStrings.fcr() rather than from
			// MnetRecieveCommands.
			if (!IsExpectedCommand(rcvCmdStr, MnetStrings.fcr())) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr);

			try {
				// Operands 7 and 8 are joined and passed to ParseSignedBcd. If that throws, the
				// result is NG_BadAnswer and th15 stays 0.
				th15 = ParseSignedBcd(cmd.OP[7]
					+ cmd.OP[8]);
			} catch {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			return MnetCommandAnalyzerResult.OK;
		}
		#endregion サブクールモニタリング要求

		#region S/Wバージョンモニタリング要求
		public static MnetCommandAnalyzerResult SwVersionMonRes(string rcvCmdStr, out string swVer) {
			swVer = "";
			if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.SwVerisonMon)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			try {
				MnetCommand cmd = new MnetCommand(rcvCmdStr);

				// At least four operands are required. The version is built from operands 2 to 4
				// through the format string MnetStrings.ezg() and padded on the right to at least
				// six characters.
				if (cmd.OP.OpCount < 4) {
					return MnetCommandAnalyzerResult.NG_BadAnswer;
				}
				//バージョン取得
				swVer = string.Format(MnetStrings.ezg(), cmd.OP[2],
				cmd.OP[3], cmd.OP[4]).PadRight(6, ' ');
			} catch {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			return MnetCommandAnalyzerResult.OK;
		}
		#endregion

		#region 運転状態一括モニタリング要求
		public static MnetCommandAnalyzerResult MonitorOperationStatusAllRes(string rcvCmdStr, out OperationStatus status) {
			status = new OperationStatus();

			if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.OperationStatusMon)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}
			MnetCommand cmd = new MnetCommand(rcvCmdStr);

			try {
				// Operands 1 and 2 are parsed as hex and cast straight to the enums, so a value
				// outside the defined members is kept as a raw number.
				status.OperationState = (OperationStatus.eOperationState)int.Parse(cmd.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier);
				status.HeatReserveState = (OperationStatus.eHeatReserveState)int.Parse(cmd.OP[2], System.Globalization.NumberStyles.AllowHexSpecifier);

				// Operand 3 is a bit field: 0x01 is thermo, 0x02 is sub heater and 0x04 is sub
				// heat source. For example, 5 turns on thermo and sub heat source.
				int bit = int.Parse(cmd.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier);
				status.OnOff_Thermo = ((bit & 0x01) > 0);
				status.OnOff_SubHeater = ((bit & 0x02) > 0);
				status.OnOff_SubHeatSource = ((bit & 0x04) > 0);
			} catch {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			return MnetCommandAnalyzerResult.OK;
		}
		public static MnetCommandAnalyzerResult MonitorOperationStatusAllRes(string rcvCmdStr, out OperationStatus status, out bool isAbnormality) {
			isAbnormality = false;
			// This overload reuses the base parse and then parses the text again to read one more
			// flag. It returns the base result unchanged.
			MnetCommandAnalyzerResult ret = MonitorOperationStatusAllRes(rcvCmdStr, out status);
			if (ret != MnetCommandAnalyzerResult.OK) {
				return ret;
			}
			MnetCommand cmd = new MnetCommand(rcvCmdStr);
			// With fewer than four operands the abnormality flag stays false and the result is
			// still OK.
			if (cmd.OP.OpCount < 4) {
				return ret;
			}
			isAbnormality = cmd.OP.GetBit(4, 2) == 1;
			return ret;
		}
		#endregion 運転状態一括モニタリング要求

		#region BC冷媒温度モニタリング要求
		public static MnetCommandAnalyzerResult RefrigerantTempRes(string rxCommand, eParts part, int branchNo, out double? temp) {
			temp = null;

			if (!IsExpectedCommand(rxCommand, MnetRecieveCommands.RefrigerantTempMon)) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			MnetCommand cmd = new MnetCommand(rxCommand);
			//解析前チェック

			if (cmd.OP.OpCount < 4) {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			// Operands 1 and 2, read as hex, must echo the requested part and branch.
			if (cmd.OP.AsHex(1) != (int)part
				|| cmd.OP.AsHex(2) != branchNo) {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			int tmp;
			// TryParseSignedBcd reads operands 3 and 4. The value is in tenths, so -125 becomes
			// -12.5. temp stays null on every failure.
			if (!TryParseSignedBcd(
				cmd, 3, 4, out tmp)) {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			temp = tmp / 10d;
			return MnetCommandAnalyzerResult.OK;
		}
		#endregion

		#region 汎用モニタリング（BC1020）要求
		/// <summary>
		/// The expected header has the branch number added to it, formatted with MnetStrings.dru(),
		/// so a reply for another branch counts as NG_NoAnswer rather than a bad answer.
		/// </summary>
		public static MnetCommandAnalyzerResult BcGeneralPurposeMonRes(string rcvCmdStr, int branchNo, out eSvStatus branchStatus, out int errStatus, out List<eSensorStatus> saKitStatus) {
			branchStatus = eSvStatus.None;
			errStatus = 0;
			saKitStatus = new List<eSensorStatus>();

			//コマンドチェック
			if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.BcGeneralPurposeMon + branchNo.ToString(MnetStrings.dru()))) {
				return MnetCommandAnalyzerResult.NG_NoAnswer;
			}

			MnetCommand cmd = new MnetCommand(rcvCmdStr);

			try {
				//枝状態
				branchStatus = (eSvStatus)int.Parse(cmd.OP[3],
					System.Globalization.NumberStyles.AllowHexSpecifier);

				//エラー状態
				errStatus = int.Parse(cmd.OP[4],
					System.Globalization.NumberStyles.AllowHexSpecifier);

				//SAkit状態
				int saKitStatusData = int.Parse(cmd.OP[5],
					System.Globalization.NumberStyles.AllowHexSpecifier);

				// Operand 5 holds two sensor states, one per nibble. The low nibble is added
				// first, so 0x21 gives states 1 and then 2.
				saKitStatus.Add((eSensorStatus)(saKitStatusData & 0x0F));
				saKitStatus.Add((eSensorStatus)((saKitStatusData & 0xF0) >> 4));
			} catch {
				return MnetCommandAnalyzerResult.NG_BadAnswer;
			}

			return MnetCommandAnalyzerResult.OK;
		}
		#endregion 汎用モニタリング（BC1020）要求

		#region 共通コマンド解析関数
		public static MonitorCommandResponseCheckKind CheckResponse(string rcvCommand) {
			var checkKind = MonitorCommandResponseCheckKind.OK;
			// Null or empty input means NoResponse.
			if (rcvCommand == null || rcvCommand.Length <= 0) {
				checkKind = MonitorCommandResponseCheckKind.NoResponse;
			}
			//U型式名称情報モニタリング応答
			if (rcvCommand != null && rcvCommand.StartsWith(MnetStrings.ezh())) {
				checkKind = MonitorCommandResponseCheckKind.Invalid;
			}

			return checkKind;
		}
		#endregion 共通コマンド解析関数

		#region エラー履歴確認
		public static void ErrorHistoryMonCHRes(string rcvCommand, out ErrorHistoryCHInfo errorHistoryCHInfo) {
			ErrorHistoryCHInfo error_history_ch_info = new ErrorHistoryCHInfo();

			// Fields are cut from fixed 1-based positions with Strings.Mid: characters 9-10 are
			// the line, 11-14 the error code, 15-22 the occurrence month, day, hour and minute,
			// 23-30 the same for restore, and 31-32 the detail code. Each value goes through Val,
			// then ToString, then int.Parse. There is no null or header check, and parse errors
			// propagate.
			error_history_ch_info.ErrLine = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());
			error_history_ch_info.ErrorCode = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 11, 4)).ToString());

			//発生時刻取得 - 月日
			System.DateTime occurDate = Microsoft.VisualBasic.DateAndTime.DateSerial(0,
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 2)).ToString()),
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 17, 2)).ToString()));
			//発生時刻取得 - 時分
			System.DateTime occurTime = Microsoft.VisualBasic.DateAndTime.TimeSerial(
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)).ToString()),
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 21, 2)).ToString()), 0);

			// Date and time are combined from separate DateSerial and TimeSerial results, with
			// seconds always 0. The occurrence date is built with year argument 0.
			error_history_ch_info.OccurTime =
				new System.DateTime(occurDate.Year, occurDate.Month, occurDate.Day, occurTime.Hour, occurTime.Minute, occurTime.Second);

			//復旧時刻取得 - 月日
			System.DateTime restoreDate = Microsoft.VisualBasic.DateAndTime.DateSerial(System.DateTime.Now.Year,
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 2)).ToString()),
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 25, 2)).ToString()));
			//復旧時刻取得 - 時分
			System.DateTime restoreTime = Microsoft.VisualBasic.DateAndTime.TimeSerial(
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 2)).ToString()),
				int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 29, 2)).ToString()),
				0
			);

			// The restore date always takes the current year from DateTime.Now, because the
			// response gives only month and day.
			error_history_ch_info.RestoreTime = new System.DateTime(
				restoreDate.Year, restoreDate.Month, restoreDate.Day
				, restoreTime.Hour, restoreTime.Minute, restoreTime.Second
			);

			error_history_ch_info.ErrorDetailCode = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetStrings.evs() + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 31, 2)).ToString());

			// The out argument is assigned only here, after every field has parsed. An exception
			// earlier means the caller never receives a result.
			errorHistoryCHInfo = error_history_ch_info;
		}
		#endregion エラー履歴確認
	}
}
