/*
 * Sends operator-built telegrams to units through the library's MonManager and gathers the replies
 * into ManualCommandModel objects. Send wraps one command in a CommandSet for MultiPolling, and
 * DebugPoll uses single Polling. DebugMultiPoll sends a whole list in one CommandSet and writes
 * each reply back into the matching input model by position. ManualCommandModel carries the target
 * and source addresses, the request text, the multiple-response flag and the reply lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 任意の電文を送信するクラス
    /// </summary>
    public class SendManualCommand
    {
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">MtNetPack参照</param>
        public SendManualCommand( MainteToolNetLibrary mtNetPack )
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 電文を送信する
        /// </summary>
        /// <param name="sendManualCommand">送信する内容</param>
        /// <returns>応答が返ってきた戻り値</returns>
        public ManualCommandModel Send(ManualCommandModel sendManualCommand)
        {
            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet cmdSet = new Selvaro.Framework.CommunicationEngine.Mnet.CommandSet();
            cmdSet.RequestID = "";
            string req = "";
            req = sendManualCommand.TxCommand.ToString();

            //G50LAN+HTTPSの時はMNET
            if (this._mtNetPack.OpeMode.IsG50LanAndHTTPS)
            {
                // The third SessionInfo argument is the same flag that DebugMultiPoll fills from
                // IsMultipleResponses. Here it is false on G50 LAN with HTTPS and true otherwise,
                // and the passed model's own IsMultipleResponses is not used.
                cmdSet.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(sendManualCommand.ToAddress, req, false));
            }
            else
            {
                cmdSet.Add(new Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo(sendManualCommand.ToAddress, req, true));
            }

            Selvaro.Framework.CommunicationEngine.Mnet.CommandSet resCmd = this._mtNetPack.MonManager.MultiPolling(cmdSet);

            // The result is a new model, not the one passed in, and its TxCommand stays null. Each
            // result entry overwrites ToAddress and RxCommands, so with the single session added
            // above the model ends up with that session's address and all of its reply lines.
            ManualCommandModel model = new ManualCommandModel(_mtNetPack.MonManager.SelfMnetAddress);
            for (int i = 0; i < resCmd.Count; i++)
            {
                model.ToAddress = resCmd[i].SendAddress;
                var list = new List<String>();
                list.Clear();
                for (int j = 0; j < resCmd[i].ResponseCommands.Count; j++)
                {
                    list.Add(resCmd[i].ResponseCommands[j]);
                }

                model.RxCommands = list.ToArray();
            }

            return model;
        }

        /// <summary>
        /// デバックモニタ送信
        /// </summary>
        /// <param name="command">送信内容</param>
        /// <returns>返信内容</returns>
        public ManualCommandModel DebugPoll(ManualCommandModel command)
        {
            

            // The same instance is filled in and returned; Polling yields one reply, which is
            // stored as a one-element array.
            command.RxCommands = new String[1] { this._mtNetPack.MonManager.Polling(command.TxCommand, command.ToAddress) };

            return command;
        }

        /// <summary>
        /// デバックモニタ送信
        /// </summary>
        /// <param name="commands">複数の送信内容</param>
        /// <returns>返信内容</returns>
        public List<ManualCommandModel> DebugMultiPoll(List<ManualCommandModel> commands)
        {
            CommandSet cmd = new CommandSet();
            cmd.RequestID = "";
            foreach (ManualCommandModel model in commands)
            {
                // Each model becomes one session, in list order, carrying its own
                // multiple-response flag.
                cmd.Add(new SessionInfo(model.ToAddress, model.TxCommand, model.IsMultipleResponses));
            }

            CommandSet resCmd = this._mtNetPack.MonManager.MultiPolling(cmd);

            // Replies are matched to requests by index, so commands[i] receives the reply lines of
            // the i-th result entry; the caller's models are updated in place and the same list is
            // returned.
            for (int i = 0; i < cmd.Count; i++)
            {
                List<String> resList = new List<string>();
                resList.AddRange(resCmd[i].ResponseCommands);
                commands[i].RxCommands = resList.ToArray();
            }

            return commands;
        }
    }

    /// <summary>
    /// 手動送信の送信内容Model
    /// </summary>
    public class ManualCommandModel
    {

        /// <summary>
        /// 送信先アドレス
        /// </summary>
        public int ToAddress;

        /// <summary>
        /// 送信元アドレス
        /// </summary>
        public int FromAddress;

        /// <summary>
        /// 複数の応答を返してくるかどうか
        /// </summary>
        public bool IsMultipleResponses;

        /// <summary>
        /// 送信する内容
        /// </summary>
        public String TxCommand;

        /// <summary>
        /// 返信された内容
        /// </summary>
        public String[] RxCommands;

        /// <summary>
        /// コンストラクタ(1)
        /// </summary>
        /// <param name="toAdr">送信先アドレス</param>
        /// <param name="selfAdr">送信元アドレス</param>
        /// <param name="txCommand">送信するコマンド</param>
        public ManualCommandModel(int toAdr, int selfAdr, String txCommand)
        {
            ToAddress = toAdr;
            FromAddress = selfAdr;
            TxCommand = txCommand;
        }

        /// <summary>
        /// コンストラクタ(2)
        /// </summary>
        /// <param name="selfAdr">送信元アドレス</param>
        public ManualCommandModel(int selfAdr)
        {
            // Only the source address is set. ToAddress stays 0, TxCommand and RxCommands stay
            // null and IsMultipleResponses stays false until the caller fills them.
            FromAddress = selfAdr;
        }
    }
}
