using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 室外ユニット（製品固有情報）（19-XX）
	/// </summary>
	public class UnitAttributeAN : UnitAttribute
	{
		#region プロパティ
		/// <summary>
		/// ユニット属性情報の名称を返す
		/// </summary>
		public override string AttributeName
		{
			// The name is the only member this class overrides. The constructor leaves all codes
			// at 999 until monitoring reads them, and connection info can be changed for any unit
			// of this kind.
			get { return yu.pxk(); }
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="adr">アドレス</param>
		/// <param name="mtNetPackage">MainteToolNetLibrary</param>
		public UnitAttributeAN(int adr, MainteToolNetLibrary mtNetPackage)
        {
			// ユニットアドレスを設定する
			this._address = adr;

			// 属性コードを初期化する
			this._attributeCode = 999;

			// 機種コードを初期化する
			this._kisyuCode = 999;

			// 型式コードを初期化する
			this._typeCode = 999;

			// 工場店指定コードを初期化する
			this._factoryPlaceCode = 999;

			// 接続情報クラスを初期化する
			this._connectInfo = new ConnectInfo();

			// 制御通信世代を初期化する
			this._monitorCommGeneration = 0;

			// 市場タイプを初期化する
			this._mSpec = 999;

			// IUソフトウエアバージョンを初期化する
			this._softwareVersion = yu.pyg();

			// サブマイコンバージョンを初期化する
			this._subSoftwareVersion = yu.pyg();

			// ユニットの型式コードを初期化する
			this._unitType = yu.pyg();

			// ユニットの型式名称を初期化する
			this._unitTypeName = string.Empty;

			// MainteToolNetLibraryを設定する
			this._mtNetPackage = mtNetPackage;
        }

        #endregion
    }
}
