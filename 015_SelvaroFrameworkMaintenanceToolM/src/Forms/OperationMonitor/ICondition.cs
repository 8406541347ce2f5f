using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 演算式の演算子（項を持つ要素）を表します。
    /// </summary>
    /// <typeparam name="T">項の型</typeparam>
    public interface ICondition<T>
    {
        /// <summary>
        /// 演算の項（左から順）
        /// </summary>
        List<T> Values { get; }
    }
}
