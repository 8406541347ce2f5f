/*
 * Finds the branch unit (BC, BS, HB, HS or HU) that an indoor unit connects to. Monitor mode uses
 * connection data held by each BC unit; Address mode compares addresses. The indoor unit's port
 * number on that branch unit comes from the indoor unit alone.
 */
using System.Collections.Generic;
using System.Linq;
using RefrigerantCircuitDiagramLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 分岐ユニット（BC/BS/HB/HS/HU）と室内機の接続の判定
    /// </summary>
    public static class IBranchControllerExMethods
    {
        private static readonly int[] BranchAttributeCodes =
        {
            (int)AttributeCodes.BC, (int)AttributeCodes.BS, (int)AttributeCodes.HB, (int)AttributeCodes.HS, (int)AttributeCodes.HU,
        };

        /// <summary>
        /// 室内機が接続する分岐ユニットのアドレス。分からない時は null
        /// Monitor: BCの接続情報監視の結果、Address: アドレス按分（分岐ユニットのアドレスは接続する最小の室内機アドレス+50）
        /// </summary>
        public static int? GetConnectedBcBsAddress(int icAddress, IEnumerable<UnitAttribute> systemUnits, eConnectionInfoCheckMethods checkMethod)
        {
            switch (checkMethod)
            {
                case eConnectionInfoCheckMethods.Monitor:
                    // Asks each BC unit in turn and takes the first non-null address; the result
                    // is null when none of them reports one.
                    return systemUnits.OfType<UnitAttributeBC>()
                        .Select(bc => bc.GetConnectedBcBsAddressWithMonitor(icAddress))
                        .FirstOrDefault(a => a != null);
                case eConnectionInfoCheckMethods.Address:
                    // Takes the branch unit with the highest address whose address minus 50 is at
                    // most the indoor address. With branches at 52 and 61, indoor 5 gives 52,
                    // indoor 15 gives 61, and indoor 1 gives null.
                    var branch = systemUnits
                        .Where(u => u != null && BranchAttributeCodes.Contains(u.AttributeCode) && u.Address - 50 <= icAddress)
                        .OrderByDescending(u => u.Address)
                        .FirstOrDefault();
                    return branch?.Address;
                // Any other check method yields null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 室内機が接続する分岐ユニットのポート番号（室内機の冷媒系統番号）
        /// </summary>
        public static int JudgeIcPortNumber(UnitAttribute bcBs, UnitAttributeIC ic)
        {
            return ic.BranchNo;
        }
    }
}
