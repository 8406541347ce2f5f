using System.Windows.Controls;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// RefrigerantCircuitMessageContainer.xaml の内容（TextBlock 一つ）をコードで組み立てる。
    /// </summary>
    public partial class RefrigerantCircuitMessageContainer : UserControl
    {
        private TextBlock MessageTextBlock;

        private void InitializeComponent()
        {
            this.MessageTextBlock = new TextBlock();
            this.Content = this.MessageTextBlock;
        }
    }
}
