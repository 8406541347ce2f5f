/*
 * Contract for chiller units: the chiller function model and whether it may be set, checks for
 * showing edge time and error detail codes, and a monitor call that reports its command result as
 * an MnetCommandAnalyzerResult.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Chillerのインターフェイス
    /// </summary>
    public interface IChillerUnit
    {
        ChillerFunctionModel ChillerFunction { get; }
        bool CanChillerFunctionSetting { get; }
        bool CanShowEdgeTime();
        bool CanShowErrorDetailCode();
        
        /// <summary>
        /// 戻り値が型CG機器で返されるとき、かつユニット情報から新型番であることが判明する場合はtrue、
        /// 判別ができないないもしくは旧型CGであればfalse。
        /// </summary>
        /// <returns></returns>
        bool IsNewChiller();
        
        /// <summary>
        /// ChillerFunction and CanChillerFunctionSetting are get-only, so these setter methods are
        /// how a model or the setting flag gets stored.
        /// </summary>
        void SetChillerFunction(ChillerFunctionModel model);
        MnetCommandAnalyzerResult MonitorChillerFunction();
        void SetCanChillerFunctionSetting(bool ret);
    }
}
