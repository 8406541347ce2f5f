using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 接続機器（アドレスと属性コード）
	/// </summary>
	public class Units
	{
		public int Address { get; }
		public int AttributeCode { get; }

		public Units(int address, int attributeCode)
		{
			Address = address;
			AttributeCode = attributeCode;
		}

		// Two entries for the same unit compare equal, so Distinct() drops a unit reported by two controllers.
		public override bool Equals(object obj)
		{
			Units other = obj as Units;
			return other != null && other.Address == Address && other.AttributeCode == AttributeCode;
		}

		public override int GetHashCode()
		{
			return (Address << 8) ^ AttributeCode;
		}
	}

	/// <summary>
	/// ユニット自身を含む接続機器の情報
	/// </summary>
	public class ConnectInfo
	{
		public List<Units> UnitList { get; } = new List<Units>();

		public int Count
		{
			get { return UnitList.Count; }
		}

		public Units this[int index]
		{
			get { return UnitList[index]; }
		}

		public void Add(int address, int attributeCode)
		{
			UnitList.Add(new Units(address, attributeCode));
		}

		/// <summary>
		/// 指定アドレスの機器を削除する
		/// </summary>
		public void Delete(int address)
		{
			UnitList.RemoveAll(u => u.Address == address);
		}
	}
}
