/*
 * Shows three auto-sized buttons in a flow panel, records which one was pressed as a
 * MainProcess.ExitSelection and then closes; the caller reads the choice through Selection or
 * dis() after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 終了確認画面。終了するか、モード選択に戻るか、画面に留まるかを選ぶ。
    /// </summary>
    internal class ExitDialogForm : Forms.AbstractForm
    {
        /// <summary>
        /// 選択された終了区分(閉じただけの場合はCancel)
        /// </summary>
        internal MainProcess.ExitSelection Selection { get; private set; } = MainProcess.ExitSelection.Cancel;

        internal ExitDialogForm()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExitDialogForm));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding(8) };
            // Each tuple pairs a button's resource key with the selection it stores: exitButton
            // maps to MainMenu, selectModeButton to SelectMode and cancelButton to Cancel.
            foreach (var choice in new[] {
                Tuple.Create("exitButton", MainProcess.ExitSelection.MainMenu),
                Tuple.Create("selectModeButton", MainProcess.ExitSelection.SelectMode),
                Tuple.Create("cancelButton", MainProcess.ExitSelection.Cancel) })
            {
                var button = new Button { Name = choice.Item1, AutoSize = true };
                resources.ApplyResources(button, button.Name);
                // The foreach variable is fresh on each iteration, so each lambda keeps its own
                // choice. Closing from the title bar skips this handler and leaves Selection at
                // Cancel.
                button.Click += (sender, e) => { this.Selection = choice.Item2; this.Close(); };
                buttons.Controls.Add(button);
            }
            this.Controls.Add(buttons);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            resources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// 選択された終了区分を取得する
        /// </summary>
        internal MainProcess.ExitSelection dis()
        {
            return this.Selection;
        }
    }
}
