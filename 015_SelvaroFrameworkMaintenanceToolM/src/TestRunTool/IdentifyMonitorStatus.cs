/*
 * Tracks Identify screen progress as a weighted running sum: it starts at zero with weight 1.0,
 * and each AddProgress adds its increment scaled by the current ProgressWeight.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
	//Identify画面の状態クラス
	public class IdentifyMonitorStatus : IStatus
	{
		// 進捗状況(同期もどきが起こらないようにSetしない)
		private double progress;

		public double Progress
		{
			get { return this.progress; }
			protected set { this.progress = value; }
		}

		//進捗割合
		private double progressWeight;
		public double ProgressWeight
		{
			get { return this.progressWeight; }
			set { this.progressWeight = value; }
		}

		public IdentifyMonitorStatus() : base()
		{
			Progress = 0;
			ProgressWeight = 1.0;
		}

		/// <summary>
		/// Example: with weight 0.25, an increment of 0.4 raises Progress by 0.1.
		/// </summary>
		public void AddProgress(double progress)
		{
			// 重み付けにより、合計で1に収束するようにする
			Progress = Progress + (progress * ProgressWeight);
		}
	}
}
