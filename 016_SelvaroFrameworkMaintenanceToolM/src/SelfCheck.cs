/*
 * Sends a self-diagnosis monitor request to one unit and turns the reply into caption/value rows
 * for display. SendMonitor looks up the unit's attributes by address and picks the M4 or M3
 * request form. It polls through the shared MonManager, retrying once with an error-time request
 * on some M4 units, records the exchange in a ManualCommandModel and hands the upper-cased reply
 * to analyzeResponseData. That method slices the reply into seven two-character fields. By reply
 * type and class code it formats them as reversed bit strings, signed decimal values or a marker
 * string. GetLedNoUpperLimit separately gives the highest LED number allowed for each kind of
 * unit.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic; // 非推奨
using Val =Microsoft.VisualBasic.Conversion; // 非推奨
using M4Analyzer = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer; //Maintetoolnet未実装時は未使用扱い、統合リリース時のみ使用
using M4Generator = Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator; //Maintetoolnet未実装時は未使用扱い、統合リリース時のみ使用

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// LED消灯チェック機能
    /// </summary>
    public class SelfCheck
    {
        /// <summary>
        /// Shared library object: its UnitAttributeInfo array is indexed by unit address and its
        /// MonManager does all polling.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">MtNetPack参照</param>
        public SelfCheck( MainteToolNetLibrary mtNetPack )
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// LED消灯番号の最大値を取得する
        /// </summary>
        /// <param name="unitAtr">選択されているユニット情報</param>
        /// <returns>LED消灯番号の最大値</returns>
        public int GetLedNoUpperLimit(UnitAttribute unitAtr)
        {
            // The checks run in this order, so attribute code 17 gets 0x0FFF (4095) whatever its
            // MSpec. Any other unit that is not internal-control gets 0xFF (255). Internal-control
            // units get 0x0800 (2048) for attribute codes 0x83 and 0x9B, and 0x0400 (1024)
            // otherwise.
            if (unitAtr.AttributeCode == 17)
            {
                // 13～16bit無効LEDNo
                return 0x0FFF;
            }
            else if (unitAtr.MSpec != UnitAttribute.ModelSpec.InternalControl)
            {
                return 0xFF;
            }
            else if (unitAtr.AttributeCode == 0x83 || unitAtr.AttributeCode == 0x9B)
            {
                //0000 1000 0000 0000
                //9～16bit無効LEDNo
                return 0x0800;
            }
            else
            {
                //0000 0100 0000 0000
                //10～16bit無効LEDNo
                return 0x0400;
            }
        }

        /// <summary>
        /// 自己診断モニタ送信
        /// </summary>
        /// <param name="addr">送信アドレス</param>
        /// <param name="swValue">自己診断リクエスト内容</param>
        /// <param name="dispModelList">返信された内容</param>
        /// <param name="trxModel">送受信データのModel</param>
        /// <returns>true:成功 false失敗(エラー)</returns>
        public bool SendMonitor(int addr, int swValue, out List<SelfCheckDispModel> dispModelList, out ManualCommandModel trxModel)
        {
            trxModel = null;
            UnitAttribute unitAtr = null;
            // The address must index UnitAttributeInfo; when it is out of range, both out values
            // stay null and false is returned without any polling.
            if (addr >= 0 && addr < _mtNetPack.UnitAttributeInfo.Length)
            {
                unitAtr = _mtNetPack.UnitAttributeInfo[addr];
            }
            else
            {
                dispModelList = null;
                return false;
            }

            String reqData = "";
            String response = "";

            // Attribute code 17 and internal-control units take the M4 request form; every other
            // unit takes the M3 form, which is sent once with no retry.
            if (unitAtr.AttributeCode == 17 || unitAtr.MSpec == UnitAttribute.ModelSpec.InternalControl)
            {
                // M4仕様
                reqData = M4Generator.SetSelfCheckM4(addr, swValue).RequestCommand;
                // The reply is upper-cased here, so every later prefix check, the recorded reply
                // and the analysis all work on upper-case text.
                response = _mtNetPack.MonManager.Polling(reqData, addr).ToUpper();

                // 応答異常時はエラー時用の電文で再送する(対象外の機種を除く)
                bool isExcludedUnit = unitAtr.AttributeCode == 127 && unitAtr.TypeCode == 1
                    && (unitAtr.KisyuCode == 17 || unitAtr.KisyuCode == 86);
                // When SelfCheckM4SetRes rejects the reply, the request is rebuilt with
                // SetSelfCheckM4WhenResError and sent once more. Units with attribute 127, type 1
                // and KisyuCode 17 or 86 never get this retry. The second reply replaces the
                // first, so only it is recorded and analyzed.
                if (!isExcludedUnit && !M4Analyzer.SelfCheckM4SetRes(response))
                {
                    reqData = M4Generator.SetSelfCheckM4WhenResError(addr, swValue).RequestCommand;
                    response = _mtNetPack.MonManager.Polling(reqData, addr).ToUpper();
                }
            }
            else
            {
                // M3仕様
                reqData = M4Generator.SetSelfCheckM3(addr, swValue).RequestCommand;
                response = _mtNetPack.MonManager.Polling(reqData, addr).ToUpper();
            }

            // The model records the last request sent and its single reply (after a retry, the
            // retry pair), from this tool's own address to the unit.
            trxModel = new ManualCommandModel(addr, _mtNetPack.MonManager.SelfMnetAddress, reqData);
            trxModel.RxCommands = new string[] { response };

            // Returning true only means the address was valid and polling ran. A reply that
            // matches no known shape still returns true, and dispModelList may then be empty.
            dispModelList = analyzeResponseData(response, addr);
            return true;
        }

        /// <summary>
        /// 2進文字列(下位ビットから順)に変換
        /// </summary>
        /// <param name="strB">文字列</param>
        /// <returns>変換後DISP</returns>
        private string convertBitToDsp(string strB)
        {
            // The two-character field is read as hexadecimal through HEX_PREFIX, written in
            // binary, padded to 8 digits and reversed so bit 0 comes first. For example "0C" is
            // 12, binary "00001100", shown as "00110000".
            string bits = Convert.ToString((int)Val.Val(CommonMnet.HEX_PREFIX + strB), 2).PadLeft(8, '0');
            StringBuilder sb = new StringBuilder();
            for (int i = bits.Length - 1; i >= 0; i--)
            {
                sb.Append(bits[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// LEDデータを編集する
        /// </summary>
        /// <param name="result">結果</param>
        /// <param name="addr">アドレス</param>
        /// <returns>リストデータ</returns>
        private List<SelfCheckDispModel> analyzeResponseData(String result, int addr)
        {
            // Seven two-character fields: byteData[0] is the class code and [1] to [6] are data.
            String[] byteData = new string[7];

            // Replies starting with ResReq2 carry their fields two characters later than the
            // others. Mid is 1-based, so field i is taken at 13+2i here (13, 15 ... 25) and at
            // 11+2i otherwise. A reply too short for a field yields an empty string for that field
            // rather than an exception.
            if (result.StartsWith(IcCommand.ResReq2))
            {
                for (int i = 0; i < 7; i++)
                {
                    byteData[i] = Microsoft.VisualBasic.Strings.Mid(result, 13 + (i * 2), 2);
                }
            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    byteData[i] = Microsoft.VisualBasic.Strings.Mid(result, 11 + (i * 2), 2);
                }
            }

            List<SelfCheckDispModel> dispModelList = new List<SelfCheckDispModel>();

            // Each half of the report data (fields 1-2 and fields 4-5) is compared with the
            // invalid marker as one four-character pair; fields 3 and 6 take no part in the check.
            bool invalidBitData1 = (byteData[1] + byteData[2] == MnetConst.MNET_DATA_INVALID);
            bool invalidBitData2 = (byteData[4] + byteData[5] == MnetConst.MNET_DATA_INVALID);
            bool isRequestRes = result.StartsWith(IcCommand.ResReq1);
            bool isRequestRes2 = result.StartsWith(IcCommand.ResReq2);
            // A request report in which at least one half is valid returns two rows right here,
            // with an invalid half shown as an empty value. When both halves are invalid, fields
            // 1-2 equal the marker, so the next check fails too and the reply goes on to the later
            // branches.
            if (byteData[0] == MnetConst.MNET_CMD_CLASS_REPORT && (isRequestRes || isRequestRes2))
            {
                // リクエストレポート
                if (!invalidBitData1 || !invalidBitData2)
                {
                    // ConvertByteStrToStr reads each half's three fields as sign, decimal-point
                    // position and four digits.
                    string byteData1 = ConvertByteStrToStr(byteData[1] + byteData[2] + byteData[3]);
                    string byteData2 = ConvertByteStrToStr(byteData[4] + byteData[5] + byteData[6]);
                    if (invalidBitData1)
                    {
                        byteData1 = "";
                    }
                    if (invalidBitData2)
                    {
                        byteData2 = "";
                    }
                    dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_ByteData1, byteData1));
                    dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_ByteData2, byteData2));
                    return dispModelList;
                }
            }
            // Sensor rows are built only for ResReq1 or ResReq2 replies whose fields 1-2 are not
            // the invalid marker; a class code that matches no case leaves the list empty.
            if (byteData[1] + byteData[2] != MnetConst.MNET_DATA_INVALID
                && (result.StartsWith(IcCommand.ResReq1) || result.StartsWith(IcCommand.ResReq2)))
            {
                //各センサーの表示 (ユニット種類と関係なし)
                switch (byteData[0])
                {
                    case MnetConst.MNET_CMD_CLASS_STATUS:
                        //状態リプライ
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitLit, convertBitToDsp(byteData[1])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitFls, convertBitToDsp(byteData[2])));
                        break;
                    case MnetConst.MNET_CMD_CLASS_REPORT:
                        //リクエストレポート
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_ByteData1, ConvertByteStrToStr(byteData[1] + byteData[2] + byteData[3])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_ByteData2, ConvertByteStrToStr(byteData[4] + byteData[5] + byteData[6])));
                        break;
                    // Four bit rows are built from fields 1 to 4; fields 5 and 6 are not shown.
                    case CommandSet.CMD_ATR_OR_PACTOR:
                        //属性or総合制御
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitLitUp, convertBitToDsp(byteData[1])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitFlsUp, convertBitToDsp(byteData[2])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitLitLow, convertBitToDsp(byteData[3])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitFlsLow, convertBitToDsp(byteData[4])));
                        break;
                    // Fields 1 and 2 become bit rows. Fields 3-5 (six characters) go to
                    // ConvertByteStrToStrFor4byte, where the first two characters act as the
                    // marker mask; field 6 is unused.
                    case CommandSet.CMD_SELF_CHECK_DATA:
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitLit, convertBitToDsp(byteData[1])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitFls, convertBitToDsp(byteData[2])));
                        dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_ByteData, ConvertByteStrToStrFor4byte(byteData[3] + byteData[4] + byteData[5])));
                        break;
                }
            }
            else if (result.StartsWith(IcCommand.ResSwitch))
            {
                //切換リプライ
                dispModelList.Add(new SelfCheckDispModel(Resources.SelfCheck_BitLit, convertBitToDsp(byteData[0])));
                // Switch replies show field 0 twice, as reversed bits and as a decimal number:
                // "1F" becomes "11111000" and "31".
                dispModelList.Add(new SelfCheckDispModel("", ((int)Val.Val(CommonMnet.HEX_PREFIX + byteData[0])).ToString())); //切換リプライは16進表示にしない。
            }
            else
            {
                // Any other reply is shown with the SelfCheck_NotComplied text plus the unit's
                // attribute name and version. With an out-of-range address nothing is added and
                // the list comes back empty.
                UnitAttribute atr = null;
                if (addr >= 0 && addr < _mtNetPack.UnitAttributeInfo.Length)
                {
                    atr = _mtNetPack.UnitAttributeInfo[addr];
                    String revision = "";
                    // A version whose Val is 0 leaves revision empty. Otherwise Val reads the
                    // first two characters, dropping leading zeros, and the result is joined by
                    // the separator to characters 3-4, so "0215" gives "2", separator, "15".
                    if (Val.Val(atr.SoftwareVersion) != 0)
                    {
                        //緩和バージョンチェック表示S
                        revision = Val.Val(Microsoft.VisualBasic.Strings.Left(atr.SoftwareVersion, 2)).ToString()   //LEFT関数で対象データ最初から2要素取得
                            + CommonMnet.BUS_PM_NUMBER_SEPRATOR + Microsoft.VisualBasic.Strings.Mid(atr.SoftwareVersion, 3, 2);
                        //緩和バージョンチェック表示E
                    }
                    dispModelList.Add(new SelfCheckDispModel("", Resources.SelfCheck_NotComplied));
                    dispModelList.Add(new SelfCheckDispModel("", atr.AttributeName
                        + CommonMnet.UNIT_VERSION_VERSION_HEADDER + revision));
                }
             
            }
            return dispModelList;
        }

        /// <summary>
        /// バイトデータを文字列に変換する
        /// </summary>
        /// <param name="strB">変換前文字列データ</param>
        /// <returns>変換後文字列</returns>
        private string ConvertByteStrToStr(String strB)
        {
            //1文字目が符号、2文字目が小数点位置、3～6文字目が数値
            strB = strB.PadLeft(6, '0');
            // The input is three two-character fields joined and left-padded to six characters;
            // only '1' in the first position makes the value negative.
            bool isNegative = (strB[0] == '1' ? true : false);

            //小数部
            int power = Val.Val(strB[1]);
            // Val reads characters 3-6 as a decimal number, which is then scaled by 10 to the
            // power of minus the digit in position 2. For example "120345" gives a negative sign,
            // power 2 and 345, so -3.45.
            double result = Val.Val(Microsoft.VisualBasic.Strings.Mid(strB, 3, 4));

            //符号処理
            result *= (isNegative ? -1 : 1);

            //小数部の演算
            result *= Math.Pow(10, -power);

            // The double is formatted with the current culture's default format.
            return result.ToString();
        }

        /// <summary>
        /// データ文字列をビット毎格納した16進文字列(返回用1バイト+ボタン値1バイト+データ4バイト)として返す
        /// </summary>
        /// <param name="strB">変換前文字列データ</param>
        /// <returns>変換後文字列</returns>
        private string ConvertByteStrToStrFor4byte(String strB)
        {
            // The six characters are two for the marker mask, then four single-character digits.
            strB = strB.PadLeft(6, '0');
            //ボタン情報
            int button = (int)Val.Val(CommonMnet.HEX_PREFIX + strB.Substring(0, 2));
            StringBuilder sb = new StringBuilder();

            // The mask's high nibble (0x80 down to 0x10) says which digit is replaced by a marker;
            // its low nibble (0x08 down to 0x01) says after which digit a separator is added.
            for (int i = 0; i <= 3; i++)
            {
                //対象情報がデフォルトならデフォルトで表示する
                if ((button & (0x80 >> i)) != 0)
                {
                    // In a marked position the digit character picks the marker: "B" gives the
                    // backslash constant, "C" the asterisk constant, and "A" or any other
                    // character the dash.
                    String wkstr = Microsoft.VisualBasic.Strings.Mid(strB, 3 + i, 1);
                    switch (wkstr)
                    {
                        case "A":
                            sb.Append(CommonMnet.UNIT_VERSION_DASH);
                            break;
                        case "B":
                            sb.Append(CommonMnet.BACKSLASH);
                            break;
                        case "C":
                            sb.Append(CommonMnet.ASTERISK);
                            break;
                        default:
                            sb.Append(CommonMnet.UNIT_VERSION_DASH);
                            break;
                    }
                }
                else
                {
                    // An unmarked digit is read as hexadecimal and appended in decimal, so "F"
                    // becomes 15. Tracing "2A1C3F", mask 0x2A gives 1, separator, 12, dash,
                    // separator, 15.
                    sb.Append(Val.Val(CommonMnet.HEX_PREFIX + Microsoft.VisualBasic.Strings.Mid(strB, 3 + i, 1)));
                }

                if ((button & (0x08 >> i)) != 0)
                {
                    sb.Append(CommonMnet.BUS_PM_NUMBER_SEPRATOR);
                }
            }

            return sb.ToString();
        }
    }


    /// <summary>
    /// LED消灯画面のDisp用データModel
    /// </summary>
    public class SelfCheckDispModel
    {
        /// <summary>
        /// LED消灯パネルの消灯名称
        /// </summary>
        public String LedCaption;

        /// <summary>
        /// LED消灯Dispデータ
        /// </summary>
        public String LedDisp;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="caption">パネル名称</param>
        /// <param name="disp">Dispデータ</param>
        public SelfCheckDispModel(String caption, String disp)
        {
            // Rows that carry only a value use an empty caption.
            LedCaption = caption;
            LedDisp = disp;
        }
    }

}
