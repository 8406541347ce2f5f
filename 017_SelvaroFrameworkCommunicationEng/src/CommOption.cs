/*
 * Holds three communication option flags and counts as settable properties. Lump monitoring starts
 * enabled, drive monitoring starts disabled, and NewMnetRouterRsvNum starts at zero.
 */
namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class CommOption
	{
		private bool isLumpMonitor = true;

		private int newMnetRouterRsvNum = 0;

		private bool isDriveMonitor = false;

		public int NewMnetRouterRsvNum
		{
			get
			{
				return newMnetRouterRsvNum;
			}
			set
			{
				newMnetRouterRsvNum = value;
			}
		}

		public bool IsLumpMonitor
		{
			get
			{
				return isLumpMonitor;
			}
			set
			{
				isLumpMonitor = value;
			}
		}

		public bool IsDriveMonitor
		{
			get
			{
				return isDriveMonitor;
			}
			set
			{
				isDriveMonitor = value;
			}
		}
	}
}
