/*
 * Shows the debug status of one unit: labels for the startup state, the LED text, the cycle
 * average and two thread states, and two grids that list control variable details for input and
 * output values. Each Update method writes straight into its controls without keeping its own copy
 * of the data, so what is shown is whatever the last call passed in. As these methods set WinForms
 * control properties, they belong on the thread that owns the control. For each grid,
 * UpdateValueInfoGrid must first run with init set to true so that the header row and row count
 * exist before plain refresh calls.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitController;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    public partial class DebugUnitCtlLibControl : UserControl
    {
        #region 定数

        #endregion



        #region 定義

        #endregion



        #region フィールド

        /// <summary>
        /// Manager given to the constructor; held for the lifetime of the control.
        /// </summary>
        private UnitControlManager unitManager;

        /// <summary>
        /// Unit address backing the Address property; set once in the constructor.
        /// </summary>
        private int address;

        #endregion



        #region プロパティ類

        /// <summary>
        /// ユニットアドレス
        /// </summary>
        public int Address
        {
            get { return address; }
            // Stores any value as given, with no range check.
            set { address = value; }
        }

        #endregion



        #region 列挙体 - GridName - 表示するグリッド名の種類。

        /// <summary>
        /// Selects which of the two grids UpdateValueInfoGrid writes to.
        /// </summary>
        public enum GridName
        {
            /// <summary>
            /// 取得値
            /// </summary>
            Input,

            /// <summary>
            /// 設定値
            /// </summary>
            Output,

        }

        #endregion

        #region 列挙体 - ValueInfoGridCols - 取得値情報グリッドのカラム種類。

        /// <summary>
        /// Each member's value is its column index, and its name becomes the header text in row 0.
        /// </summary>
        enum ValueInfoGridCols
        {
            /// <summary>
            /// 名称
            /// </summary>
            Name = 0,

            /// <summary>
            /// ローカル名称
            /// </summary>
            LocalName,

            /// <summary>
            /// 値
            /// </summary>
            Value,

            /// <summary>
            /// 種類
            /// </summary>
            Type,

            /// <summary>
            /// 単位
            /// </summary>
            Unit,

            /// <summary>
            /// 符号
            /// </summary>
            Sign,

            /// <summary>
            /// 倍数
            /// </summary>
            Magnification,

            /// <summary>
            /// バイト数
            /// </summary>
            Size,

            /// <summary>
            /// ToString変換バイト数
            /// </summary>
            ToString,

            /// <summary>
            /// FromToString変換バイト数
            /// </summary>
            FromString,

            /// <summary>
            /// ToString変換オフセット値
            /// </summary>
            Offset,

            /// <summary>
            /// Count of real columns (11), used to size the grid and bound the header loop; not a
            /// column itself.
            /// </summary>
            Max,
        };

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DebugUnitCtlLibControl(UnitControlManager unitManager, int address)
        {
            // Must come first so that the labels and grids exist before any other member touches
            // them.
            this.InitializeComponent();

            this.unitManager = unitManager;

            this.Address = address;
        }

        #endregion



        #region メソッド - UpdateStartup(bool) - 起動済み状態を更新する。

        /// <summary>
        /// 起動済み状態を更新する。
        /// </summary>
        /// <param name="startup"></param>
        public void UpdateStartup(bool startup)
        {
            // A true value shows the first mark, false shows the second; nothing else is ever
            // shown.
            this.lblStartup.Text = startup ? "済" : "未";
        }

        #endregion

        #region メソッド - UpdateLed() - LED文字列を更新する。

        /// <summary>
        /// LED文字列を更新する。
        /// </summary>
        /// <param name="led"></param>
        public void UpdateLed(string led)
        {
            this.lblLED.Text = led;
        }

        #endregion

        #region メソッド - UpdateCycleAverage(int) - 周期平均値を更新する。

        /// <summary>
        /// 周期平均値を更新する。
        /// </summary>
        public void UpdateCycleAverage(int cycle)
        {
            // Written as a plain integer with no unit or formatting.
            this.lblCycle.Text = cycle.ToString();
        }

        #endregion

        #region メソッド - UpdateThreadStatus(UnitControlCommunicationThread.ThreadStatus, UnitControlThread.ThreadStatus) - スレッド状態を更新する。

        /// <summary>
        /// スレッド状態を更新する。
        /// </summary>
        public void UpdateThreadStatus(UnitControlCommunicationThread.ThreadStatus comStatus, UnitControlThread.ThreadStatus unitStatus)
        {
            // Enum ToString yields the member name, so the labels show the state names.
            this.lblComStatus.Text = comStatus.ToString();
            this.lblUnitStatus.Text = unitStatus.ToString();
        }

        #endregion

        #region メソッド - UpdateValueInfoGrid(GridName,UnitCtrDspMaster,bool) - 制御変数情報グリッドを更新する。

        /// <summary>
        /// 制御変数情報グリッドを更新する。
        /// </summary>
        /// <param name="infos"></param>
        public void UpdateValueInfoGrid(GridName gridName, UnitCtrDspMaster infos, bool init = false)
        {
            // Any value other than Input falls through to the output grid.
            var grid = (gridName == GridName.Input ? this.gridInput : this.gridOutput);

            if (init)
            {
                // 初期化。

                grid.Rows.Count = infos.Count + 1;

                // Fixes the grid at 11 columns, one per ValueInfoGridCols member before Max.
                grid.Cols.Count = (int)ValueInfoGridCols.Max;

                // No fixed column, so the Name column scrolls like the others; row 0 stays as the
                // header.
                grid.Cols.Fixed = 0;

                for (int i = 0; i < (int)ValueInfoGridCols.Max; i++)
                {
                    // Casting the index back to the enum gives the header text, e.g. 2 becomes
                    // "Value".
                    grid.Rows[0][i] = ((ValueInfoGridCols)i).ToString();
                }

            }

            // Data row i+1 matches infos[i] because row 0 is the header; with 5 infos, rows 1 to 5
            // are filled. Without init, rows sized by an earlier call are reused, so the list must
            // not have grown since then.
            for (int i = 0; i < infos.Count; i++)
            {
                grid.Rows[i + 1][(int)ValueInfoGridCols.Name] = infos[i].Name;

                grid.Rows[i + 1][(int)ValueInfoGridCols.LocalName] = infos[i].LocalName;

                // Shows DispData rather than a raw value.
                grid.Rows[i + 1][(int)ValueInfoGridCols.Value] = infos[i].DispData;

                grid.Rows[i + 1][(int)ValueInfoGridCols.Type] = infos[i].Type.ToString();

                grid.Rows[i + 1][(int)ValueInfoGridCols.Unit] = infos[i].Unit;

                grid.Rows[i + 1][(int)ValueInfoGridCols.Sign] = infos[i].Signiture.ToString();

                grid.Rows[i + 1][(int)ValueInfoGridCols.Size] = infos[i].Size.ToString();

                grid.Rows[i + 1][(int)ValueInfoGridCols.ToString] = infos[i].ToStringPtr.ToString();

                grid.Rows[i + 1][(int)ValueInfoGridCols.FromString] = infos[i].FromStringPtr.ToString();

                grid.Rows[i + 1][(int)ValueInfoGridCols.Offset] = infos[i].Offset.ToString();

                grid.Rows[i + 1][(int)ValueInfoGridCols.Magnification] = infos[i].Magnification.ToString();

            }
        }

        #endregion

    }
}
