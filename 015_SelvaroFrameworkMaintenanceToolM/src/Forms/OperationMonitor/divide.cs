/*
 * Divides the first operand node by the second. It returns null instead of throwing when either
 * side has no value, the divisor is zero, or evaluation fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>割る</summary>
    public class divide : CalcOpereatorBase
    {
        /// <summary>指定の数式を評価して値を返します</summary>
        /// <param name="vetValue">形式名で日時生演算を行うコールバック</param>
        /// <returns>評価後の値</returns>
        public override decimal? Calc(Func<Value, IEnumerable<string>> vetValue)
        {
            decimal? val;
            try
            {
                var _val1 = Values[0].Calc(vetValue);
                var _val2 = Values[1].Calc(vetValue);
                // For example, 10 / 0 gives null rather than a DivideByZeroException.
                if (!_val1.HasValue || !_val2.HasValue || _val2 == 0M) val = null;
                else
                    val = _val1 / _val2;
            }
            catch
            {
                // Any exception raised while evaluating either operand also yields null.
                val = null;
            }
            return val;
        }
    }
}
