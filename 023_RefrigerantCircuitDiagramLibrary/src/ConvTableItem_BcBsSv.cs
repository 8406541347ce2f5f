/*
 * Finds one operation data item for a special condition in one of the BC or HBH units linked to
 * the given container. GetSvIndex turns the integer value of the special item into a zero-based
 * position. FindMatchData gathers the related units and the container itself and keeps only the
 * BCA or HBH ones. It removes repeated addresses with opeDataAddressComparer, sorts by address,
 * takes the unit at that position and returns the entry whose key has the same attribute, table
 * number and item number. GetOperationDataID builds its ID from the special item alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// データエリア番号から取得する特殊条件
    /// </summary>
    public class ConvTableItem_BcBsSv : IConvTableItemSc
    {
        /// <summary>
        /// 検索対象となる操作データを検索する
        /// </summary>
        /// <param name="id">操作データ識別項目</param>
        /// <param name="opeData">操作データコンテナ</param>
        /// <returns></returns>
        public OperationData FindMatchData(ConvTableItemID_SpecialCondition id, OperationDataContainer opeData)
        {
            // 選択中のユニットが何番目のSVか
            int selectSvIndex = GetSvIndex(id);
            // The related units go in first and the container last, so the container is also a
            // candidate; Distinct keeps the first item it sees, so a related unit that shares the
            // container's address is kept instead of the container.
            var svDataContainer = new List<OperationDataContainer>();
            foreach (var relation in opeData.RelationUnitDatas)
            {
                svDataContainer.Add(relation);
            }
            svDataContainer.Add(opeData);
            // Example: matching units at addresses 53, 51 and 51 become [51, 53] after Distinct
            // and OrderBy, so index 1 selects the unit at address 53.
            var svData = svDataContainer
                .Where(a => a.AttributeCode == CMaintenanceConst.CONNECT_APP_NAME_BCA || a.AttributeCode == CMaintenanceConst.CONNECT_APP_NAME_HBH)
                .Distinct(new opeDataAddressComparer())
                .OrderBy(a => a.Address).ToArray();

            // When there are fewer matching units than the index needs, the result is null instead
            // of an out-of-range exception.
            if (selectSvIndex >= svData.Count())
                return null;

            // If no key matches, FirstOrDefault gives the default pair, whose Value is null, so
            // the method returns null.
            return svData[selectSvIndex].OperationDataDictionary.FirstOrDefault(a =>
                a.Key.Attribute == id.Attribute
            && a.Key.TableNo == id.TableNo
            && a.Key.ItemNo == id.ItemNo
            ).Value;

        }

        /// <summary>
        /// 指定指定特殊条件から、何Link系統内でのSVかを特定する変数を作成する
        /// </summary>
        /// <param name="condition">特殊条件項目</param>
        /// <returns></returns>
        private static int GetSvIndex(ConvTableItemID_SpecialCondition condition)
        {
            // BC サブクール
            if ((int)condition.SpecialItem <= 107)
            {
                // Each bound is an inclusive upper limit on the enum's integer value, and the
                // checks run in ascending order. For example, a value of 150 fails the 107 test,
                // passes the 203 test and yields 1.
                return 0;
            }
            // BC1 過冷
            else if ((int)condition.SpecialItem <= 203)
            {
                return 1;
            }
            // BC2 サブクール
            else if ((int)condition.SpecialItem <= 299)
            {
                return 2;
            }
            //  BC2 過冷                   
            else if ((int)condition.SpecialItem <= 395)
            {
                return 3;
            }
            // BC3 サブクール                 
            else if ((int)condition.SpecialItem <= 491)
            {
                return 4;
            }
            // BC3 過冷    
            else if ((int)condition.SpecialItem <= 587)
            {
                return 5;
            }
            // BS            
            else if ((int)condition.SpecialItem <= 683)
            {
                return 6;
            }
            // BS1        
            else if ((int)condition.SpecialItem <= 779)
            {
                return 7;
            }
            // BS2            
            else if ((int)condition.SpecialItem <= 875)
            {
                return 8;
            }
            // BS3            
            else if ((int)condition.SpecialItem <= 971)
            {
                return 9;
            }
            // BS4             
            else if ((int)condition.SpecialItem <= 1067)
            {
                return 10;
            }
            // BS5
            else if ((int)condition.SpecialItem <= 1163)
            {
                // Values above 1163 reach the final return and get index 0.
                return 11;
            }
            // 1個目扱いに。
            return 0;
        }

        /// <summary>
        /// 特殊条件から操作データ識別項目を生成する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="opeData"></param>
        /// <returns></returns>
        public ConvTableItemID GetOperationDataID(ConvTableItemID_SpecialCondition id, OperationDataContainer opeData)
        {
            return new ConvTableItemID(ConvTableItemIDEx.ToAttributeCode(id.SpecialItem), ConvTableItemIDEx.ToTableNo(id.SpecialItem), ConvTableItemIDEx.ToItemNo(id.SpecialItem));
        }
    }

    /// <summary>
    /// OperationDataContainerの番地比較用クラス
    /// </summary>
    internal class opeDataAddressComparer : IEqualityComparer<OperationDataContainer>
    {
        /// <summary>
        /// Two containers are equal when their addresses are equal, and GetHashCode returns that
        /// same address, so Distinct groups them the same way.
        /// </summary>
        public bool Equals(OperationDataContainer x, OperationDataContainer y)
        {
            return x.Address == y.Address;
        }

        public int GetHashCode(OperationDataContainer obj)
        {
            return obj.Address;
        }
    }

}
