using System.CodeDom.Compiler;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet
{
	/// <summary>
	/// DataStorage通信パラメータ格納クラス
	/// </summary>
	public sealed class DataStorageParam : MnetTypeParam
	{
	}
}
