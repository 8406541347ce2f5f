/*
 * Reads and writes one OC-LEV opening at a unit address with a single Polling round trip each.
 * Requests are built with MnetCommandsGenerator and replies are judged by MnetCommandsAnalyzer,
 * where only an OK result counts as success. The LEV number and the fix flag are converted into
 * Communication text codes by the two ConvertToDecimalStr overloads before they are placed in the
 * command. The class keeps only the shared library reference, and the methods here do not check
 * the opening limits or the count declared as constants.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// OC-LEVの開閉値の送受信に関する機能を提供します。
    /// </summary>
    public partial class OcLevOperation
    {
        /// <summary>
        /// 最大開度
        /// </summary>
        public const int MAX_LEV_LEVEL = 3000;

        /// <summary>
        /// 最小開度
        /// </summary>
        public const int MIN_LEV_LEVEL = 0;

        /// <summary>
        /// OC-LEV開度の個数
        /// </summary>
        public const int LEV_COUNT = 5;

        /// <summary>
        /// MtNetPackクラスのインスタンス
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// OcLevOperationクラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="mtNetPack">MtNetPackクラスのインスタンス</param>
        public OcLevOperation(MainteToolNetLibrary mtNetPack)
        {
            this._mtNetPack = mtNetPack;
        }

        /// <summary>
        /// OC-LEV開度値を取得します。
        /// </summary>
        /// <param name="address">接続先アドレス</param>
        /// <param name="levNo">取得したいLEV開度のNo</param>
        /// <param name="status">OC-LEV開度情報を格納する変数</param>
        /// <returns>成功か否か</returns>
        public bool MonitorOcLevData(int address, int levNo, out LevStatusModel status)
        {
            //応答時はデータタイプから始まるためデータタイプの設定として利用
            string requestLevNo = this.ConvertToDecimalStr(levNo);
            // The request text is sent to the same address it was built for, and the raw reply
            // string goes to the analyzer.
            string response = this._mtNetPack.MonManager.Polling(MnetCommandsGenerator.OcLevMonReq(address, requestLevNo).RequestCommand, address);
            // requestLevNo is passed again so the analyzer can check the reply against it; status
            // holds whatever the analyzer sets through its out parameter.
            return MnetCommandsAnalyzer.OcLevMonReqRes(response, requestLevNo, out status) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// OC-LEV開度値を送信します。
        /// </summary>
        /// <param name="address">接続先アドレス</param>
        /// <param name="levNo">送信したいLEV開度のNo</param>
        /// <param name="levLevel">LEV開度</param>
        /// <param name="isFixed">固定の有無</param>
        /// <returns>成功か否か</returns>
        public bool SendOcLevData(int address, int levNo, int levLevel, bool isFixed)
        {
            // levLevel is passed through as an int without being checked against MIN_LEV_LEVEL or
            // MAX_LEV_LEVEL.
            string response = this._mtNetPack.MonManager.Polling(MnetCommandsGenerator.SetOcLev(address, this.ConvertToDecimalStr(levNo), levLevel, this.ConvertToDecimalStr(isFixed)).RequestCommand, address);
            return MnetCommandsAnalyzer.OcLevSetRes(response) == MnetCommandAnalyzerResult.OK;
        }

        #region"指定されたパターンの整数値を10進数の文字列に変化して返す。"
        /// <summary>指定されたパターンの整数値を時系列文字列に変化して返す</summary>
        /// <param name="levNo">LEV番号(時系列)</param>        
        /// <returns>変換した文字列</returns>
        private string ConvertToDecimalStr(int levNo)
        {
            string temp = "";

            int v = levNo;
            // 0 maps to FIX_EFFECT, 1 to 4 map to OC_LEV_1 to OC_LEV_4, and any other number, such
            // as 5 or -1, maps to the DIGIT_2 constant. So levNo 0 yields the same text as isFixed
            // true.
            switch (v)
            {
                //指定しない場合の返却データ
                case 0:
                    temp = Communication.FIX_EFFECT;
                    break;

                //SV-LEV１用返却データ
                case 1:
                    temp = Communication.OC_LEV_1;
                    break;

                //SV-LEV２用返却データ
                case 2:
                    temp = Communication.OC_LEV_2;
                    break;

                //SV-LEV3用返却データ
                case 3:
                    temp = Communication.OC_LEV_3;
                    break;

                //SV-LEV4用返却データ
                case 4:
                    temp = Communication.OC_LEV_4;
                    break;

                default:
                    temp = Communication.DIGIT_2;
                    break;
            }

            return temp;
        }

        /// <summary>指定されたパターンの整数値を固定機能使用時の文字列に変化して返す</summary>
        /// <param name="isFixed">LEV開度の固定の有無</param>        
        private string ConvertToDecimalStr(bool isFixed)
        {
            string temp = "";

            // true gives FIX_EFFECT and false gives FIX_CANCEL, the same codes that
            // DriveOperationBc.SendLev uses for its fix flag.
            if (isFixed)
            {
                temp = Communication.FIX_EFFECT;
            }
            else
            {
                temp = Communication.FIX_CANCEL;
            }

            return temp;
        }
        #endregion

    }
}
