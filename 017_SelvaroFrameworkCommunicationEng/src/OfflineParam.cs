using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	/// Off-Line通信パラメータ格納クラス
	/// </summary>
	public sealed class OfflineParam : MnetTypeParam
	{
	}
}
