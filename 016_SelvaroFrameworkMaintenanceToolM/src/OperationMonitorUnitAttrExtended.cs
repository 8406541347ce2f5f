/*
 * Keeps one monitor-data object of type T for each monitoring cycle and turns its
 * MonitorItemAttribute-tagged properties into MonitorDispTbl entries. Data is created on demand
 * through T's library-taking constructor and updated through SetCycleData with a setter callback.
 * It is read back as the stored original plus a clone whose double properties are converted to the
 * current temperature or pressure display units. SetMonitorDispTbl writes both values into
 * existing table entries, and AddMonitorDispTblItems builds new entries from the attribute
 * metadata, with ItemNo_NewLine starting a new row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 監視データを取り扱うユニット属性オブジェクトごとの拡張機能クラスの基底クラスを提供します。
	/// </summary>
	public abstract class OperationMonitorUnitAttrExtended<T> : UnitAttrExtendedBase, IOperationMonitorUnitAttrExtended
		where T : OperationMonitorExtendedData
	{
		/// <summary>
		/// Passed to every new T and supplies the display-unit settings used in the conversions.
		/// </summary>
		protected MainteToolNetLibrary m_lib;

		/// <summary>
		/// 監視データを拡張したデータ クラスのインスタンスを生成します。
		/// </summary>
		/// <param name="lib">ライブラリ機能を提供するMainteToolNetLibraryクラスのインスタンス</param>
		/// <returns>ユニット属性クラスのインスタンス</returns>
		public T CreateDataInstance(MainteToolNetLibrary lib)
		{
			// T needs a public constructor taking a MainteToolNetLibrary, or Activator throws at
			// run time.
			return (T)Activator.CreateInstance(typeof(T), lib);
		}

		/// <summary>
		/// 監視項目の改行を表します。
		/// </summary>
		public const int ItemNo_NewLine = ushort.MaxValue;

		/// <summary>
		/// 時刻とキャッシュした監視データの連想配列を返します。
		/// </summary>
		private readonly Dictionary<int, T> _cycleDataDictionary = new Dictionary<int, T>();

		/// <summary>
		/// ユニット属性オブジェクトごとの拡張機能クラスのインスタンスを初期化します。
		/// </summary>
		protected OperationMonitorUnitAttrExtended(MainteToolNetLibrary a) : base()
		{
			this.m_lib = a;
		}

		/// <summary>
		/// 監視データを更新します。
		/// </summary>
		/// <param name="cycle">監視周期</param>
		/// <param name="setter">監視データを更新するメソッド</param>
		public void SetCycleData(int cycle, Action<T> setter)
		{
			// This is a read-modify-write. For a missing cycle GetCycleData returns a fresh
			// instance, the setter fills it, and the store below adds it, so the first call for a
			// cycle creates the entry.
			T cd = this.GetCycleData(cycle);
			setter(cd);
			this.SetCycleData(cycle, cd);
		}

		/// <summary>
		/// 現在保持する監視データを返します。
		/// </summary>
		/// <param name="cycle">監視周期</param>
		/// <returns></returns>
		public T GetCycleData(int cycle)
		{
			// A miss returns a new object without caching it, so changes to it are lost unless
			// passed back through SetCycleData.
			if (!_cycleDataDictionary.ContainsKey(cycle))
			{
				// 要素が存在しないなら、新しいインスタンスを作る。
				return this.CreateDataInstance(this.m_lib);
			}
			return _cycleDataDictionary[cycle];
		}

		/// <summary>
		/// 現在保持する監視データを返します。
		/// </summary>
		/// <param name="cycle">監視周期</param>
		/// <returns></returns>
		public OperationMonitorExtendedData GetAbsCycleData(int cycle)
		{
			// Does the same lookup as GetCycleData but returns the base type, so interface callers
			// such as AddMonitorDispTblItems don't need T.
			return _cycleDataDictionary.ContainsKey(cycle) ? _cycleDataDictionary[cycle] : this.CreateDataInstance(this.m_lib);
		}

		/// <summary>
		/// 現在保持する監視データを返します。
		/// </summary>
		/// <param name="cycle">監視周期</param>
		/// <param name="org">保持データのクローン</param>
		/// <param name="conv">ユニット属性オブジェクトがもつ監視データの拡張についてオーバーライドされたすべてのデータ プロパティ</param>
		public void GetCycleData(int cycle, out T org, out T conv)
		{
			// org is the stored object, or a fresh uncached one. Only the clone is changed below,
			// so org keeps the raw values.
			org = this.GetCycleData(cycle);
			conv = (T)org.Clone();
			foreach (var converterAttr in OperationMonitorExtendedData.GetMonitorItemProperties(conv))
			{
				// Read-only properties are skipped because a converted value could not be written
				// back.
				if (converterAttr.GetSetMethod() == null) continue;

				var attr = Attribute.GetCustomAttributes(converterAttr, typeof(MonitorItemAttribute), true)
					.FirstOrDefault() as MonitorItemAttribute;
				if (attr == null) continue;

				// Only double properties are converted here; others such as strings stay as cloned.
				if (converterAttr.PropertyType != typeof(double)) continue;
				double value = (double)converterAttr.GetValue(conv, null);

				// Digits gives the decimal places, and None leaves the value unchanged. Any other
				// MonitorItemType throws ArgumentOutOfRangeException, so a new type needs a case
				// here.
				switch (attr.Type)
				{
					case MonitorItemType.Temp:
						value = TrsDispDataMethod.ConvTemp(value, attr.Digits, m_lib.ValueDispType.TempDispType);
						break;
					case MonitorItemType.TempDiff:
						value = TrsDispDataMethod.ConvTempDif(value, attr.Digits, m_lib.ValueDispType.TempDispType);
						break;
					case MonitorItemType.Pressure:
						value = TrsDispDataMethod.ConvPres(value, attr.Digits, m_lib.ValueDispType.PressureDispType);
						break;
					case MonitorItemType.None:
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}

				converterAttr.SetValue(conv, value, null);
			}
		}

		/// <summary>
		/// 監視データを更新します。
		/// </summary>
		/// <param name="cycle">監視周期</param>
		/// <param name="data">監視データ</param>
		protected void SetCycleData(int cycle, T data)
		{
			// Keyed by cycle: the first write adds the entry and later writes replace it.
			if (!_cycleDataDictionary.ContainsKey(cycle))
			{
				// 要素が存在しないなら、追加する。
				_cycleDataDictionary.Add(cycle, data);
			}
			else
			{
				_cycleDataDictionary[cycle] = data;
			}
		}

		/// <summary>
		/// 運転状態画面のアイテムを追加します。
		/// </summary>
		/// <param name="cycle">監視周期</param>
		/// <param name="dspTbl">カスタムクラスのデータ</param>
		public void SetMonitorDispTbl(int cycle, MonitorDispTbl[] dspTbl)
		{
			T org, conv;
			this.GetCycleData(cycle, out org, out conv);

			// Properties are paired by index, which relies on GetMonitorItemProperties returning
			// the same order for org and its clone of the same type.
			PropertyInfo[] orgDataProperties =
				OperationMonitorExtendedData.GetMonitorItemProperties(org).ToArray();
			PropertyInfo[] convDataProperties =
				OperationMonitorExtendedData.GetMonitorItemProperties(conv).ToArray();

			for (int i = 0; i < orgDataProperties.Length; i++)
			{
				var attr = Attribute.GetCustomAttributes(orgDataProperties[i], typeof(MonitorItemAttribute), true)
					.FirstOrDefault() as MonitorItemAttribute;
				if (attr == null) continue;

				// Hidden items are skipped, so their table entries keep whatever values they had.
				if (!attr.IsDisplay) continue;

				// Any property that is not a string is unboxed as double, so every other tagged
				// property must be double.
				if (orgDataProperties[i].PropertyType == typeof(string))
				{
					// 文字列を取り扱う
					SetMonitorDispTblItem(dspTbl, attr.TableNo, attr.ItemNo,
						(string)convDataProperties[i].GetValue(conv, null),
						(string)orgDataProperties[i].GetValue(org, null));
				}
				else
				{
					// 数値を取り扱う
					SetMonitorDispTblItem(dspTbl, attr.TableNo, attr.ItemNo,
						(double)convDataProperties[i].GetValue(conv, null),
						(double)orgDataProperties[i].GetValue(org, null)
					);
				}
			}
		}

		/// <summary>
		/// Appends one entry per tagged property of the unit's cycle-1 data to
		/// dspTbl[adrMap[address]]. col comes back through ref so later units continue the column
		/// count, but row is by value. Example: starting at col 1, three items fill cols 1, 2 and 3
		/// and leave col at 4. A following newline item makes row+1 and resets col to 1.
		/// </summary>
		public void AddMonitorDispTblItems(UnitAttribute unitAttr, IDictionary<int, int> adrMap,
			ref MonitorDispTbl[][] dspTbl, int row, ref int col)
		{
			// The address must be a key of adrMap, or the lookup at the add step throws
			// KeyNotFoundException.
			int targetAdr = unitAttr.Address;

			// Reads the cycle-1 data of the unit's own ExtendedData, which must implement the
			// interface, filtered by the unit's attribute code.
			var dataProperties =
				OperationMonitorExtendedData.GetMonitorItemProperties(
					((IOperationMonitorUnitAttrExtended)unitAttr.ExtendedData).GetAbsCycleData(1),
					(AttributeCodes)unitAttr.AttributeCode).AsAttributeCachedProperty(unitAttr.ExtendedData);
			foreach (var dataProperty in dataProperties)
			{
				var attr = dataProperty.GetAttribute<MonitorItemAttribute>();
				if (attr == null) continue;

				if (ItemNo_NewLine == attr.ItemNo)
				{
					// 改行
					row++;
					col = 1;
					continue;
				}

				AddItemToMonitorDispTbl(attr, row, col++, adrMap[targetAdr], ref dspTbl);
			}
		}

		/// <summary>
		/// 値を明示して運転状態画面にアイテムを設定します。
		/// </summary>
		/// <param name="dspTbl">モニタ表示テーブル</param>
		/// <param name="tableNo">テーブル番号</param>
		/// <param name="itemNo">アイテム番号</param>
		/// <param name="value1">値</param>
		/// <param name="value2">印加値</param>
		private void SetMonitorDispTblItem(MonitorDispTbl[] dspTbl, int tableNo, int itemNo, double value1, double value2)
		{
			// Takes the first entry with matching table and item numbers, and silently ignores
			// items that have no entry.
			var converter = dspTbl.FirstOrDefault(item =>
				item.ConvTableFileNo == tableNo && item.ItemNo == itemNo);
			if (converter == null)
			{
				return;
			}

			// NaN becomes an empty string. The invariant culture writes 12.5 as "12.5" whatever
			// the locale.
			converter.ItemValue = double.IsNaN(value1) ? "" : value1.ToString(CultureInfo.InvariantCulture);
			converter.ItemValue2 = double.IsNaN(value2) ? "" : value2.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 値を明示して運転状態画面にアイテムを設定します。
		/// </summary>
		/// <param name="dspTbl">モニタ表示テーブル</param>
		/// <param name="tableNo">テーブル番号</param>
		/// <param name="itemNo">アイテム番号</param>
		/// <param name="value1">値</param>
		/// <param name="value2">印加値</param>
		private void SetMonitorDispTblItem(MonitorDispTbl[] dspTbl, int tableNo, int itemNo, string value1, string value2)
		{
			var converter = dspTbl.FirstOrDefault(item =>
				item.ConvTableFileNo == tableNo && item.ItemNo == itemNo);
			if (converter == null)
			{
				return;
			}

			// Null and empty both become "".
			converter.ItemValue = string.IsNullOrEmpty(value1) ? "" : value1;
			converter.ItemValue2 = string.IsNullOrEmpty(value2) ? "" : value2;
		}

		/// <summary>
		/// 運転状態画面にアイテムを追加します。
		/// </summary>
		/// <param name="attr">メーカ マスター パラメータ属性</param>
		/// <param name="row">行</param>
		/// <param name="col">列</param>
		/// <param name="target">表示対象の室内外機</param>
		/// <param name="dspTbl">モニタ表示テーブル</param>
		private void AddItemToMonitorDispTbl(MonitorItemAttribute attr, int row, int col, int target,
			ref MonitorDispTbl[][] dspTbl)
		{
			// Grows the target's array by one on each call. dspTbl[target] must already be a
			// non-null array.
			Array.Resize(ref dspTbl[target], dspTbl[target].Length + 1);

			// The language is fixed when the entry is built, so a later language switch does not
			// rename it.
			var name = English.IsEnglish ? attr.NameEn : attr.NameJa;
			// Row is always 1; the logical row goes into GridNo and the column into Col. Both
			// display flags follow IsDisplay, and text output follows IsConvert.
			dspTbl[target][dspTbl[target].Length - 1] = new MonitorDispTbl
			{
				ConvTableFileNo = attr.TableNo,
				ItemNo = attr.ItemNo,
				ItemName = name,
				Row = 1,
				Col = col,
				GridNo = row,
				ItemValue = "",
				ItemValue2 = "",
				DispType = MonitorDispTbl.DispTypes.Normal,
				ClassicDspTitle = name,
				ClassicDspX = 0,
				ClassicDspY = 0,
				DspTblNo = 0,
				DispEnabled = attr.IsDisplay,
				TextEnabled = attr.IsConvert,
				SpreadDisp = attr.IsDisplay, // 表表示
				GraphDisp = attr.IsDisplay // グラフ表示
			};
		}
	}
}
