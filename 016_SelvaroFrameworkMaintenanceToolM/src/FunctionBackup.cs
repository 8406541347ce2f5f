/*
 * Backs up (uploads) or restores (downloads) function settings between units. Candidate units come
 * from the connect info in UnitAttributeInfo. A FunctionSettingUlDlReq is built from Units
 * carrying each address's attribute code, polled, and judged by the acknowledgement code in the
 * reply.
 */
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機能設定のバックアップ（アップロード）・リストア（ダウンロード）
    /// </summary>
    public class FunctionBackup
    {
        /// <summary>
        /// Shared library object; it supplies unit attributes and the poller.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        public FunctionBackup(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>機能バックアップできる機器か</summary>
        public bool CheckIsEnableBackup(int address)
        {
            // Capability is read from the unit's IUnitEnables.
            return _mtNetPack.UnitAttributeInfo[address].IUnitEnables.CanFunctionBackUp();
        }

        /// <summary>接続機器（自身を除く）のうち機能バックアップできるもののアドレス</summary>
        public List<int> GetBackupTargetUnits(int address)
        {
            List<int> targets = new List<int>();
            // Units are kept in connect-list order, and the given address itself is skipped.
            foreach (Units unit in _mtNetPack.UnitAttributeInfo[address].ConnectInfo.UnitList)
            {
                if (unit.Address != address && CheckIsEnableBackup(unit.Address))
                {
                    targets.Add(unit.Address);
                }
            }
            return targets;
        }

        /// <summary>室内機の接続機器のうち、バックアップ先の室外機（属性131・155）。無ければnull</summary>
        public int? GetIcToBackupOc(int icAddress)
        {
            foreach (Units unit in _mtNetPack.UnitAttributeInfo[icAddress].ConnectInfo.UnitList)
            {
                // The first unit in list order with attribute code 131 or 155 is returned.
                if (unit.AttributeCode == 131 || unit.AttributeCode == 155)
                {
                    return unit.Address;
                }
            }
            return null;
        }

        /// <summary>バックアップ対象機器を指定してアップロード（isUpload）／ダウンロードする</summary>
        public bool SendSetting(int address, int backupAddress, bool isUpload)
        {
            // false selects a single target: both the unit and the backup unit are passed.
            return Send(MnetCommandsGenerator.FunctionSettingUlDlReq(false, GetUnit(address), GetUnit(backupAddress), isUpload));
        }

        /// <summary>室内機一括でアップロード（isUpload）／ダウンロードする</summary>
        public bool SendSetting(int address, bool isUpload)
        {
            // true selects the batch form, which takes no backup unit.
            return Send(MnetCommandsGenerator.FunctionSettingUlDlReq(true, GetUnit(address), null, isUpload));
        }

        private Units GetUnit(int address)
        {
            // A new Units is built from the address and the attribute code recorded for it.
            return new Units(address, _mtNetPack.UnitAttributeInfo[address].AttributeCode);
        }

        /// <summary>設定応答の5,6文字目が受理（FC）なら成功</summary>
        private bool Send(SessionInfo request)
        {
            // A null reply is treated as empty, so it fails the length check instead of throwing.
            string res = _mtNetPack.MonManager.Polling(request.RequestCommand, request.SendAddress) ?? "";
            // Replies shorter than 6 characters fail. Mid is 1-based, so characters 5 and 6 are
            // compared.
            return res.Length >= 6 && Strings.Mid(res, 5, 2) == MainteToolNetLibrary.HANEICHI_COMMAND_SUCCEEDED;
        }
    }
}
