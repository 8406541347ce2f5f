namespace Selvaro.Framework.CommunicationEngine {
	/// <summary> XML通信機能のタイプ別パラメータ基底クラス </summary>
	public abstract class XmlCommTypeParam {
		//================================================================================
		//  Construct
		//================================================================================

		/// <summary> コンストラクタ </summary>
		protected XmlCommTypeParam()
		{
		}
	}
}
