/*
 * Hosts a grid of remote I/O settings and a button that edits them in a dialog. Initialize sets
 * the machine type flag, chooses the button text and prepares the grid. IsMonitor should also be
 * set before IODataSettingList is assigned, because the setter passes both flags to the grid's
 * SetGrid at that moment. The button opens the flexible or the standard settings form with the
 * current list and, on OK, writes the edited list back through the same setter, which hands it to
 * SetGrid again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RIOTM = Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// データの読込、設定、リモートIO設定表示 
    /// ユーザコントロールクラス
    /// </summary>
    public partial class IODataSettingControl : UserControl
    {
        /// <summary>
        /// モニタモード判定
        /// </summary>
        private bool m_isMonitor = false;

        /// <summary>
        /// 装置種別（自由配置機か標準配置機か）
        /// </summary>
        private bool m_isFlexible = false;
        #region Properties

        /// <summary>
        /// モニタモード確認
        /// </summary>
        public bool IsMonitor
        {
            get
            {
                return m_isMonitor;
            }

            set
            {
                m_isMonitor = value;
            }
        }

        /// <summary>
        /// 装置種別
        /// </summary>
        private bool IsFlexible
        {
            get
            {
                return m_isFlexible;
            }

            set
            {
                m_isFlexible = value;
            }
        }


        /// <summary>
        /// リモートIO設定リスト
        /// </summary>
        public List<RIOTM.RemoteIOTableModel> IODataSettingList
        {
            get
            {
                // The list is read from the grid each time, not stored in this control.
                return m_datagrid.IODataSettingList;
            }

            set
            {
                // A null value is ignored and leaves the grid as it was; changing IsMonitor or
                // IsFlexible later has no effect on the grid until a list is assigned again.
                if (value != null)
                {
                    //----------- 
                    // 接続先信号
                    // 種類、方向
                    //-----------
                    this.m_datagrid.SetGrid(value, this.IsFlexible, this.IsMonitor);
                }
            }
        }

        /// <summary>
        /// リモートIO設定表示グリッドスクロールバー
        /// </summary>
        public System.Windows.Forms.ScrollBars ScrollBars
        {
            get
            {
                return this.m_datagrid.ScrollBars;
            }

            set
            {
                this.m_datagrid.ScrollBars = value;
            }
        }

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IODataSettingControl()
        {
            InitializeComponent();
            MainteAppliCommon.SetDoubleBuffered<AHCDataGrid>(this.m_datagrid, true);
        }
        #endregion

        #region Methods

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        public void Initialize(bool isFlexible)
        {
            /*
             * 自由か標準
             */
            this.IsFlexible = isFlexible;
            // The designer starts the button with the flexible text, but both cases are set so
            // that a repeated Initialize can switch either way.
            if (this.IsFlexible)
            {
                this.m_buttonSetting.Text = RIOTM.BUTTON_IO_DATABASE_SET_TEXT_FREEDOM;
            }
            else
            {
                this.m_buttonSetting.Text = RIOTM.BUTTON_IO_DATABASE_SET_TEXT_STANDARD;
            }
            //------------- 
            // 接続先信号
            // 種類、方向
            //-------------
            this.m_datagrid.Initialize(isFlexible);
        }
        #endregion

        #region Control Evant Methods

        /// <summary>
        /// I/O情報設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">
        /// 呼び出し元情報</param>
        /// <param name="e">
        /// イベント引数</param>
        private void OnSetIODataButtonClick(object sender, EventArgs e)
        {
            // The form type follows the flag set by Initialize; before Initialize the flag is
            // false, so the standard form opens.
            if (this.IsFlexible)
            {
                /* 自由配置機 */
                AHCRemoteSettingFlexibleSetForm form = new AHCRemoteSettingFlexibleSetForm();
                form.IODataSettingList = this.IODataSettingList;
                // ShowDialog blocks until the form closes; any result other than OK leaves the
                // grid unchanged.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    //----------------------
                    // 設定変更された場合は反映する
                    //----------------------
                    this.IODataSettingList = form.IODataSettingList;
                }
            }
            else
            {
                /* 標準配置機 */
                AHCRemoteSettingSetForm form = new AHCRemoteSettingSetForm();
                form.IODataSettingList = this.IODataSettingList;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    //----------------------
                    // 設定変更された場合は反映する
                    //----------------------
                    this.IODataSettingList = form.IODataSettingList;
                }
            }
        }
        #endregion
    }
}
