/*
 * Shows and sets the DOAS mode through two radio buttons, keeping the mode in m_doasMode and
 * reporting changes through the DOASModeChanged event. Writing the DOASMode property stores the
 * new mode and checks the matching radio button, or clears every radio button for any other mode,
 * then raises DOASModeChanged with the previous and new mode. A user click reaches
 * radioButton_CheckedChanged, which passes every transition to the base handler. Only for a newly
 * checked button does it record the matching mode and raise the same event. The constructor starts
 * from DoasModeOff, makes both buttons visible and then syncs the buttons to that mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationDisplayModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    ///  運転操作のDOASモードを表示・設定する
    /// </summary>
    public class DOASModeSettingControl : AbstractDriveOperationSettingControl
    {
        /// <summary>
        /// Current mode, written by the DOASMode setter and by radioButton_CheckedChanged, and set
        /// explicitly to DoasModeOff in the constructor.
        /// </summary>
        private DOASMode m_doasMode;

        #region -- イベント定義 --
        /// <summary>
        ///     DOASモードが変更されたときに発生する
        /// </summary>
        [Category("プロパティ変更")]
        [Description("DOASモードが変更されたときに発生します。")]
        public event DOASModeChangeEventHandler DOASModeChanged;

        /// <summary>
        ///     DOASモード変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">This.DOASModeChangedイベントを発生させたオブジェクト</param>
        /// <param name="e">DOASモードの設定前の値が設定された変更前値DOASモードとDOASモードの設定後の値が設定された変更後値DOASモードを持つ</param>
        public delegate void DOASModeChangeEventHandler(Object sender, DOASModeChangeEventArgs e);

        /// <summary>
        ///     DOASモードが変更されたときに発生するイベントDOASModeChangedのイベントデータを提供する。
        /// </summary>
        public class DOASModeChangeEventArgs : EventArgs
        {
            /// <summary>
            ///     DOASモードの設定前の値[DOASモード]
            /// </summary>
            public DOASMode LastDoasMode { get; set; }

            /// <summary>
            ///     DOASモードの設定後の値[DOASモード]
            /// </summary>
            public DOASMode NewDoasMode { get; set; }
        }
        #endregion

        #region -- プロパティ --
        /// <summary>
        ///     運転操作のDOASモードを設定・取得する
        /// </summary>
        [Category("表示")]
        [DefaultValue(DOASMode.DoasModeOff)]
        [Description("運転操作 DOASモード を設定します。")]
        public DOASMode DOASMode
        {
            get
            {
                return m_doasMode;
            }
            // The event is raised even when value equals the current mode. Because m_doasMode is
            // updated before the buttons, a CheckedChanged fired during
            // setRadioButtonStatusByDOASMode already sees the new mode. Going from Off to
            // Centralize, subscribers first get Centralize to Centralize from the radio handler
            // and then Off to Centralize from this setter.
            set
            {
                var lastDoasMode = m_doasMode;
                m_doasMode = value;

                // 表示を更新する
                setRadioButtonStatusByDOASMode();

                // 変更通知を行う
                setDOASModeStatusByDOASMode(new DOASModeChangeEventArgs { LastDoasMode = lastDoasMode, NewDoasMode = value });
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DOASModeSettingControl()
        {
            // InitializeComponentを呼び出す必要があります。
            initializeComponent();

            m_doasMode = DOASMode.DoasModeOff;

            // Must follow initializeComponent because it touches the radio buttons created there.
            initializeLedForRadioButton();

            // 表示を更新する
            setRadioButtonStatusByDOASMode();
        }

        /// <summary>
        ///     radioButton Changed Event
        /// </summary>
        protected override void radioButton_CheckedChanged(Object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;

            // 呼び出し元のイベントを呼出す
            base.radioButton_CheckedChanged(sender, e);

            // The base handler has already run for both checked and unchecked transitions; only
            // the newly checked button goes on to change the mode. The sibling that RadioButton
            // automatically unchecks in the same container returns here.
            if (!radioButton.Checked) 
                return;

            // Captured before the assignments below so the event carries the mode in force when
            // the click arrived. When this handler runs from inside the DOASMode setter, that
            // value is already the new mode.
            var lastDoasMode = m_doasMode;


            if (radioButton.Equals(radioButtonDOASModeCentralize))
            {
                m_doasMode = DOASMode.DoasModeCentralize;

                // 変更通知を行う
                setDOASModeStatusByDOASMode(new DOASModeChangeEventArgs { LastDoasMode = lastDoasMode, NewDoasMode = m_doasMode });
                return;
            }

            // The Distributed button maps to DoasModeOAAS; a checked RadioButton matching neither
            // field leaves the mode unchanged and raises no event.
            if (radioButton.Equals(radioButtonDOASModeDistributed))
            {
                m_doasMode = DOASMode.DoasModeOAAS;

                // 変更通知を行う
                setDOASModeStatusByDOASMode(new DOASModeChangeEventArgs { LastDoasMode = lastDoasMode, NewDoasMode = m_doasMode });
                return;
            }
        }

        /// <summary>
        /// Makes both radio buttons visible between BeginUpdate and EndUpdate with IsActive forced
        /// true. The finally block restores the caller's IsActive and resumes updates even if a
        /// step throws.
        /// </summary>
        private void initializeLedForRadioButton()
        {
            // ユーザーインターフェイスの動作停止（描画などの軽減）
            WndMsg.BeginUpdate(this);

            Boolean wasActive = IsActive;
            try
            {
                IsActive = true;

                radioButtonDOASModeCentralize.Visible = true;
                radioButtonDOASModeDistributed.Visible = true;
            }
            finally
            {
                IsActive = wasActive;

                // ユーザーインターフェイスの動作再開
                WndMsg.EndUpdate(this);
                Refresh();
            }
        }

        /// <summary>
        ///     DOASModeのステートを表示をセットする
        /// </summary>
        private void setRadioButtonStatusByDOASMode()
        {
            switch (m_doasMode)
            {
                // Any mode without a button of its own, DoasModeOff included, unchecks every
                // RadioButton among the direct child controls. Those unchecked transitions go
                // through radioButton_CheckedChanged, which returns before touching m_doasMode.
                default:
                    foreach (var c in Controls)
                    {
                        var radioButton = c as RadioButton;
                        if (radioButton != null)
                            radioButton.Checked = false;
                    }
                    break;

                case DOASMode.DoasModeCentralize:
                    // Checking one button makes RadioButton clear the other one in the same
                    // container. The CheckedChanged raised for the checked button runs
                    // radioButton_CheckedChanged, which raises DOASModeChanged.
                    radioButtonDOASModeCentralize.Checked = true;
                    break;

                case DOASMode.DoasModeOAAS:
                    radioButtonDOASModeDistributed.Checked = true;
                    break;
            }
        }

        /// <summary>
        ///  DOASModeChangedイベントを発生させる
        /// </summary>
        private void setDOASModeStatusByDOASMode(DOASModeChangeEventArgs e)
        {
            // Does nothing when there are no subscribers; otherwise the handlers run synchronously
            // before the setter or click handler returns.
            if (DOASModeChanged != null)
                DOASModeChanged(this, e);
        }

        #region -- WindowsFormデザイナーで作成されたコード --
        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(Boolean disposing)
        {
            // Releases the components container only when disposing is true and the container
            // exists; base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void initializeComponent()
        {
            // Both radio buttons share radioButton_CheckedChanged and take their images from the
            // inherited ledImageList, whose key names for indexes 0 and 1 are set first.
            var resources = new ComponentResourceManager(typeof(DOASModeSettingControl));
            this.radioButtonDOASModeCentralize = new System.Windows.Forms.RadioButton();
            this.radioButtonDOASModeDistributed = new System.Windows.Forms.RadioButton();
            this.gradientLabel01 = new GradientLabel();
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.Images.SetKeyName(0, "Close.ico");
            this.ledImageList.Images.SetKeyName(1, "Start.ico");
            // 
            // radioButtonDOASModeCentralize
            // 
            resources.ApplyResources(this.radioButtonDOASModeCentralize, "radioButtonDOASModeCentralize");
            this.radioButtonDOASModeCentralize.ImageList = this.ledImageList;
            this.radioButtonDOASModeCentralize.Name = "radioButtonDOASModeCentralize";
            this.radioButtonDOASModeCentralize.TabStop = true;
            this.radioButtonDOASModeCentralize.UseVisualStyleBackColor = true;
            // Attached after the resource properties are applied, so any Checked value coming from
            // resources does not run the handler.
            this.radioButtonDOASModeCentralize.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonDOASModeDistributed
            // 
            resources.ApplyResources(this.radioButtonDOASModeDistributed, "radioButtonDOASModeDistributed");
            this.radioButtonDOASModeDistributed.ImageList = this.ledImageList;
            this.radioButtonDOASModeDistributed.Name = "radioButtonDOASModeDistributed";
            this.radioButtonDOASModeDistributed.TabStop = true;
            this.radioButtonDOASModeDistributed.UseVisualStyleBackColor = true;
            this.radioButtonDOASModeDistributed.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // gradientLabel01
            // 
            this.gradientLabel01.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel01.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel01.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel01, "gradientLabel01");
            this.gradientLabel01.Name = "gradientLabel01";
            // 
            // DOASModeSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radioButtonDOASModeCentralize);
            this.Controls.Add(this.radioButtonDOASModeDistributed);
            this.Controls.Add(this.gradientLabel01);
            this.Name = "DOASModeSettingControl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gradientLabel01, 0);
            this.Controls.SetChildIndex(this.radioButtonDOASModeDistributed, 0);
            // Each SetChildIndex(…, 0) brings its control to the front, so after these three calls
            // the Centralize button is frontmost, then Distributed, then the label.
            this.Controls.SetChildIndex(this.radioButtonDOASModeCentralize, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created in initializeComponent; these two references are compared with the sender in
        /// radioButton_CheckedChanged and checked by setRadioButtonStatusByDOASMode.
        /// </summary>
        private RadioButton radioButtonDOASModeCentralize;
        private RadioButton radioButtonDOASModeDistributed;
        private GradientLabel gradientLabel01;
        private IContainer components;
        #endregion
    }
}
