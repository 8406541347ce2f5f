namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// ユニットの運転状態
	/// </summary>
	public static class UpdateOperationStatus
	{
		public enum OperationStatus
		{
			Stop,
			Operation,
			Abnomal,
			Others,
			Unsupported,
			// Names the main form uses for the same states.
			Success = Operation,
			Abnormal = Abnomal,
			UnAvailable = Unsupported,
		}
	}
}
