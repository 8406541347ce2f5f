/*
 * Sets one unit's date and time over M-NET by building a set-date request, polling it through
 * MonManager and checking the reply.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機器アドレス単独の日時設定
    /// </summary>
    public class DateTimeSettingIndividual
    {
        /// <summary>
        /// メインテナンスツール通信アクセス制御
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">メインテナンスツール通信アクセス制御</param>
        public DateTimeSettingIndividual(MainteToolNetLibrary mtNetPack)
        {
            MtNetPack = mtNetPack;
        }

        /// <summary>
        /// 日時設定変更要求を送信する
        /// </summary>
        /// <param name="adr">送信先アドレス</param>
        /// <param name="settingTime">設定する日時</param>
        /// <returns>機器が日時設定の応答を返せばtrue</returns>
        public bool SetDateTime(int adr, DateTime settingTime)
        {
            string cmd = MnetCommandsGenerator.SetDateTime(adr, settingTime).RequestCommand;
            // The raw reply goes straight to the analyzer, and its bool is the result. No retry is
            // made here, so one failed poll returns false.
            return Command.MnetCommandsAnalyzer.DateTimeSetRes(MtNetPack.MonManager.Polling(cmd, adr));
        }
    }
}
