/*
 * Exception type for cancellation; its only constructor requires a message and an inner exception.
 */
using System;
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	[Serializable]
	public class MnetCancelException : Exception
	{
		public MnetCancelException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
