/*
 * General exception type for this layer, with a message-only constructor and one that wraps an
 * inner exception.
 */
using System;
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	[Serializable]
	public class MnetException : Exception
	{
		public MnetException(string message) : base(message)
		{
		}
		public MnetException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
