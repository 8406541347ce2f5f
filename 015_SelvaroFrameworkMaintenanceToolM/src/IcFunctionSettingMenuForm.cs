/*
 * Shows a menu of up to three indoor-unit function screens and reports which one the operator
 * picked. When the dialog is shown, GetIcFunctionSetting asks MainProcess.FunctionBehavior which
 * functions are supported. Each button is visible only if its function is supported, and if none
 * is, the dialog closes itself with Abort. A function button stores its IcFunctionSettingKind and
 * closes with OK, while the close button stores None and closes with Cancel. Callers use
 * ShowIcFunctionSettingMenuForm, which shows the dialog modally and hands back both the result and
 * the chosen kind.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 室内機機能設定メニューダイアログを表すクラスです。
    /// </summary>
    public class IcFunctionSettingMenuForm : Form
    {
        #region プライベートフィールド
        /// <summary>
        /// 室内機機能設定種別
        /// </summary>
        private IcFunctionSettingKind icFunctionSettingKind;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// IcFunctionSettingMenuFormクラスのインスタンスを初期化します。
        /// </summary>
        public IcFunctionSettingMenuForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region プライベートメソッド

        #region フォームイベント

        /// <summary>
        /// ロードイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void IcFunctionSettingMenuForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// 表示されるときイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void IcFunctionSettingMenuForm_Shown(object sender, EventArgs e)
        {
            // Index 0 is the A/B contact setting (buttonIndoorUnitSetting), index 1 the forced fan
            // instruction (buttonForcedIc) and index 2 the fan item setting (buttonFanStepConfig),
            // as filled by GetIcFunctionSetting.
            bool[] functionSettings;
            this.GetIcFunctionSetting(out functionSettings);

            // すべて機能に対応していない場合
            if (!functionSettings[1] && !functionSettings[2] && !functionSettings[0])
            {
                // With nothing supported, the kind is None and the dialog returns Abort, so the
                // caller can tell this case apart from the user pressing close, which returns
                // Cancel.
                this.icFunctionSettingKind = IcFunctionSettingKind.None;
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            else
            {
                // どちらかの機能に対応していた場合メニューを設定
                this.buttonForcedIc.Visible = functionSettings[1];
                // Hidden buttons can't be clicked, so an OK result carries only a kind whose
                // support flag was true.
                this.buttonFanStepConfig.Visible = functionSettings[2];
                this.buttonIndoorUnitSetting.Visible = functionSettings[0];
            }
        }

        /// <summary>
        /// 強制風量指示ボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonForcedIc_Click(object sender, EventArgs e)
        {
            // The forced fan instruction button reports the kind IcFunctionSetting.
            this.icFunctionSettingKind = IcFunctionSettingKind.IcFunctionSetting;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 風量切替し設定ボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonFanStepConfig_Click(object sender, EventArgs e)
        {
            // The fan item button reports the kind IcFunctionItemSetting.
            this.icFunctionSettingKind = IcFunctionSettingKind.IcFunctionItemSetting;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A/B接点機能設定モードボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonIndoorUnitSetting_Click(object sender, EventArgs e)
        {
            // The A/B contact button reports the kind IndoorUnitSetting.
            this.icFunctionSettingKind = IcFunctionSettingKind.IndoorUnitSetting;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 閉じるボタンクリックイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // This button is the form's CancelButton, so pressing Escape also runs this handler
            // and reports None with Cancel.
            this.icFunctionSettingKind = IcFunctionSettingKind.None;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        /// <summary>
        /// 室内機機能設定画面表示します。
        /// </summary>
        /// <param name="owner">オーナーとなるダイアログの ウィンドウハンドルを表すオブジェクト</param>
        /// <param name="settingKind">選択された室内機機能設定種別</param>
        /// <returns>選択された DialogResult</returns>
        public DialogResult ShowIcFunctionSettingMenuForm(
            IWin32Window owner ,out IcFunctionSettingKind settingKind)
        {
            // ShowDialog blocks until one of the handlers closes the form, so the field read next
            // already holds the kind that handler set.
            DialogResult dialogResult = this.ShowDialog(owner);
            settingKind = this.icFunctionSettingKind;

            return dialogResult;
        }
        /// <summary>
        /// 設定項目を取得メソッドです。
        /// </summary>
        /// <param name="functionSettings">各機能の対応可否</param>
        private void GetIcFunctionSetting(out Boolean[] functionSettings)
        {
            // Every flag starts false and is then overwritten by its own support query.
            functionSettings = new bool[3];

            IFunctionOnlineMain ionlineMain = MainProcess.FunctionBehavior.IFunctionOnlineMain;

            // Indexes 0 and 1 come from the online-main behaviour.
            functionSettings[0] = ionlineMain.CanIcFunctionSetting();
            functionSettings[1] = ionlineMain.CanSettingFunctionIC();

            IFunctionOptionalConfiguration optionalSetting = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration;

            // Index 2 comes from the optional-configuration behaviour.
            functionSettings[2] = optionalSetting.CanICFunctionItemSetting();

        }

         #endregion

        #region 非公開メソッド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, before the base form releases
            // its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IcFunctionSettingMenuForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxMenu = new System.Windows.Forms.GroupBox();
            this.buttonFanStepConfig = new System.Windows.Forms.Button();
            this.buttonForcedIc = new System.Windows.Forms.Button();
            this.buttonIndoorUnitSetting = new System.Windows.Forms.Button();
            this.groupBoxMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxMenu
            // 
            resources.ApplyResources(this.groupBoxMenu, "groupBoxMenu");
            this.groupBoxMenu.Controls.Add(this.buttonFanStepConfig);
            this.groupBoxMenu.Controls.Add(this.buttonForcedIc);
            this.groupBoxMenu.Controls.Add(this.buttonIndoorUnitSetting);
            this.groupBoxMenu.Name = "groupBoxMenu";
            this.groupBoxMenu.TabStop = false;
            // 
            // buttonFanStepConfig
            // 
            resources.ApplyResources(this.buttonFanStepConfig, "buttonFanStepConfig");
            this.buttonFanStepConfig.Name = "buttonFanStepConfig";
            this.buttonFanStepConfig.UseVisualStyleBackColor = true;
            this.buttonFanStepConfig.Click += new System.EventHandler(this.buttonFanStepConfig_Click);
            // 
            // buttonForcedIc
            // 
            resources.ApplyResources(this.buttonForcedIc, "buttonForcedIc");
            this.buttonForcedIc.Name = "buttonForcedIc";
            this.buttonForcedIc.UseVisualStyleBackColor = true;
            this.buttonForcedIc.Click += new System.EventHandler(this.buttonForcedIc_Click);
            // 
            // buttonIndoorUnitSetting
            // 
            resources.ApplyResources(this.buttonIndoorUnitSetting, "buttonIndoorUnitSetting");
            this.buttonIndoorUnitSetting.Name = "buttonIndoorUnitSetting";
            this.buttonIndoorUnitSetting.UseVisualStyleBackColor = true;
            this.buttonIndoorUnitSetting.Click += new System.EventHandler(this.buttonIndoorUnitSetting_Click);
            // 
            // IcFunctionSettingMenuForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxMenu);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IcFunctionSettingMenuForm";
            this.Load += new System.EventHandler(this.IcFunctionSettingMenuForm_Load);
            this.Shown += new System.EventHandler(this.IcFunctionSettingMenuForm_Shown);
            this.groupBoxMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region デザイナ生成フィールド

        /// <summary>
        /// 画面の状態を維持するのに必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// キャンセルボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonClose;
        /// <summary>
        /// メニューグループボックスです。
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxMenu;
        /// <summary>
        /// 強制風量指示ボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonForcedIc;
        /// <summary>
        /// A/B接点機能設定モードボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonIndoorUnitSetting;
        /// <summary>
        /// 指示風量選択ボタンです。
        /// </summary>
        private System.Windows.Forms.Button buttonFanStepConfig;

        #endregion

        #endregion

    }
}
