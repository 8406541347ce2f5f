/*
 * Represents a unit by an address and an attribute code, ordered by address first and then by
 * attribute code; Equals holds when that ordering finds no difference.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
	public abstract class AbsUnitInfo: IComparable, IEquatable<AbsUnitInfo>
	{
		public int Address {get; protected set;}
		public int AttributeCode { get; protected set; }

		public AbsUnitInfo(int address, int attribute)
		{
			Address = address;
			AttributeCode = attribute;
		}


		public int CompareTo(object obj)
		{
			var unitInfoData = obj as AbsUnitInfo;
			if (unitInfoData != null)
			{
				var result = Address - unitInfoData.Address;
				// Example: addresses 3 and 5 give -2; equal addresses fall back to comparing
				// attribute codes.
				return result != 0 ? result : AttributeCode - unitInfoData.AttributeCode;
			}
			return 0;
		}

		public bool Equals(AbsUnitInfo other)
		{
			return this.CompareTo(other) == 0;
		}
	}
}
