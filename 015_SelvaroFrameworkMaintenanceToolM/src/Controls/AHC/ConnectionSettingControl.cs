/*
 * Shows up to five connection settings, one per address control, and collects them back.
 * Initialize must run first: it resets the five controls as empty slots numbered 1 to 5 and stores
 * them in slot order in AddressControlList, which SetConnectionSetting indexes and
 * ConnectionSettingList walks. SetConnectionSetting fills the slots from a list by position, and
 * ConnectionSettingList reads them back, leaving out slots whose AttributeCode is 999. The
 * AddressError event of each address control, wired in the designer, shows one error message
 * naming that control's No and the range 101 to 200.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NM = Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;
using System.Linq;
using MT = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// 接続先設定確認用ユーザーコントロール
    /// </summary>
    public partial class ConnectionSettingControl : UserControl
    {
        /// <summary>
        /// 接続先設定数
        /// </summary>
        public const int CONNECTION_SETTING_MAX_COUNT = 5;

        /// <summary>
        /// 接続先設定のコントロールリスト
        /// </summary>
        private List<AddressControl> m_AddressControlList;

        #region Properties

        /// <summary>
        /// 接続先設定リスト
        /// </summary>
        public List<NM.ConnectionSettingModel> ConnectionSettingList
        {
            // A new list is built on each read, in slot order, so changing the returned list
            // itself does not affect the controls; the read throws if Initialize has not yet
            // created AddressControlList.
            get
            {
                //-------------
                // 変数宣言
                //-------------
                List<NM.ConnectionSettingModel> connectionSettingList = new List<NM.ConnectionSettingModel>();

                foreach (AddressControl list in this.AddressControlList)
                {
                    //未設定を除外する
                    if (list.ConnectionSetting.AttributeCode != 999)
                    {
                        connectionSettingList.Add(list.ConnectionSetting);
                    }
                }

                return connectionSettingList;
            }
        }

        /// <summary>
        /// 接続先設定のコントロールリスト
        /// </summary>
        private List<AddressControl> AddressControlList
        {
            get
            {
                return this.m_AddressControlList;
            }

            set
            {
                this.m_AddressControlList = value;
            }
        }

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionSettingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        public void Initialize()
        {
            //----------------------
            // コントロールリスト
            // 初期化
            //----------------------
            this.AddressControlList = new List<AddressControl>();

            //------------------
            // 接続先1
            //------------------
            m_addressControl1.Initialize(null, 1, false);
            // The order of the Add calls fixes the index mapping that SetConnectionSetting relies
            // on: index 0 is slot 1, and so on up to index 4 for slot 5.
            this.AddressControlList.Add(m_addressControl1);

            //------------------
            // 接続先2
            //------------------
            m_addressControl2.Initialize(null, 2, false);
            this.AddressControlList.Add(m_addressControl2);

            //------------------
            // 接続先3
            //------------------
            m_addressControl3.Initialize(null, 3, false);
            this.AddressControlList.Add(m_addressControl3);

            //------------------
            // 接続先4
            //------------------
            m_addressControl4.Initialize(null, 4, false);
            this.AddressControlList.Add(m_addressControl4);

            //------------------
            // 接続先5
            //------------------
            m_addressControl5.Initialize(null, 5, false);
            this.AddressControlList.Add(m_addressControl5);
        }

        /// <summary>
        /// 接続先設定リストの設定
        /// </summary>
        /// <param name="connectionSettingList">接続先設定リスト
        /// </param>
        public void SetConnectionSetting(List<NM.ConnectionSettingModel> connectionSettingList)
        {
            // All five slots are visited every time: positions covered by the list get their entry
            // and true, and the rest are reset with null and false. Example: a list of 2 fills
            // slots 1 and 2 and clears slots 3 to 5; entries past the fifth are ignored. A null
            // list throws at Count, and Initialize must have run first.
            for (int index = 0; index < CONNECTION_SETTING_MAX_COUNT; index++)
            {
                if (index < connectionSettingList.Count)
                {
                    //--------------
                    // 登録ありの場合
                    //--------------
                    this.AddressControlList[index].Initialize(connectionSettingList[index], index + 1, true);
                }
                else
                {
                    //--------------
                    // 登録なしの場合
                    //--------------
                    this.AddressControlList[index].Initialize(null, index + 1, false);
                }
            }
        }

        #endregion

        #region Control Evant Methods
        /// <summary>
        /// 接続先機器番号イベント処理
        /// </summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">
        /// CancelEventArgs オブジェクト</param>
        private void OnChangeAddressEventOccured(object sender, CancelEventArgs e)
        {
            //----------------------------
            // メッセージボックス表示用変数
            //----------------------------
            string errorMessage = string.Empty;
 
            //----------------------------
            // メッセージ文字列編集
            // 入力可能範囲[101～200]
            //----------------------------
            errorMessage = string.Format(AHCCommon.INVALID_MESSAGE_RANGE, 
                                         101,
                                         200);
            //--------------------
            // メッセージボックス表示
            //--------------------
            MT.MessageForm.Show(MT.MessageForm.MessageCode.E00209,
                                      ((AddressControl)sender).No.ToString(),
                                      errorMessage);
        }
        #endregion
    }
}
