/*
 * Reads an old CD's slot contact assignment and the state of each virtual address (VD) assigned to
 * it. The slot read delegates to a new OldCdManage, which reads the slot I/O settings first and
 * the contact assignment second. Each VD method sends one request that names both the CD address
 * and the virtual address, always polled at the CD address. The abnormal-code and operation
 * parsers receive a category mapped through AnalyzerCategory. Each method returns only whether its
 * response parsed.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 旧CDに割り付けたバーチャルアドレス(VD)の接点割付と接点状態を読みます。要求は旧CDのアドレスへ送ります。
    /// </summary>
    public class OldVdInputOutputMonitor
    {
        /// <summary>
        /// 画面の機能区分から応答解析の接点区分への対応。対応表は無いため、両方の宣言順で対応させています。
        /// </summary>
        private static readonly Dictionary<OldCdContact.FunctionCategory, OldCdContact.FunctionCategory> AnalyzerCategory = new Dictionary<OldCdContact.FunctionCategory, OldCdContact.FunctionCategory>
        {
            { OldCdContact.FunctionCategory.AbnormalCode, OldCdContact.FunctionCategory.Abnormal1 },
            { OldCdContact.FunctionCategory.Trc, OldCdContact.FunctionCategory.Abnormal2 },
            { OldCdContact.FunctionCategory.OsfMonitor, OldCdContact.FunctionCategory.RunPulse },
            { OldCdContact.FunctionCategory.FanMonitor, OldCdContact.FunctionCategory.StopPulse },
            { OldCdContact.FunctionCategory.Op, OldCdContact.FunctionCategory.Level },
        };

        private readonly MainteToolNetLibrary _mtNetPack;

        public OldVdInputOutputMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 旧CDの各スロットの入出力設定と接点割付を読みます。
        /// </summary>
        public bool SendSlotContactAssignmentMonitor(int cdAddress, out OldCdSlotList slots)
        {
            // A new OldCdManage is created on every call, so nothing read here is kept between
            // calls.
            OldCdManage manage = new OldCdManage(_mtNetPack);
            // The slot list is taken before the reads, so the caller gets it even when a read
            // returns false.
            slots = manage.Slots;
            // The contact assignment is read only after the slot I/O settings have been read
            // successfully.
            return manage.SendSlotIOSettingMonitor(cdAddress) && manage.SendSlotContactAssignmentMonitor(cdAddress);
        }

        public bool SendVdOperationStatusMonitor(int cdAddress, int virtualAddress, out OldVdInputOutputModel.ContactState state)
        {
            return MnetCommandsAnalyzer.VdOperationStatusMonRes(Polling(MnetCommandsGenerator.VdOperationStatusMonReq(cdAddress, virtualAddress), cdAddress), out state);
        }

        public bool SendVdAbnormalCodeMonitor(int cdAddress, int virtualAddress, OldCdContact.FunctionCategory function, out OldVdInputOutputModel.ContactState state, out int abnormalCode)
        {
            // Only the five mapped categories are accepted; any other category throws
            // KeyNotFoundException from the dictionary lookup.
            return MnetCommandsAnalyzer.VdAbnormalCodeMonRes(Polling(MnetCommandsGenerator.VdAbnormalCodeMonReq(cdAddress, virtualAddress), cdAddress), AnalyzerCategory[function], out state, out abnormalCode);
        }

        public bool SendVdGeneralInputMonitor(int cdAddress, int virtualAddress, out OldVdInputOutputModel.ContactState state)
        {
            return MnetCommandsAnalyzer.VdGeneralInputMonRes(Polling(MnetCommandsGenerator.VdGeneralInputMonReq(cdAddress, virtualAddress), cdAddress), out state);
        }

        public bool SendVdOperationMonitor(int cdAddress, int virtualAddress, OldCdContact.FunctionCategory function, out OldVdInputOutputModel.ContactState state)
        {
            return MnetCommandsAnalyzer.VdOperationMonRes(Polling(MnetCommandsGenerator.VdOperationMonReq(cdAddress, virtualAddress), cdAddress), AnalyzerCategory[function], out state);
        }

        private string Polling(Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo session, int cdAddress)
        {
            // The request always goes to the CD's address; the virtual address travels only inside
            // the request.
            return _mtNetPack.MonManager.Polling(session.RequestCommand, cdAddress);
        }
    }
}
