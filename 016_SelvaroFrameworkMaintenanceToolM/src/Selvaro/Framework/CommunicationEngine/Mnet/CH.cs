namespace Selvaro.Framework.CommunicationEngine.Mnet
{
    /// <summary>
    /// モニタスレッドのログ書式とリクエストID等の定数です。
    /// </summary>
    internal static class CH
    {
        /// <summary>{0}:サイクル番号、{1}:モニタリング間隔(ms)</summary>
        public const string OpeLog_572_devicePollingStart = "Monitor cycle {0} start, interval {1} ms";

        /// <summary>{0}:一括モニタの値1又は収集時間(ms)、{1}:一括モニタの値2</summary>
        public const string OpeLog_573_mnConverterStart = "Lump monitor {0}/{1}";

        /// <summary>{0}:サイクル番号(完了フラグを渡す呼出しもあるが書式には含めない)</summary>
        public const string OpeLog_574_mnConverterEnd = "Monitor cycle {0} end";

        /// <summary>ドライバがデータバッファにアクセスできなかった時の応答に含まれる文字列(16進の応答には現れない)</summary>
        public const string MainteTool_12_dataBufAccessErrMsgStd = "DataBufferAccessError";

        /// <summary>並列モニタリング(NextGenSC)のリクエストIDの先頭</summary>
        public const string MainteTool_3_parallelMnMoni = "PM";
    }
}
