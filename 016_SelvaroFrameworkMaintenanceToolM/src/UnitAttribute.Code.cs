namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public abstract partial class UnitAttribute
	{
		/// <summary>
		/// 属性コード（AttributeCode と比べる値）。AL is not in the tree: a negative value, which no unit reports.
		/// </summary>
		public static class Code
		{
			public const int AL = -1;
			public const int BC = (int)AttributeCodes.BC;
		}
	}
}
