namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// G50エラー報告通知の試験送信（試験専用）
    /// </summary>
    public class G50ErrorReportTest
    {
        /// <summary>
        /// メインテナンスツール通信アクセス制御
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">メインテナンスツール通信アクセス制御</param>
        public G50ErrorReportTest(MainteToolNetLibrary mtNetPack)
        {
            MtNetPack = mtNetPack;
        }

        /// <summary>
        /// エラー報告通知要求を送信する
        /// </summary>
        /// <param name="dstAddr">送信先アドレス</param>
        /// <param name="srcAddr">エラー発生元のアドレス</param>
        /// <param name="srcAttr">エラー発生元の属性</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>応答があればtrue</returns>
        public bool Send(int dstAddr, int srcAddr, AttributeCodes srcAttr, int errorCode)
        {
            return MtNetPack.MonManager.Polling(MnetCommandsGenerator.G50ErrorReportTest(dstAddr, srcAddr, srcAttr, errorCode));
        }
    }
}
