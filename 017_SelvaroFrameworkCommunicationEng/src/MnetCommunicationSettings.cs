/*
 * Holds four optional timeout overrides as nullable integers, each null until set, so readers can
 * tell an unset value from an explicit one. No defaults, units or ranges are enforced here.
 */
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public class MnetCommunicationSettings
	{
		private int? ansTimeOver;

		private int? ackTimeOver;

		private int? ansMultiFrameTimeOver;

		private int? ansMultiFrameOperationMonitorTimeOver;

		public int? AnsTimeOver
		{
			get
			{
				return this.ansTimeOver;
			}
			set
			{
				this.ansTimeOver = value;
			}
		}

		public int? AckTimeOver
		{
			get
			{
				return this.ackTimeOver;
			}
			set
			{
				this.ackTimeOver = value;
			}
		}

		public int? AnsMultiFrameTimeOver
		{
			get
			{
				return this.ansMultiFrameTimeOver;
			}
			set
			{
				this.ansMultiFrameTimeOver = value;
			}
		}

		public int? AnsMultiFrameOperationMonitorTimeOver
		{
			get
			{
				return this.ansMultiFrameOperationMonitorTimeOver;
			}
			set
			{
				this.ansMultiFrameOperationMonitorTimeOver = value;
			}
		}
	}
}
