/*
 * Keeps one UnitAttribute per address, plus lists of the entries that also implement
 * IIndoorSeries, IOperationStatus or IBranchController. Construction fills addresses 0 to 255 with
 * UnitAttributeNONE placeholders. CreateUnit asks UnitAttributeFactory for an attribute and, when
 * it gets one, replaces the entry at that address. UnitInfoList keeps the entries sorted by
 * address, so UnitAttributeInfo returns them in address order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public class UnitInfoManager
	{
		/// <summary>
		/// 機器情報（アドレス順）
		/// </summary>
		public UnitAttribute[] UnitAttributeInfo
		{
			get
			{
				return _unitInfoList.Array();
			}
		}

		UnitAttributeFactory _factory;
		UnitInfoList _unitInfoList;
		IOperationStatusList _iOpeStatusList;
		IIndoorSeriesList _iIndoorSeriesList;
		IBranchControllerList _iBranchControllerList;

		internal UnitInfoManager(MainteToolNetLibrary a)
		{
			this._factory = new UnitAttributeFactory(a);
			this._unitInfoList = new UnitInfoList();
			this._iOpeStatusList = new IOperationStatusList();
			this._iIndoorSeriesList = new IIndoorSeriesList();
			this._iBranchControllerList = new IBranchControllerList();
			this.InitializeUnitInfoList();
		}

		/// <summary>
		/// 機器情報の取得又は取得できなかった場合は再取得し取得した機器情報を返す
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public UnitAttribute GetOrCreateUnitAttribute(int address, IndividualMonitorMode monMode = IndividualMonitorMode.Normal)
		{
			// UnitAttributeInfo is a new array in address order on each access. Indexing it by
			// address works only while all 256 entries exist: address 5 is element 5 only if
			// entries 0 to 4 are present.
			UnitAttribute ua = this.UnitAttributeInfo[address];
			if (!ua.ExistsUnit)
			{
				// If the factory returns null, the entry is not replaced and the re-read gives the
				// same object.
				this.CreateUnit(address);
				ua = this.UnitAttributeInfo[address];
			}
			ua.IndividualMonitorIfRequired(monMode);
			return ua;
		}
		
		public UnitAttribute CreateUnitAndIndivMonitor(int adr)
		{
			this.CreateUnit(adr);
			UnitAttribute ret = this._unitInfoList[adr];
			// Individual monitoring runs only when the search is not yet complete.
			if (!ret.IsSearchCompeleted)
			{
				ret.IndividualMonitor(IndividualMonitorMode.Normal);
			}
			return ret;
		}

		/// <summary>
		/// 機器情報を取得し格納する
		/// </summary>
		/// <param name="adr"></param>
		public void CreateUnit(int adr)
		{
			this.CreateUnitSub(adr, false);
		}
		
		public void CreateUnit(int adr, bool isVirtual)
		{
			this.CreateUnitSub(adr, isVirtual);
		}

		private void CreateUnitSub(int adr, bool isVirtual)
		{
			UnitAttribute ua = this._factory.Create(adr, isVirtual);
			if (ua != null)
			{
				this.CreateUnitSub(ua);
			}
		}

		/// <summary>
		/// UnitAttribute作成
		/// </summary>
		/// <param name="adr">機器アドレス</param>
		/// <param name="attributeCode">機種コード</param>
		/// <param name="kisyuCode">機種判別コード</param>
		/// <param name="factoryPlaceCode">工場判別コード</param>
		public void CreateUnit(int adr, int attributeCode, int kisyuCode, int factoryPlaceCode)
		{
			UnitAttribute ua = this._factory.Create(adr, attributeCode, kisyuCode, factoryPlaceCode);
			if (ua == null)
			{
				// 変換失敗時
				return;
			}

			this.CreateUnitSub(ua);
		}

		public IOperationStatus GetIOperationStatus(int adr)
		{
			return this._iOpeStatusList[adr];
		}

		public IOperationStatus[] GetIOperationStatusArray()
		{
			return this._iOpeStatusList.Array();
		}

		public IIndoorSeries GetIIndoorSeries(int adr)
		{
			return this._iIndoorSeriesList[adr];
		}

		public IIndoorSeries[] GetIIndoorSeriesArray()
		{
			return this._iIndoorSeriesList.Array();
		}

		public IBranchController GetIBranchController(int adr)
		{
			return this._iBranchControllerList[adr];
		}

		public IBranchController[] GetIBranchControllerArray()
		{
			return this._iBranchControllerList.Array();
		}

		private void CreateUnitSub(UnitAttribute a)
		{
			// Each interface list is updated only when the new attribute implements that
			// interface; lists for interfaces it lacks are not touched here.
			this._unitInfoList.Add(a);
			if (a is IIndoorSeries)
			{
				this._iIndoorSeriesList.Add((IIndoorSeries)a);
			}
			if (a is IOperationStatus)
			{
				this._iOpeStatusList.Add((IOperationStatus)a);
			}
			if (a is IBranchController)
			{
				this._iBranchControllerList.Add((IBranchController)a);
			}
		}

		/// <summary>
		/// 機器属性取得済みかを判定する。
		/// </summary>
		/// <param name="adr"></param>
		/// <returns>UnitAttributeが設定されている場合はTrue</returns>
		public bool IsUnitAttributeMonitorCompleted(int adr)
		{
			// True for anything but a placeholder. An address that was never stored gives null
			// from the indexer, which also yields true.
			return !(this._unitInfoList[adr] is UnitAttributeNONE);
		}

		/// <summary>
		/// 指定機器アドレスのUnitAttributeをnoneで初期化する
		/// </summary>
		/// <param name="adr"></param>
		public void InitializeUnit(int adr)
		{
			// Same placeholder setup as InitializeUnitInfoList, but for one address, replacing
			// whatever was stored there.
			UnitAttributeNONE ua = new UnitAttributeNONE(adr);
			ua.SetIIndividualMonitor(new IndividualMonitorNONE());
			ua.SetIUnitEnables(new IUnitEnablesAllDisabled(ua));
			this.CreateUnitSub(ua);
		}

		/// <summary>
		/// UnitInfoListを初期状態で作成する
		/// </summary>
		internal void InitializeUnitInfoList()
		{
			// 256 entries, for addresses 0 to 255.
			for (int i = 0; i < 256; i++)
			{
				UnitAttributeNONE ua = new UnitAttributeNONE(i);
				ua.SetIIndividualMonitor(new IndividualMonitorNONE());
				ua.SetIUnitEnables(new IUnitEnablesAllDisabled(ua));
				this.CreateUnitSub(ua);
			}
		}
	}

	/// <summary>
	/// UnitAttributeを機器アドレス順、又は受け取った順に格納し、URL順を保ったまま格納することができます。
	/// 格納したUnitAttributeを機器アドレス順で参照でき、機器アドレスでUnitAttributeを参照できます。
	/// </summary>
	internal class UnitInfoList
	{
		/// <summary>
		/// UnitAttributeを機器アドレス順、又は受け取った順に格納
		/// </summary>
		List<UnitAttribute> _unitAtrs;

		/// <summary>
		/// UnitAttributesの機器アドレスを格納
		/// </summary>
		List<int> _indexes;

		internal UnitInfoList()
		{
			this._unitAtrs = new List<UnitAttribute>();
			this._indexes = new List<int>();
		}

		/// <summary>
		/// 渡されたUnitAttributeを機器アドレス順に格納し、登録済み時は再登録します。
		/// </summary>
		/// <param name="unitAtr"></param>
		internal void Add(UnitAttribute unitAtr)
		{
			int adr = unitAtr.Address;
			// Re-adding an address first removes the old entry from both lists, so each address
			// appears at most once.
			if (this._indexes.Contains(adr))
			{
				//機器アドレスに対応するUnitAttributeが登録済み時は再登録
				this._unitAtrs.RemoveAt(this._indexes.IndexOf(adr));
				this._indexes.Remove(adr);
			}
			// The new entry goes just after the last stored address below adr. With stored 1, 3, 7
			// and adr 5, the last smaller address is 3 at index 1, so insertion is at 2. With none
			// smaller, FindLastIndex gives -1 and insertion is at 0.
			int ind = this._indexes.FindLastIndex(delegate (int temp) { if (temp < adr) { return true; } return false; });
			ind++;//UnitAttribute.Addressより小さい数値で最後の値のindexを返すため、それの一つ後ろの値に指定
			this._indexes.Insert(ind, adr);
			this._unitAtrs.Insert(ind, unitAtr);
		}

		/// <summary>
		/// 実装済みの機器を配列で返します
		/// </summary>
		/// <returns></returns>
		internal UnitAttribute[] Array()
		{
			// Returns a new array on each call.
			return this._unitAtrs.ToArray();
		}

		/// <summary>
		/// 渡した機器アドレスに対応したUnitAttributeを返します
		/// </summary>
		/// <param name="adr"></param>
		/// <returns></returns>
		public UnitAttribute this[int adr]
		{
			get
			{
				// Linear search by address; an unknown address returns null.
				if (this._indexes.IndexOf(adr) != -1)
				{
					return this._unitAtrs[this._indexes.IndexOf(adr)];
				}
				return null;
			}
		}
	}
}
