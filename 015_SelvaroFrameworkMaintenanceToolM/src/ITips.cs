/*
 * GetConvInfo fills ref arguments with the attribute, table number, item number and unit key found
 * at a client point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    // 表示項目の説明(ヒント)を出すウィンドウが実装すべきインターフェース: 指定位置の項目のコンバート表情報を返す
    internal interface ITips
    {
        bool GetConvInfo(Control sender, Point clientPt, ref string attribute, ref int tableNo, ref int itemNo, ref string unitKey);
    }
}
