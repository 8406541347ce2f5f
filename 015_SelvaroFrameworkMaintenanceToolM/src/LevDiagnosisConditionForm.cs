/*
 * Shows every public property of LevDiagnosisConditionModel as a labelled spinner, filled from
 * GetLevDiagCondSetr2. conditionProperties and valueUpDowns share indexes, so entry i of one pairs
 * with entry i of the other, both when building the table and when saving. In Editable mode the
 * spinners are enabled, and OK copies each value back into the same condition object before
 * SetLevDiagCondSetr2 stores it. In ReadOnly mode the spinners are disabled, Cancel is hidden and
 * OK only closes the dialog.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// LEV診断の判定条件の画面。設定ファイルの判定条件（<see cref="LevDiagCondSettingManager"/>）を表示し、編集可能なときは OK で保存する。
    /// </summary>
    internal class LevDiagnosisConditionForm : Form
    {
        internal enum eDisplayType
        {
            ReadOnly,
            Editable,
        }

        private readonly LevDiagCondSettingManager settingManager = new LevDiagCondSettingManager();

        /// <summary>判定条件の各項目（<see cref="LevDiagnosisConditionModel"/> の整数プロパティ）の入力欄</summary>
        private readonly NumericUpDown[] valueUpDowns;

        /// <summary>
        /// The unboxing cast in the constructor needs every public property of the model to be int;
        /// a property of any other type makes the constructor throw.
        /// </summary>
        private readonly PropertyInfo[] conditionProperties = typeof(LevDiagnosisConditionModel).GetProperties();

        internal LevDiagnosisConditionForm(eDisplayType displayType)
        {
            this.Text = "LEV diagnosis condition";
            LevDiagnosisConditionModel condition = this.settingManager.GetLevDiagCondSetr2();
            this.valueUpDowns = this.conditionProperties.Select(p => new NumericUpDown
            {
                Minimum = int.MinValue,
                Maximum = int.MaxValue,
                Value = (int)p.GetValue(condition),
                Enabled = displayType == eDisplayType.Editable,
            }).ToArray();

            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
            for (int i = 0; i < this.conditionProperties.Length; i++)
            {
                // Labels show the raw property names, for example CloseLockCond2_1.
                table.Controls.Add(new Label { Text = this.conditionProperties[i].Name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(this.valueUpDowns[i]);
            }
            var okButton = new Button { Text = "OK", AutoSize = true, DialogResult = DialogResult.OK };
            var cancelButton = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel, Visible = displayType == eDisplayType.Editable };
            okButton.Click += (sender, e) =>
            {
                if (displayType == eDisplayType.Editable)
                {
                    for (int i = 0; i < this.conditionProperties.Length; i++)
                    {
                        this.conditionProperties[i].SetValue(condition, (int)this.valueUpDowns[i].Value);
                    }
                    this.settingManager.SetLevDiagCondSetr2(condition);
                }
            };
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            // The button row spans both columns below the last label and spinner pair.
            table.Controls.Add(buttons);
            table.SetColumnSpan(buttons, 2);
            this.Controls.Add(table);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
    }
}
