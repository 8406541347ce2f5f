/*
 * Empty abstract base from which the parameter holder classes derive.
 */
using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	public abstract class MnetTypeParam { }
}
