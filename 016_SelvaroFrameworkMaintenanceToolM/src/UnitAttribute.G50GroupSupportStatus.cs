/*
 * Reports whether the unit's individual monitor is anything other than the placeholder
 * IndividualMonitorNONE, as a new G50GroupSupportStatus object on each read.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	///   ユニット属性情報：G50グループでの対応状況
	/// </summary>
	public abstract partial class UnitAttribute
	{
		/// <summary>G50グループでの対応状況</summary>
		public G50GroupSupportStatus G50GroupSupportStatus
		{
			// The value is computed on every get, so replacing _iIndividualMonitor changes later
			// results. A null monitor counts as supported, because an is-test on null is false.
			get { return new G50GroupSupportStatus(!(this._iIndividualMonitor is IndividualMonitorNONE)); }
		}
	}

	/// <summary>
	///   G50グループでの対応状況
	/// </summary>
	public class G50GroupSupportStatus
	{
		internal G50GroupSupportStatus(bool canIndivisualMonitor)
		{
			this.CanIndivisualMonitor = canIndivisualMonitor;
		}

		/// <summary>個別監視ができるか（仮ユニット以外の個別監視を持つ）</summary>
		public bool CanIndivisualMonitor { get; }
	}
}
