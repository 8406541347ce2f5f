using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 圧縮機運転データモニタリングのAbstractクラスです。
    /// </summary>
    public abstract class AbstractCompMonitor
    {
        /// <summary>
        /// volatile so that a write by CancelSendMonitor on one thread is seen by reads of this
        /// flag on another thread without locking.
        /// </summary>
        protected volatile bool _isUserCancel;

        public AbstractCompMonitor()
        {
            // Each instance starts uncancelled. After a cancel, ClearCancelFlg is the only shown
            // way to reset the flag, so call it before monitoring again with the same instance.
            ClearCancelFlg();
        }

        /// <summary>
        /// モニター中止
        /// </summary>
        public void CancelSendMonitor()
        {
            _isUserCancel = true;
        }

        /// <summary>
        /// キャンセルフラグクリア
        /// </summary>
        public void ClearCancelFlg()
        {
            _isUserCancel = false;
        }

        #region 交信処理関係

        /// <summary>
        /// モニタリングを行います。
        /// </summary>
        /// <param name="inputComment">コメント</param>
        /// <returns>AbstractCompMonitorModel</returns>
        public abstract AbstractCompMonitorModel SendMonitor(string inputComment);

        /// <summary>
        /// モニタリングを行います。
        /// </summary>
        /// <param name="inputComment">コメント</param>
        /// <param name="targetAdrs">対象アドレス</param>
        /// <returns>AbstractCompMonitorModel</returns>
        public abstract AbstractCompMonitorModel SendMonitor(string inputComment, IEnumerable<int> targetAdrs);

        /// <summary>
        /// 圧縮機の運転データをモニタリングします。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpTime">運転時間</param>
        /// <returns>成否</returns>
        public abstract bool CompressorOperatingDataMonitor(int address, out CompTotalTime cmpTime);

        /// <summary>
        /// 圧縮機の積算起動回数をモニタリングします。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpCount">積算起動回数</param>
        /// <returns>成否</returns>
        public abstract bool CompressorStartupNumberMonitor(int address, out CompTotalCount cmpCount);

        /// <summary>
        /// 圧縮機の運転時間データを設定します。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpTime">運転時間</param>
        public abstract bool CompressorOperatingDataSetting(int address, CompTotalTime cmpTime);

        /// <summary>
        /// 圧縮積算起動回数データを設定します。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpCount">起動回数</param>
        public abstract bool CompressorStartupNumberSetting(int address, CompTotalCount cmpCount);

        /// <summary>
        /// 対象レコードを削除します。
        /// </summary>
        /// <param name="requestID">モニタリングデータ取得時に発行したリクエストID</param>
        /// <returns>削除行数
        /// (万が一 データが壊れていて多重IDになっていた場合は複数行削除される可能性あり)</returns>
        public abstract int DeleteRecord(string requestID);

        /// <summary>
        /// モニタリング情報の一覧を取得します。
        /// </summary>
        /// <param name="compMonitorDataList">モニタリング情報</param>
        public abstract int GetListFromDatabase(out List<AbstractCompMonitorModel> compMonitorDataList);

        /// <summary>
        /// リクエストIDに紐づくデータをDBへ格納します。
        /// </summary>
        /// <param name="compMonitorData">圧縮機モニタリングデータ</param>
        public abstract void StoreDataBase(AbstractCompMonitorModel compMonitorData);
        #endregion

        /// <summary>
        /// ユーザーキャンセル可能か
        /// </summary>
        /// <returns>ユーザーキャンセル可能か</returns>
        public abstract bool isWaitCancelEnable();

        /// <summary>
        /// モニタリング情報をCSVに出力します。
        /// </summary>
        /// <param name="filePath">出力先ファイルパス</param>
        /// <param name="requestID">モニタリング取得時にに発行したリクエストID</param>
        public abstract void OutputCsv(string filePath, string requestID);

        /// <summary>
        /// 処理対象機器か判定します。
        /// </summary>
        /// <param name="unitAttr">機器属性</param>
        /// <returns>true:対象機器, false:対象外機器</returns>
        public abstract bool IsTargetUnit(UnitAttribute unitAttr);

        /// <summary>
        /// G50インバーターの運転時間/積算起動回数モニタリングのコマンドを取得します。
        /// </summary>
        /// <param name="address">室内アドレス</param>
        /// <param name="txCmd">交信コマンド</param>
        /// <param name="rxCmd">返答コマンド</param>
        public abstract void GetCompressorOperatingCommand(int address, out List<string> txCmd, out List<string> rxCmd);

        /// <summary>
        /// G50以外の運転時間/積算起動回数モニタリングのコマンドを取得します。
        /// </summary>
        /// <param name="address">室内アドレス</param>
        /// <param name="tx">交信コマンド</param>
        /// <param name="rx">返答コマンド</param>
        protected void GetOperationTimeCommand(int address, out string tx, out string rx)
        {
            #region 交信コマンド
            {
                // One request asks for both compressor 1 and compressor 2, each with total time
                // type and total operation type, so one reply carries both compressors' values.
                tx = StartupCountAndOperatingDataCommandsGenerator.MonNumAndTimeReq(
                    address,
                    eTimeType.Total, eStartupCountParts.Comp1, eTimeOpetype.Total,
                    eTimeType.Total,
                    eStartupCountParts.Comp2,
                    eTimeOpetype.Total).RequestCommand;
            }
            #endregion

            #region 返答コマンド
            {
                // The expected reply is derived from the request itself, so it always matches the
                // request built for this address.
                var cmd = new MnetCommand(tx);
                // The reply payload keeps request operands 1, 2, 4 and 5, drops operand 0 and puts
                // "00" in place of operand 3.
                var data = cmd.OP[1] + cmd.OP[2] + "00" + cmd.OP[4] + cmd.OP[5];
                // The reply command code is the request code plus 0x80, written as upper-case hex.
                // For example, a request code "12" gives a reply code "92".
                var kind = (Convert.ToInt32(cmd.CM, 16) + 0x80).ToString("X2");
                // The reply header is copied unchanged from the request.
                rx = $"{cmd.HD}{kind}{data}";
            }
            #endregion
        }
    }

    /// <summary>
    /// 圧縮機運転データモニタリングModelのAbstractクラスです。
    /// </summary>
    public abstract class AbstractCompMonitorModel
    {
        public DateTime MonitorDate;

        public string Comment;

        /// <summary>
        /// リクエストID。モニタリング情報を一意で識別するためのIDです。
        /// 1回のモニタリング動作に対し発行します。
        /// </summary>
        public string RequestId;

        /// <summary>
        /// リストのレコード数を返します
        /// </summary>
        /// <returns>リストのレコード数</returns>
        public abstract int GetListCount();
    }
}
