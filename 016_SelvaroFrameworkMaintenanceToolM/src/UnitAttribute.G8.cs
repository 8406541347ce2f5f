/*
 * Default answers for UnitAttribute. The virtual TryGetFunctionIdentify reports failure with a
 * null result unless a derived class overrides it, and IsMemDumpUnit always returns false.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public abstract partial class UnitAttribute
	{
		/// <summary>
		/// 機能識別モニタで取得できない機器の機能識別を個別に求める。個別の求め方はツリーに無く、求められる機器は無い
		/// </summary>
		internal virtual bool TryGetFunctionIdentify(string response, out MnetCommandsAnalyzer.FunctionIdentifyMonResModel functionIdentify)
		{
			functionIdentify = null;
			return false;
		}

		/// <summary>
		/// メモリダンプで運転前状態を取る室内機か。その機種一覧はツリーに無く、該当する機器は無い
		/// </summary>
		public bool IsMemDumpUnit()
		{
			return false;
		}
	}
}
