/*
 * Shows one unit's network settings and, for models other than EB-50, AE-200 and AE-50, the
 * connection state of five linked entries. The constructor stores the address and builds a
 * ConnectionInfoEc over the shared MainProcess.fhf object. The Load handler writes the row
 * captions, sizes both grids, and hides the lower grid for those three models. The Shown handler
 * then fetches the data on a BackgroundWorker while a modal wait form blocks the UI, and fills the
 * value columns only after that form closes. Both handlers read the same entry of
 * MainProcess.fhf.UnitAttributeInfo, keyed by unitAddress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using System.ComponentModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// フォーム：機器ＮＯの情報表示
    /// </summary>
    public partial class ConnectionInfoEcForm : Form
    {
        #region メンバ変数

        /// <summary>
        /// 管理クラス：EC接続情報
        /// </summary>
        private ConnectionInfoEc connectionInfoEc;
        /// <summary>
        /// 機器ＮＯ
        /// </summary>
        private int unitAddress;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addr">通信アドレス</param>
        public ConnectionInfoEcForm(int addr)
        {
            InitializeComponent();

            // The address is the key into MainProcess.fhf.UnitAttributeInfo in both handlers, and
            // it is also passed to GetEcConnectionInfo.
            unitAddress = addr;
            connectionInfoEc = new ConnectionInfoEc(MainProcess.fhf);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">引数情報</param>
        private void LoadConnectionInfoEc(object sender, EventArgs e)
        {
            // フォームのフォントサイズを固定する
            DpiSetting.ResetFontSize(this);

            // ユニット情報
            UnitAttributeTR UnitInfo = (UnitAttributeTR)(MainProcess.fhf.UnitAttributeInfo[unitAddress]);

            // タイトル文字列
            if (UnitInfo.KisyuCode != 2)
            {
                // This is reached only when KisyuCode is not 2; otherwise captionLabel keeps the
                // text applied from the designer resources. The model checks run in order, so the
                // first match wins, and any other model falls through to the G-50 caption.
                if (UnitInfo.IsEB50())
                {
                    // EB-50
                    this.captionLabel.Text = Resources.ConnectionInfoEcForm_Caption_EB50;
                }
                else if (UnitInfo.IsAE200())
                {
                    // AE-200
                    this.captionLabel.Text = Resources.ConnectionInfoEcForm_Caption_AE200;
                }
                else if (UnitInfo.IsAE50())
                {
                    // AE-50
                    this.captionLabel.Text = Resources.ConnectionInfoEcForm_Caption_AE50;
                }
                else 
                {
                    // G-50, GB-50
                    this.captionLabel.Text = Resources.ConnectionInfoEcForm_Caption_G50;
                }
            }

            // 機器ＮＯグリッドサイズの設定
            int RowHeight;                                                                 // グリッド高さに対する補完
            int cntRowCount;                                                               // グリッドの行数の補正
            Size ConnectControlSize = this.ipConnectGrid.ClientSize;                       // データ接続状態グリッドサイズ
            // The designer client height is split evenly over the five designer rows; for example,
            // a 110-pixel area gives 22 per row. Integer division drops any remainder, and the
            // client height is later reset to RowHeight times the row count.
            RowHeight = ConnectControlSize.Height / 5;                                     // グリッド高さを５分割する
            this.ipConnectGrid[0, 0] = Resources.ConnectionInfoEcForm_IP_Caption_IPAddress;          // IPアドレス
            this.ipConnectGrid[1, 0] = Resources.ConnectionInfoEcForm_IP_Caption_SubnetMask;         // サブネットマスク
            this.ipConnectGrid[2, 0] = Resources.ConnectionInfoEcForm_IP_Caption_Gateway;            // GWアドレス
            this.ipConnectGrid[3, 0] = Resources.ConnectionInfoEcForm_IP_Caption_SWVer;              // Ｓ／Ｗバージョン
            this.ipConnectGrid[4, 0] = Resources.ConnectionInfoEcForm_IP_Caption_DBNo;               // データベース番号
            // cntRowCount follows the number of rows that remain, so the grid height can shrink
            // along with them.
            cntRowCount = 5;

            // 更にＥＢ５０、ＡＥ２００、ＡＥ５０ならグリッド行数を４行とする
            if ( UnitInfo.IsEB50() || UnitInfo.IsAE200() || UnitInfo.IsAE50() )
            {
                // Dropping the last row removes the database number caption that was just written;
                // the Shown handler skips row 4 for the same three models.
                cntRowCount = 4;

                // 更に最終行を削除する
                this.ipConnectGrid.Rows.Remove(this.ipConnectGrid.Rows.Count - 1);
            }

            // 行の高さ設定
            foreach (Row DataRow in this.ipConnectGrid.Rows)
            {
                DataRow.Height = RowHeight;
            }
            // For the three models this shrinks the grid by one row, for example 4 * 22 = 88
            // instead of 5 * 22 = 110.
            this.ipConnectGrid.ClientSize = new Size(this.ipConnectGrid.ClientSize.Width, RowHeight * cntRowCount);

            // Ｅｗ＋接続状態
            if ( UnitInfo.IsEB50() || UnitInfo.IsAE200() || UnitInfo.IsAE50() )
            {
                this.ecConnectLabel.Visible = false;
                this.ecConnectGrid.Visible = false;

                // With the connection label and grid hidden, the form height is reduced by a fixed
                // 200 to close the gap they leave.
                this.Size = new Size(this.Size.Width, this.Size.Height - 200);
            }
            else
            {
                // Row 0 is not touched here; rows 1 to 5 get the serial numbers 1 to 5 in column
                // 0, which fills the six designer rows.
                for (int i = 0; i < 5; i++)
                {
                    int row = i + 1;

                    // 連番
                    this.ecConnectGrid[row, 0] = (i + 1).ToString();
                }

                int EcRowHeight;                                                         // グリッド高さに対する補完
                Size EcConnectControlSize = this.ecConnectGrid.ClientSize;               // データ接続状態グリッドサイズ
                // The six rows share the height evenly, using the same integer division as the
                // upper grid.
                EcRowHeight = EcConnectControlSize.Height / 6;                           // グリッド高さを６分割する

                // 行の高さ設定
                foreach (Row DataRow in this.ecConnectGrid.Rows)
                {
                    DataRow.Height = EcRowHeight;
                }
            }

            // ---- ここで全体を強制的に拡大する ----
            this.ipConnectGrid = DpiSetting.GetFlexGridStyle(this, this.ipConnectGrid);
            // Both fields are replaced by what GetFlexGridStyle returns, so the Shown handler
            // writes into whatever grids it hands back.
            this.ecConnectGrid = DpiSetting.GetFlexGridStyle(this, this.ecConnectGrid);
        }

        /// <summary>
        /// フォーム上のコントロール表示後
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">引数情報</param>
        private void ShownConnectionInfoEc(object sender, EventArgs e)
        {
            // This variable is captured by the worker delegate. It stays null if
            // GetEcConnectionInfo throws or returns null, and in that case the grids keep only
            // what Load wrote.
            ConnectionInfoEcModel conInfoEcModel = null;

            // 待機メッセージ開始
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.CommunicationProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();

            //「DoWork」イベントハンドラ
            worker.DoWork += delegate (object sender_dowork, DoWorkEventArgs e_dowork)
            {
                // スレッド内のカルチャを設定
                System.Threading.Thread.CurrentThread.CurrentCulture =
                    (System.Globalization.CultureInfo)e_dowork.Argument;
                // The caller's UI culture arrives as the worker argument and is applied to both
                // culture settings, so formatting and resource lookups on the worker thread match
                // the UI.
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                    (System.Globalization.CultureInfo)e_dowork.Argument;

                try
                {
                    // EC接続情報取得
                    conInfoEcModel = connectionInfoEc.GetEcConnectionInfo(unitAddress);
                }
                finally
                {
                    // The finally block closes the wait form on the UI thread whether the fetch
                    // succeeds or throws, and that is what lets ShowDialog below return.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        waitForm.Close();
                    }));
                }
            };

            // 非同期で開始
            worker.RunWorkerAsync(System.Threading.Thread.CurrentThread.CurrentUICulture);

            // 待機メッセージ終了
            DialogResult result = waitForm.ShowDialog(this);

            // ShowDialog blocks until the worker closes the wait form, which happens after the
            // assignment, so the result is final by this point.
            if (conInfoEcModel == null)
            {
                return;
            }

            // ユニット情報
            UnitAttributeTR UnitInfo = (UnitAttributeTR)(MainProcess.fhf.UnitAttributeInfo[unitAddress]);

            //----------------
            // ＩＰ接続状態
            //----------------
            this.ipConnectGrid[0, 1] = conInfoEcModel.IPAddress;      // IPアドレス
            this.ipConnectGrid[1, 1] = conInfoEcModel.SubNetMask;     // サブネットマスク
            this.ipConnectGrid[2, 1] = conInfoEcModel.GWAddress;      // GWアドレス
            this.ipConnectGrid[3, 1] = conInfoEcModel.SWVersion;      // Ｓ／Ｗバージョン
            // Row 4 exists only for models other than EB-50, AE-200 and AE-50, because Load
            // removed it for them.
            if (!UnitInfo.IsEB50() && !UnitInfo.IsAE200() && !UnitInfo.IsAE50())
            {
                this.ipConnectGrid[4, 1] = conInfoEcModel.DBNo;           // データベース番号
            }

            //-----------------------------
            // Ｅｗ＋接続状態
            // ※ＥＢ５０、ＡＥ２００、ＡＥ５０は、表示対象外
            //-----------------------------
            if ( ! UnitInfo.IsEB50() && !UnitInfo.IsAE200() && !UnitInfo.IsAE50())
            {
                for (int i = 0; i < 5; i++)
                {
                    // EcConnectInfo is read at indexes 0 to 4, so it needs at least five entries;
                    // entry i goes to grid row i + 1, below row 0.
                    ConnectionInfoEcModel.SCInfo scInfo = conInfoEcModel.EcConnectInfo[i];

                    int row = i + 1;

                    this.ecConnectGrid[row, 1] = scInfo.IPAddress;       // Ｓ／Ｃ ＩＰアドレス
                    this.ecConnectGrid[row, 2] = scInfo.Attribute;       // Ｓ／Ｃ 設定属性
                    this.ecConnectGrid[row, 3] = scInfo.DBNo;            // Ｓ／Ｃ データベース番号
                    this.ecConnectGrid[row, 4] = scInfo.ConnectState;    // Ｓ／Ｃ 接続状態
                }
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">引数情報</param>
        private void OkButtonClick(object sender, EventArgs e)
        {
            // Closing is the only exit, because the designer turns off the control box.
            this.Close();
        }

        #endregion
    }
}
