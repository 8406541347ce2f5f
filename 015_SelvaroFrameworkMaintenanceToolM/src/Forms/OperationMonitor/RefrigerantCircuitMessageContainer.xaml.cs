/*
 * WPF user control that shows one message; its write-only Message property puts the given string
 * straight into the MessageTextBlock declared in the control's XAML.
 */
using System.Windows.Controls;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// メッセージコンテナ
    /// </summary>
    public partial class RefrigerantCircuitMessageContainer : UserControl
    {
        /// <summary>
        /// フォームのコンストラクタ
        /// </summary>
        public RefrigerantCircuitMessageContainer()
        {
            // Loads the XAML and creates MessageTextBlock, which the Message setter writes to.
            InitializeComponent();
        }
        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message { set { MessageTextBlock.Text = value; } }
    }
}
