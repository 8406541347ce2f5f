/*
 * Interfaces for pipe animation and for special-condition item tables. One supplies acPipeBase
 * pipes. The other maps a special-condition item ID to unit operation data, and to the ID that
 * keys the operation data container.
 */
using System.Collections.Generic;
using RefrigerantCircuitDiagramLibrary.Components;

namespace RefrigerantCircuitDiagramLibrary
{
    public interface IPipeAnimation
    {
        IEnumerable<acPipeBase> GetPipes();
    }


    /// <summary>
    /// アイテム表（特殊条件）に対する動作データの管理を行うインターフェイスを定義します。
    /// </summary>
    public interface IConvTableItemSc
    {
        /// <summary>
        /// 動作データコンテナとアイテムIDをもとに、ユニットの動作データを取得します。
        /// </summary>
        OperationData FindMatchData(ConvTableItemID_SpecialCondition id, OperationDataContainer opeData);

        /// <summary>
        /// アイテムIDをもとに、動作データコンテナ取得のキーとなるIDを取得します。
        /// </summary>
        ConvTableItemID GetOperationDataID(ConvTableItemID_SpecialCondition id, OperationDataContainer opeData);
    }
}
