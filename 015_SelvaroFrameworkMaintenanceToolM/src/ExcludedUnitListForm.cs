/*
 * Shows a modal Yes/No dialog listing excluded units, one grid row per unit, grouped under the
 * request each belongs to. A caller passes the list to ShowExcludedUnitListForm, which stores it
 * and opens the dialog only when at least one entry holds units; otherwise it returns Yes at once.
 * On Load the grid is cut back to its header row and the request column is set to merge. On Shown
 * the stored list is written into the grid, so the list must be stored before the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Form(ExcludedUnitList)
    /// </summary>
    public partial class ExcludedUnitListForm : Form
    {
        #region Enum

        /// <summary>
        /// グリッドコントロールカラム列挙型
        /// </summary>
        private enum GridCols
        {
            /// <summary>
            /// ID
            /// </summary>
            RequestID = 0,
            /// <summary>
            /// 属性
            /// </summary>
            Attribute = 1,
            /// <summary>
            /// アドレス
            /// </summary>
            Address = 2,
            /// <summary>
            /// テーブルファイル名
            /// </summary>
            TableFile = 3,
        }

        #endregion

        #region Fields

        /// <summary>
        /// 除外ユニット情報一覧
        /// </summary>
        private ExcludedUnitInfo[] _excludedUnitInfoList;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExcludedUnitListForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Override Method

        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(
                System.Security.Permissions.SecurityAction.Demand,
                Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                var param = base.CreateParams;
                // ORs one extra window class style bit into the base parameters, keeping every
                // style the base class already set.
                param.ClassStyle = param.ClassStyle | 0x200;
                return param;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        ///<param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void form_Load(object sender, EventArgs e)
        {
            // The grid is reset before font sizing, and Load runs before Shown, so rows are only
            // added to an empty grid.
            this.initializeFormControl();
            DpiSetting.ResetFontSize(this);

        }

        /// <summary>
        /// フォームのShownイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void form_Shown(object sender, EventArgs e)
        {
            //画面表示設定処理
            this.setUnitListInfo();
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        ///<param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void bt_Yes_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form already ends it; Close makes the exit explicit
            // and returns the same result.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        ///<param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void bt_No_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        #endregion

        #region Method

        /// <summary>
        /// Disp ExcludedUnitList Form
        /// </summary>
        /// <param name="owner">owner window</param>
        /// <param name="excludedUnitInfoList">Excluded Unit List Info</param>
        /// <returns>DialogResult</returns>
        public DialogResult ShowExcludedUnitListForm(IWin32Window owner, ExcludedUnitInfo[] excludedUnitInfoList)
        {
            // Yes is the default, so a list with no units counts as agreed without showing
            // anything.
            DialogResult diaResult = System.Windows.Forms.DialogResult.Yes;

            // The array must not be null, because its Length is read next.
            this._excludedUnitInfoList = excludedUnitInfoList;

            //If the excluded unit list has data, the screen is displayed.
            if (this._excludedUnitInfoList.Length != 0)
            {
                bool hasExcludedUnitsData = false;
                foreach (ExcludedUnitInfo info in this._excludedUnitInfoList)
                {
                    // The flag stays false only if every entry has an empty UnitList; for example,
                    // two entries with 0 and 3 units give true and open the dialog.
                    hasExcludedUnitsData |= (info.UnitList.Length != 0);
                }
                if (hasExcludedUnitsData)
                {
                    diaResult = this.ShowDialog(owner);
                }
            }
            return diaResult;
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void initializeFormControl()
        {
            //Grid data clear
            this.gird_CheckResult.Rows.Count = 1;

            //RequestID column merge to 'True'
            this.gird_CheckResult.Cols[(int)GridCols.RequestID].AllowMerging = true;
        }

        /// <summary>
        /// 画面表示設定処理
        /// </summary>
        private void setUnitListInfo()
        {
            // Entries and units are added in array order, so rows with the same RequestID sit next
            // to each other and merge into one cell.
            foreach (ExcludedUnitInfo info in this._excludedUnitInfoList)
            {
                string requestID = info.RequestID;

                foreach (DBConvertUnitModel unit in info.UnitList)
                {
                    var row = this.gird_CheckResult.Rows.Add();
                    row[(int)GridCols.RequestID] = requestID;
                    row[(int)GridCols.Attribute] = unit.AttributeName;
                    row[(int)GridCols.Address] = unit.Address;
                    row[(int)GridCols.TableFile] = unit.FileName;
                }
            }

            // Selecting the header cell leaves no data row highlighted; the final false asks the
            // grid not to scroll to that cell.
            this.gird_CheckResult.Select(0, 0, false);
            // The field is replaced with the grid that this call returns, so later code uses that
            // returned instance.
            gird_CheckResult = DpiSetting.GetFlexGridStyle(this, gird_CheckResult, 11);
        }

        /// <summary>
        /// 属性名称を取得する
        /// </summary>
        /// <param name="attributeCode">Attribute Code</param>
        /// <returns>Attribute Name</returns>
        private string getAttributeName(int attributeCode)
        {
            // Enum.Parse accepts the numeric text; a code with no named member parses to that
            // number, and ToString then gives the digits instead of a name.
            return ((AttributeCodes)Enum.Parse(typeof(AttributeCodes), attributeCode.ToString())).ToString();
        }

        #endregion
    }
}
