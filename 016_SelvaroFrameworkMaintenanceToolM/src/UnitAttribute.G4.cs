namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public abstract partial class UnitAttribute
	{
		/// <summary>監視テーブル属性名（値はソースに無いため定数名）</summary>
		public const string UNITATTRIBUTE_TCH = nameof(UNITATTRIBUTE_TCH);
	}
}
