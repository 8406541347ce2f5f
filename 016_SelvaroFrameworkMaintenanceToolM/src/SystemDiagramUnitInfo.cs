/*
 * Keeps per-address unit data for a piping diagram series. It pairs a dictionary keyed by address,
 * whose lookup returns null instead of throwing, with a record of each unit's connection data and
 * the SV address used for BC/BS drawing. GetConnectedSv searches the connection list each time it
 * is called, while SetConnectedSvForBcBs stores its result in a property.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// SVリスト
    /// </summary>
    public class SystemDiagramUnitInfoList:Dictionary<int, SystemDiagramUnitInfo>
    {
        /// <summary>
        /// 指定のアドレスのユニット情報を取得し返却
        /// </summary>
        /// <param name="address">アドレス</param>
        public SystemDiagramUnitInfo FindUnitInfo(int address)
        {
            // Returns null for an unknown address instead of the KeyNotFoundException that the
            // indexer would throw.
            if (ContainsKey(address) == false)
            {
                return null;
            }
            return this[address];
        }
    }

    /// <summary>
    /// ユニット情報
    /// </summary>
    public class SystemDiagramUnitInfo
    {
        /// <summary>
        /// 子機アドレス
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// IDWにくっついているSVのアドレス
        /// </summary>
        public int?  ConnectedSvForBcBs { get; private set; }

        /// <summary>
        /// 配管図接続情報
        /// </summary>
        public ConnectInfo Connects { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="connects">配管図接続情報</param>
        public SystemDiagramUnitInfo(int address, ConnectInfo connects)
        {
            Address = address;
            Connects = connects;
        }

        /// <summary>
        /// 接続されているユニット情報の中からセンタユニットのアドレスを取得し
        /// 返却を行う
        /// </summary>
        /// <returns>配管図に書き出しを行うセンタユニットのアドレス</returns>
        public int? GetConnectedSv()
        {
            // Yields null if any link in the chain is null or no unit has that attribute code;
            // otherwise the first match in list order is returned.
            return Connects
                ?.UnitList
                ?.Find(unit => unit.AttributeCode == 172)
                ?.Address;
        }

        /// <summary>
        /// 接続されているユニットの中から、アドレスの小さい
        /// センタユニットを一つだけ取得し保存する。
        /// </summary>
        public void SetConnectedSvForBcBs(UnitAttribute unit)
        {
            // Cleared first, so a call that finds no matching key does not leave an earlier value
            // behind.
            ConnectedSvForBcBs = null;

            var unitAdresses = unit.GetConnectedSvFromBc(unit);

            foreach (var address in unitAdresses)
            {
                if (address.Key == unit.Address)
                {
                    // Takes the first element of the group keyed by this unit's own address, and
                    // entries under other keys are ignored.
                    ConnectedSvForBcBs = address.Value.FirstOrDefault();
                }
            }
        }
    }
}
