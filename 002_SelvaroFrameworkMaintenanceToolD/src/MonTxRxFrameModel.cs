using System;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// One frame table row. UnitKey, SWVer1 and SWVer2 are inherited from LumpDbModel.
    /// </summary>
    public class MonTxRxFrameModel : LumpDbModel
    {
        /// <summary>
        /// 送受信フレーム番号
        /// </summary>
        public short No;

        /// <summary>
        /// 送信内容
        /// </summary>
        public string TxFrame;

        /// <summary>
        /// 受信内容
        /// </summary>
        public string RxFrame;

        /// <summary>
        /// 更新日時・時刻
        /// </summary>
        public DateTime Updated;
    }
}
