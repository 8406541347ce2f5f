/*
 * Attribute holder for VR units. It adds only the attribute name and sets the inherited fields to
 * the same 999 or empty placeholders as the other unit types.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VR型の属性管理クラス
	/// </summary>
	public class UnitAttributeVR : UnitAttribute
	{
		#region "プロパティ"

		/// <summary>
		/// 属性名
		/// </summary>
		public override string AttributeName => (string)BoxedObjectCache.VR;
		#endregion

		#region "コンストラクタ"

		/// <summary>コンストラクタ</summary>
		/// <param name="adr">アドレス</param>
		/// <param name="mtNetPackage"MtNetLibraryクラスのインスタンス></param>
		public UnitAttributeVR(int adr, MainteToolNetLibrary mtNetPackage)
		{
			// 999 and empty strings stand for values that have not been read yet. The connect info
			// starts as a new empty object.
			this._address = adr;
			this._attributeCode = 999;
			this._kisyuCode = 999;
			this._typeCode = 999;
			this._factoryPlaceCode = 999;
			this._connectInfo = new ConnectInfo();
			this._monitorCommGeneration = 0.0F;
			this._mSpec = 999;
			this._softwareVersion = (string)BoxedObjectCache.Empty;
			this._subSoftwareVersion = (string)BoxedObjectCache.Empty;
			this._unitType = (string)BoxedObjectCache.Empty;
			this._unitTypeName = "";
			this._mtNetPackage = mtNetPackage;
		}
		#endregion
	}
}
