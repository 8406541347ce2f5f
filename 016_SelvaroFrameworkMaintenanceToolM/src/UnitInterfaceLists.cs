/*
 * Stores units of one interface type in a SortedDictionary keyed by an address that a function
 * given to the constructor reads from each unit, so Array yields them in ascending address order;
 * the three subclasses supply u => u.Address as that function.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// インターフェースを持つユニットを機器アドレスで格納する
	/// </summary>
	internal class UnitInterfaceList<T> where T : class
	{
		private readonly SortedDictionary<int, T> _units = new SortedDictionary<int, T>();
		private readonly Func<T, int> _address;

		internal UnitInterfaceList(Func<T, int> address)
		{
			_address = address;
		}

		/// <summary>
		/// 機器アドレス順に格納し、登録済み時は再登録する
		/// </summary>
		internal void Add(T unit)
		{
			// The address is computed once, at insertion; if a unit's address changes later, the
			// unit stays filed under the old key.
			_units[_address(unit)] = unit;
		}

		internal T[] Array()
		{
			T[] ret = new T[_units.Count];
			_units.Values.CopyTo(ret, 0);
			return ret;
		}

		/// <summary>
		/// 未登録のアドレスはnull
		/// </summary>
		public T this[int adr]
		{
			get
			{
				T unit;
				return _units.TryGetValue(adr, out unit) ? unit : null;
			}
		}
	}

	internal class IOperationStatusList : UnitInterfaceList<IOperationStatus>
	{
		internal IOperationStatusList() : base(u => u.Address) { }
	}

	internal class IIndoorSeriesList : UnitInterfaceList<IIndoorSeries>
	{
		internal IIndoorSeriesList() : base(u => u.Address) { }
	}

	internal class IBranchControllerList : UnitInterfaceList<IBranchController>
	{
		internal IBranchControllerList() : base(u => u.Address) { }
	}
}
