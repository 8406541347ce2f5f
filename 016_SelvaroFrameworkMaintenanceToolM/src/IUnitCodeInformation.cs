/*
 * Declares a unit's identifying codes as read-only integers, along with an empty base interface
 * for unit attribute types.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// ユニットの識別コード
	/// </summary>
	public interface IUnitCodeInformation
	{
		int Address { get; }
		int AttributeCode { get; }
		int KisyuCode { get; }
		int FactoryPlaceCode { get; }
		int TypeCode { get; }
	}

	/// <summary>
	/// ユニット属性の基本インターフェース
	/// </summary>
	public interface IUnitAttributeBase
	{
	}
}
