namespace Selvaro.Framework.MaintenanceTool.Database
{
	/// <summary>
	/// ダミーのデータベースマネージャ
	/// </summary>
    public class DummyOpenDbManager
    {
    }
}
