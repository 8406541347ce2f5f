/*
 * Base for per-unit extension objects. Dispose does nothing here, so subclasses that hold
 * resources must override it.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// ユニット属性オブジェクトごとの拡張機能クラスの基底クラス
	/// </summary>
	public abstract class UnitAttrExtendedBase : IDisposable
	{
		#region implements IDisposable

		/// <summary>
		/// オブジェクトの破棄時に呼び出されます。
		/// </summary>
		public virtual void Dispose()
		{
		}
		#endregion

		protected UnitAttrExtendedBase()
		{
		}
	}
}
