namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX
{
    public partial class FXMonitorOperationDataGrid
    {
        /// <summary>
        /// [子局アドレス]列のスタイル(名前と ComboList)。入力もでき、ボタンでアドレス選択画面を開く
        /// </summary>
        private static readonly ColumnStyle ModbusStyle = new ColumnStyle(nameof(ModbusStyle), "|...");

        /// <summary>列スタイルの名前と ComboList</summary>
        private sealed class ColumnStyle
        {
            private readonly string name;

            public string ComboList { get; private set; }

            public ColumnStyle(string name, string comboList)
            {
                this.name = name;
                this.ComboList = comboList;
            }

            public override string ToString()
            {
                return this.name;
            }
        }
    }
}
