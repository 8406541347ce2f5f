/*
 * Edits one I/O port setting through three drop-downs laid side by side: direction, use (Y/N) and
 * function, whose choices come from the IOSettingTable entries matching the port type. A caller
 * builds a fresh model with SetType or loads one with SetPortSetting, and gates editing with
 * IsItemEnabled. Every selection event writes back into PortSetting and marks it IsChanged. The
 * direction and use handlers then rebuild the function list through cboFunction_Set; isSetSetting
 * holds that rebuild off while SetPortSetting is still assigning selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCIOSettingTable;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// IOSettingコントロールクラス
    /// </summary>
    public class IOPortControl : UserControl
    {
        /// <summary>
        /// ポート設定
        /// </summary>
        public IOPortSettingModel.PortSettingModel PortSetting { get; private set; }

        /// <summary>
        /// 設定中
        /// </summary>
        bool isSetSetting = false;

        /// <summary>
        /// 拡張モジュール有効
        /// </summary>
        bool isExpandModule = false;

        /// <summary>
        /// 項目変更[true:動作あり]
        /// </summary>
        bool isFunctionClear;

        private IContainer components = null;
        private ComboBox cboFunction;
        private ComboBox cboUse;
        private ComboBoxEx cboInOutDirection;

        /// <summary>
        /// Fills the direction and use lists before any selection, so the string assignments in
        /// SetType and SetPortSetting find matching items; the function list stays empty until
        /// cboFunction_Set fills it.
        /// </summary>
        public IOPortControl()
        {
            InitializeComponent();
            String();

        }
        /// <summary>
        /// Ioポート設定
        /// </summary>
        /// <param name="portSetting"></param>
        public void SetPortSetting(IOPortSettingModel.PortSettingModel portSetting)
        {
            String();
            this.PortSetting = portSetting;
            // While this flag is true, the events raised by the two assignments still update
            // PortSetting, but their cboFunction_Set call returns at once; the list is built once
            // at the end, after both direction and use are known.
            this.isSetSetting = true;
            // 入出力方向設定
            this.cboInOutDirection.SelectedItem = portSetting.IODA.ToString();
            // 使用設定
            this.cboUse.SelectedItem = portSetting.IOUse.ToString();
            this.isSetSetting = false;
            cboFunction_Set();
        }

        /// <summary>
        /// 型設定
        /// </summary>
        /// <param name="type"></param>
        public void SetType(IOType type, bool isExpandModule = false)
        {
            this.PortSetting = new IOPortSettingModel.PortSettingModel(type);
            this.isExpandModule = isExpandModule;

            // 入出力
            if (this.PortSetting.Type == IOType.Output)
            {
                cboInOutDirection.FlatStyle = FlatStyle.Standard;
                cboInOutDirection.BackColor = SystemColors.Window;
                cboInOutDirection.ReadOnly = false;

                // 入力
                if (cboInOutDirection.SelectedItem != null)
                {
                    // For an Output port whose direction box already shows something other than
                    // Output, the new model is switched to ClickOutput to match.
                    if (cboInOutDirection.SelectedItem.ToString() != IODA.Output.ToString())
                    {
                        this.PortSetting.Type = IOType.ClickOutput;
                    }
                }
            }
            else
            {
                cboInOutDirection.FlatStyle = FlatStyle.Flat;
                cboInOutDirection.BackColor = SystemColors.Control;
                cboInOutDirection.ReadOnly = true;
            }

            // FixedOuput ports are forced to Output and every other type shows Input; the
            // direction event fires only if the selection actually changes.
            if (this.PortSetting.Type == IOType.FixedOuput)
            {
                cboInOutDirection.SelectedItem = IODA.Output.ToString();
                this.PortSetting.IODA = IODA.Output;
            }
            else
            {
                cboInOutDirection.SelectedItem = IODA.Input.ToString();
            }
            // Starts the port as unused; if this changes the selection, cboUse_IndexChanged sets
            // IOUse to N and disables the function box.
            cboUse.SelectedItem = IOUse.N.ToString();
        }
        #region 内部処理

        void String()
        {
            // 入出力方向設定
            this.cboInOutDirection.Items.Clear();
            // 使用設定
            this.cboUse.Items.Clear();

            // 機能選択
            this.cboFunction.Items.Clear();

            // 入出力方向設定
            foreach (IODA item in Enum.GetValues(typeof(IODA)))
            {
                this.cboInOutDirection.Items.Add(item.ToString());
            }
            // 使用設定
            foreach (IOUse item in Enum.GetValues(typeof(IOUse)))
            {
                this.cboUse.Items.Add(item.ToString());
            }
        }
        /// <summary>
        /// 機能選択の設定
        /// </summary>
        private void cboFunction_Set()
        {
            if (isSetSetting == true)
            {
                return;
            }

            // An unused port gets no function list unless an expansion module is enabled.
            if (this.PortSetting.IOUse == IOUse.N &&
                this.isExpandModule == false)
            {
                return;
            }

            var selectFunctionName = this.PortSetting.GetFunctionName();
            // A non-zero code with no matching name cannot be shown, so the port is switched to
            // unused instead, which runs cboUse_IndexChanged.
            if (this.PortSetting.FunctionCode != 0 && string.IsNullOrEmpty(selectFunctionName))
            {
                // 選択名が無い場合は未使用
                this.cboUse.SelectedItem = IOUse.N.ToString();
                return;
            }

            List<IOSettingModel> settingModel = IOSettingTable.FindAll(item => item.Type == this.PortSetting.Type);
            // 機能選択
            this.cboFunction.Items.Clear();
            foreach (var item in settingModel)
            {
                this.cboFunction.Items.Add(item.Name);
            }
            // The list was just refilled, so SelectedIndex is -1 and the choice rests on the code.
            // With code 0, or a code not in use, a used port takes the first entry and an unused
            // port none; otherwise the entry named by the current code is selected, and
            // cboFunction_IndexChanged stores its code.
            if (0 > this.cboFunction.SelectedIndex &&
                (this.PortSetting.FunctionCode == 0 || this.PortSetting.IsUseFunctionCode == false))
            {
                if (this.PortSetting.IOUse == IOUse.N)
                {
                    this.cboFunction.SelectedIndex = -1;
                }
                else
                {
                    this.cboFunction.SelectedIndex = 0;
                }
            }
            else
            {
                this.cboFunction.SelectedItem = selectFunctionName;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 入出力方向設定
        /// </summary>
        private void cboInOutDirection_IndexChanged(object sender, EventArgs e)
        {
            // Only Output and ClickOutput ports follow this box: Output maps to type Output, and
            // any other choice maps to ClickOutput with direction Input.
            if (this.PortSetting.Type == IOType.Output ||
                this.PortSetting.Type == IOType.ClickOutput)
            {
                if (((ComboBox)sender).SelectedItem.ToString() == IODA.Output.ToString())
                {
                    // 出力
                    this.PortSetting.Type = IOType.Output;
                    this.PortSetting.IODA = IODA.Output;
                }
                else
                {
                    // 入力
                    this.PortSetting.Type = IOType.ClickOutput;
                    this.PortSetting.IODA = IODA.Input;
                }
                // 公開ポートチェック
                if (0 <= cboFunction.SelectedIndex)
                {
                    // When a function is selected, the code is reset to the first entry for the
                    // new type, so it matches the list rebuilt next; with no entries the old code
                    // stays.
                    List<IOSettingModel> settingModel
                        = IOSettingTable.FindAll(item => item.Type == this.PortSetting.Type);
                    this.PortSetting.FunctionCode = settingModel == null || settingModel.Count == 0 ? this.PortSetting.FunctionCode : settingModel[0].Code;
                }
            }
            this.PortSetting.IsChanged = true;
            cboFunction_Set();
        }

        /// <summary>
        /// 使用設定
        /// </summary>
        private void cboUse_IndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem.ToString() == IOUse.Y.ToString())
            {
                this.PortSetting.IOUse = IOUse.Y;

                // 状態表示取得
                cboFunction_Set();

                this.cboFunction.Enabled = true;
            }
            else
            {
                // Disabling the function box clears its selection, and through
                // cboFunction_IndexChanged sets FunctionCode to 0, only when isFunctionClear is
                // true.
                this.PortSetting.IOUse = IOUse.N;
                this.cboFunction.Enabled = false;
                this.cboFunction.SelectedIndex = isFunctionClear ? -1 : this.cboFunction.SelectedIndex;
            }
            // Setting the flag again means only the use change right after IsItemEnabled = false
            // keeps the function. For example, disabling a port with function X leaves X and its
            // code, while a later switch to N by the user clears them.
            this.isFunctionClear = true;
            this.PortSetting.IsChanged = true;
        }

        /// <summary>
        /// 状態表示
        /// </summary>
        private void cboFunction_IndexChanged(object sender, EventArgs e)
        {
            this.PortSetting.IsChanged = true;
            // No selection maps to code 0; otherwise the model turns the name back into its code.
            this.PortSetting.FunctionCode = this.cboFunction.SelectedItem == null ?
                0 : this.PortSetting.GetFunctionCodeFromName(this.cboFunction.SelectedItem.ToString());
        }

        /// <summary>
        /// 項目の有効選択
        /// </summary>
        public bool IsItemEnabled
        {
            set
            {
                // Cleared first so that forcing use to N below keeps the current function.
                isFunctionClear = false;

                this.cboUse.Enabled = value;

                if (value == false)
                {
                    this.cboUse.SelectedItem = IOUse.N.ToString();
                }

                // Expects a use item to be selected; the function box is enabled only when the
                // port is in use and the control is enabled.
                if (this.cboUse.SelectedItem.ToString() == IOUse.N.ToString())
                {
                    this.cboFunction.Enabled = false;
                }
                else
                {
                    this.cboFunction.Enabled = value;
                    isFunctionClear = true;
                }
            }
        }
        #endregion

        #region デザイナ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the three boxes at x 0, 96 and 192 in a 395 by 24 control and wires each box's
        /// SelectedIndexChanged event to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboFunction = new ComboBox();
            this.cboUse = new ComboBox();
            this.cboInOutDirection = new ComboBoxEx();
            this.SuspendLayout();
            // 機能選択
            this.cboFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFunction.FormattingEnabled = true;
            this.cboFunction.Location = new Point(192, 0);
            this.cboFunction.Size = new Size(190, 23);
            this.cboFunction.TabIndex = 9;
            this.cboFunction.SelectedIndexChanged += new EventHandler(this.cboFunction_IndexChanged);
            // 使用設定
            this.cboUse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUse.FormattingEnabled = true;
            this.cboUse.Location = new Point(96, 0);
            this.cboUse.Size = new Size(90, 23);
            this.cboUse.TabIndex = 8;
            this.cboUse.SelectedIndexChanged += new EventHandler(this.cboUse_IndexChanged);
            // 入出力方向設定
            this.cboInOutDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboInOutDirection.FormattingEnabled = true;
            this.cboInOutDirection.Location = new Point(0, 0);
            this.cboInOutDirection.Size = new Size(90, 23);
            this.cboInOutDirection.TabIndex = 7;
            this.cboInOutDirection.SelectedIndexChanged += new EventHandler(this.cboInOutDirection_IndexChanged);
            // IOPortControl
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.cboFunction);
            this.Controls.Add(this.cboUse);
            this.Controls.Add(this.cboInOutDirection);
            this.Font = new Font(SystemFonts.DefaultFont.FontFamily, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.Size = new Size(395, 24);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
