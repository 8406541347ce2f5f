/*
 * Reads and writes valve level settings on the drive at a given address by sending one request per
 * point through the shared polling manager. The two monitor methods build a fresh model and fill
 * it point by point through SendMonitorSV_CVMV, giving up at the first failed read. The two
 * setting methods send every point through SendSettingSVMV, keep going after failures, and collect
 * a short label per failed point into errMsg. The nested models hold Level/IsLevelFixed pairs per
 * point, plus static helpers that clamp a level to each model's range.
 */
using System;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HVRF方式のドライブ動作の受け渡しクラスです。
    /// </summary>
    public partial class DriveOperationHVRF
    {
        /// <summary>
        /// Holds the instance passed to the constructor; only its MonManager.Polling is used, to
        /// send each request and receive the reply.
        /// </summary>
        private MainteToolNetLibrary nm;

        /// <summary>
        /// DriveOperationHVRFクラスの初期化を行います。
        /// </summary>
        /// <param name="mtNetPack">MainteToolNetLibraryのインスタンスを設定</param>
        public DriveOperationHVRF(MainteToolNetLibrary mtNetPack)
        {
            this.nm = mtNetPack;
        }

        #region SV/FCV監視

        /// <summary>
        /// SV監視要求コマンドを送信します。
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="retData">SV監視データ(ref)</param>
        /// <returns>コマンド送受信の成否を返す</returns>
        public bool SendMonitorSv(int addr, ref SvDataModel retData)
        {
            SvDataModel retModel = new SvDataModel();
            // Point numbering shared with SendSettingSv: with SV_NUM = 8, MV slots use points
            // 49..56 and FCV slots use 33..40, advancing together with index j.
            int pointNoMV = 49;
            int pointNoFCV = 33;

            for (int j = 0; j < SvDataModel.SV_NUM; j++)
            {
                // For each index, MV is read before FCV; a null from either read returns false at
                // once, so retData keeps whatever the caller passed in.
                SettingModel CVMV = this.SendMonitorSV_CVMV(addr, pointNoMV);
                if (CVMV != null) 
                {
                    retModel.MvData[j] = CVMV;
                }
                else
                {
                    return false;
                }
                SettingModel fcvData = this.SendMonitorSV_CVMV(addr, pointNoFCV);
                if (fcvData != null) 
                {
                    retModel.FcvData[j] = fcvData;
                }
                else
                {
                    return false;
                }
                pointNoMV++;
                pointNoFCV++;
            }

            // Assigned only after every read succeeded, so the caller never receives a partly
            // filled model.
            retData = retModel;

            return true;
        }

        /// <summary>
        /// SV/LEVのレベル値を取得します。
        /// </summary>
        /// <param name="addr">ドライブアドレス</param>
        /// <param name="point">ポイント番号</param>
        private SettingModel SendMonitorSV_CVMV(int addr, int point)
        {
            SettingModel ret = new SettingModel();

            // The same point number goes to both the generator and the analyzer, so the reply is
            // parsed for that point; if the analyzer reports failure, null is returned instead of
            // a model.
            string command = MnetCommandsGenerator.SvLevLevelMonReq(addr, point).RequestCommand;
            string response = nm.MonManager.Polling(command, addr);

            int level;
            bool isFixed;
            if (!MnetCommandsAnalyzer.SvLevLevelMonRes(response, point, out level, out isFixed))
                return null;

            ret.Level = level;
            ret.IsLevelFixed = isFixed;

            return ret;
        }

        /// <summary>
        /// LEV監視要求コマンドを送信します。
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="retData">LEV監視データ(ref)</param>
        /// <returns>コマンド送受信の成否を返す</returns>
        public bool SendMonitorLev(int addr, ref LevDataModel retData)
        {
            LevDataModel retModel = new LevDataModel();
            // LEV slots map to points 1..LEV_NUM, so index 0 is point 1 and index 2 is point 3;
            // the same mapping is used by SendSettingLev.
            int pointNo = 1;
            for (int j = 0; j < LevDataModel.LEV_NUM; j++)
            {
                SettingModel retLevModel = this.SendMonitorSV_CVMV(addr, pointNo);
                if (retLevModel != null) 
                {
                    retModel.LevData[j] = retLevModel;
                }
                else
                {
                    return false;
                }
                pointNo++;
            }

            retData = retModel;

            return true;
        }

        #endregion

        #region CV/MV設定

        /// <summary>
        /// SV設定要求コマンドを送信します。
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="setData">設定パラメータ</param>
        /// <param name="errMsg">エラーメッセージ</param>
        public bool SendSettingSv(int addr, SvDataModel setData, out string errMsg)
        {
            bool ret;

            // エラーが発生しても、最後まで送信を続ける。

            //エラー文字列作成用の文字列ビルダ
            StringBuilder mvMsg = new StringBuilder();
            StringBuilder fcvMsg = new StringBuilder();

            // Uses the same start points as SendMonitorSv, so values read from slot j are written
            // back to the same points.
            int pointNoMV = 49;
            int pointNoFCV = 33;
            for (int j = 0; j < SvDataModel.SV_NUM; j++)
            {
                // MVセット
                SettingModel mvModel = setData.MvData[j];
                // Level and IsLevelFixed are sent as stored; nothing here clamps them, and
                // RoundFCV3Level is a separate helper the caller can apply.
                ret = this.SendSettingSVMV(addr, pointNoMV, mvModel.Level, mvModel.IsLevelFixed);
                // A failed MV write adds "T" plus a letter from 'a' by index, e.g. j = 2 gives "Tc
                // ".
                if (!ret)
                {
                    //エラーメッセージ作成
                    mvMsg.Append(string.Format("T{0} ", (char)('a' + j)));
                }

                // FCVセット
                SettingModel fcvModel = setData.FcvData[j];
                ret = this.SendSettingSVMV(addr, pointNoFCV, fcvModel.Level, fcvModel.IsLevelFixed);
                // A failed FCV write adds "U" plus the index letter, e.g. j = 0 gives "Ua ".
                if (!ret)
                {
                    //エラーメッセージ作成
                    fcvMsg.Append(string.Format("U{0} ", (char)('a' + j)));
                }
                pointNoMV++;
                pointNoFCV++;
            }

            // エラーメッセージ作成
            StringBuilder sb = new StringBuilder();
            // Each group becomes one line only if it has entries; e.g. MV index 0 and FCV index 7
            // failing gives "Ta " and "Uh " on two lines.
            if (mvMsg.Length > 0)
            {
                sb.AppendLine(mvMsg.ToString());
            }
            if (fcvMsg.Length > 0)
            {
                sb.AppendLine(fcvMsg.ToString());
            }
            errMsg = sb.ToString();

            // errMsg is non-empty exactly when some write failed, so its length decides the
            // result; on success errMsg is an empty string.
            if (errMsg.Length > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SV/LEVに設定コマンドを送信します。
        /// </summary>
        /// <param name="addr">ドライブアドレス</param>
        /// <param name="point">ポイント番号</param>
        /// <param name="level">設定レベル値</param>
        /// <param name="isHold">開度一定状態</param>
        private bool SendSettingSVMV(int addr, int point, int level, bool isHold)
        {
            string command = MnetCommandsGenerator.SetSvLevLevel(addr, point, level, isHold).RequestCommand;
            // The polling reply is wrapped and judged by its string form: only a reply starting
            // with RET_OK_CMD counts as success, and any other reply makes the method return
            // false.
            MnetCommand response = new MnetCommand(nm.MonManager.Polling(command, addr));
            if (!response.ToString().StartsWith(MnetCommandsGenerator.RET_OK_CMD)) 
                return false;
            return true;
        }

        /// <summary>
        /// LEV設定要求コマンドを送信します。
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="setData">設定パラメータ</param>
        /// <param name="errMsg">エラーメッセージ</param>
        public bool SendSettingLev(int addr, LevDataModel setData, out string errMsg)
        {
            bool ret;

            // エラーが発生しても、最後まで送信を続ける。

            //エラー文字列作成用の文字列ビルダ
            StringBuilder sb = new StringBuilder();

            int pointNo = 1;
            for (int j = 0; j < LevDataModel.LEV_NUM; j++)
            {
                SettingModel retModel = setData.LevData[j];
                // Every LEV point is attempted, even after an earlier point fails.
                ret = this.SendSettingSVMV(addr, pointNo, retModel.Level, retModel.IsLevelFixed);
                // A failed write adds "V" plus a digit from '1' by index, e.g. j = 1 gives "V2 ",
                // matching point numbers 1..3.
                if (!ret)
                {
                    //エラーメッセージ作成
                    sb.Append(string.Format("V{0} ", (char)('1' + j)));
                }
                pointNo++;
            }

            errMsg = sb.ToString();
            if (errMsg.Length > 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region データ構造

        /// <summary>
        /// SV監視時のデータを格納するモデルです。
        /// </summary>
        public class SvDataModel
        {
            /// <summary>
            /// Sizes both arrays and bounds every SV loop, so arrays, loops and point ranges all
            /// depend on this value.
            /// </summary>
            public static readonly int SV_NUM = 8;

            // FCVのレベル値設定制限
            public static readonly int FCV_LEVEL_MIN = 85;
            /// <summary>
            /// The FCV range 85..1600 is applied only by RoundFCV3Level; the setting methods do not
            /// check it.
            /// </summary>
            public static readonly int FCV_LEVEL_MAX = 1600;

            public SettingModel[] MvData = new SettingModel[SvDataModel.SV_NUM];
            public SettingModel[] FcvData = new SettingModel[SvDataModel.SV_NUM];

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SvDataModel()
            {
                // Every slot gets an empty SettingModel, so SendSettingSv can read any index
                // without a null check; monitoring builds a new model rather than reusing one.
                for (int i = 0; i < SvDataModel.SV_NUM; i++)
                {
                    this.MvData[i] = new SettingModel();
                    this.FcvData[i] = new SettingModel();
                }
            }

            /// <summary>
            /// 下限と上限を考慮し、レベル値を丸めて返します。
            /// </summary>
            /// <param name="level">レベル値</param>
            public static int RoundFCV3Level(int level)
            {
                int result = level;
                // The lower bound is checked first, then the upper: 50 becomes 85, 2000 becomes
                // 1600, and 700 is returned unchanged.
                if (result < DriveOperationHVRF.SvDataModel.FCV_LEVEL_MIN)
                {
                    result = DriveOperationHVRF.SvDataModel.FCV_LEVEL_MIN;
                }
                if (result > DriveOperationHVRF.SvDataModel.FCV_LEVEL_MAX)
                {
                    result = DriveOperationHVRF.SvDataModel.FCV_LEVEL_MAX;
                }
                return result;
            }
        }

        /// <summary>
        /// LEV監視時のデータを格納するモデルです。
        /// </summary>
        public class LevDataModel
        {
            /// <summary>
            /// Three LEV slots, matching points 1..3 and the labels V1..V3.
            /// </summary>
            public static readonly int LEV_NUM = 3;

            // LEVのレベル値設定制限
            public static readonly int LEV_LEVEL_MIN = 0;
            /// <summary>
            /// The range 0..3000 is applied only through RoundLevLevel.
            /// </summary>
            public static readonly int LEV_LEVEL_MAX = 3000;

            public SettingModel[] LevData = new SettingModel[LEV_NUM];

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public LevDataModel()
            {
                for (int i = 0; i < LevDataModel.LEV_NUM; i++)
                {
                    // Pre-filled for the same reason as in SvDataModel, so SendSettingLev finds no
                    // null slots.
                    this.LevData[i] = new SettingModel();
                }
            }

            /// <summary>
            /// 下限と上限を考慮し、レベル値を丸めて返します。
            /// </summary>
            /// <param name="level">レベル値</param>
            public static int RoundLevLevel(int level)
            {
                // Same clamp order as RoundFCV3Level: -5 becomes 0, 3500 becomes 3000, and values
                // inside the range pass through.
                int result = level;
                if (result < DriveOperationHVRF.LevDataModel.LEV_LEVEL_MIN)
                {
                    result = DriveOperationHVRF.LevDataModel.LEV_LEVEL_MIN;
                }
                if (result > DriveOperationHVRF.LevDataModel.LEV_LEVEL_MAX)
                {
                    result = DriveOperationHVRF.LevDataModel.LEV_LEVEL_MAX;
                }
                return result;
            }
        }

        /// <summary>
        /// 設定情報、データを格納するためのモデルのひな型です。
        /// </summary>
        public class SettingModel
        {
            //出力レベルの割合(%)
            //又はレベル
            private int level; 

            //出力固定フラグ(真の場合レベル値を設定)
            private bool isLevelFixed; 

            /// <summary>
            /// 出力レベルの割合(%)又はレベル
            /// </summary>
            public int Level
            {
                get
                {
                    return level;
                }
                set
                {
                    // Stores any value without range checking; the Round helpers are the only
                    // place limits are applied.
                    this.level = value;
                }                
            }

            /// <summary>
            /// 出力固定フラグ(真の場合レベル値を設定)
            /// </summary>
            public bool IsLevelFixed
            {
                get
                {
                    return isLevelFixed;
                }
                set
                {
                    // Sent alongside Level as the hold flag in SendSettingSVMV, and filled from
                    // the analyzer's fixed output when monitoring.
                    this.isLevelFixed = value;
                }
            }
        }

        #endregion
    }
}
