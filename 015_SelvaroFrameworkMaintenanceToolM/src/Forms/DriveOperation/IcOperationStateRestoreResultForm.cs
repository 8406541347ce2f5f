/*
 * Displays, in a grid with two header rows, a list of indoor-unit operation-state models returned
 * by a store or restore run. The mode passed to the constructor picks the window title and message
 * texts, and the constructor also writes the header captions and merges the header cells. The
 * caller must assign IcOperationStateRestoreList before the form loads, because the Load handler
 * reads it to build one grid row per model. Values equal to their default show as NA, unsuccessful
 * values get a pink cell, and units whose attribute is not Changeover collapse into one gray
 * merged row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// 室内機運転状態記憶・再現結果画面クラス
    /// </summary>
    public partial class IcOperationStateRestoreResultForm : AbstractForm
    {
        /// <summary>
        /// 列定義
        /// </summary>
        enum Column
        {
            /// <summary>
            /// 冷媒アドレス
            /// </summary>
            Address = 0,
            /// <summary>
            /// 運転状態
            /// </summary>
            OperationState = 1,
            /// <summary>
            /// 運転モード
            /// </summary>
            OperationMode = 2,
            /// <summary>
            /// 温度
            /// </summary>
            TempOrHeat = 3,
            /// <summary>
            /// 冷却温度
            /// </summary>
            Cool = 4,
            /// <summary>
            /// オート(冷却・加熱)温度
            /// </summary>
            Auto1 = 5,
            /// <summary>
            /// サーモON状態
            /// </summary>
            ClutchOperate = 6,

        }

        /// <summary>
        /// ヘッダ行数
        /// </summary>
        private const int HeaderRowCount = 2;

        /// <summary>
        /// 室内機運転状態情報リスト
        /// </summary>
        public List<IcOperationStateRestoreModel> IcOperationStateRestoreList
        {
            // Only the Load handler reads the list, so assigning it after the form has loaded has
            // no effect on the grid.
            private get;
            set;
        }

        /// <summary>
        /// 室内機運転状態記憶・再現ライブラリ
        /// </summary>
        private IcOperationStateRestore IcOperationStateRestoreLibrary;

        /// <summary>
        /// 処理状態
        /// </summary>
        private IcOperationStateRestoreForm.eMode Mode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">処理状態</param>
        public IcOperationStateRestoreResultForm(IcOperationStateRestoreForm.eMode status)
        {
            // The grid and labels must exist before the texts and merges below can be applied to
            // them.
            InitializeComponent();

            // The library is used only to turn the stored numeric state, mode and thermo values
            // into display names during Load.
            this.IcOperationStateRestoreLibrary = new IcOperationStateRestore(MainProcess.mtNetLibrary);
            this.Mode = status;

            // Only Store and Restore are handled; any other mode leaves the title and both labels
            // with their designer values.
            switch (this.Mode)
            {
                case IcOperationStateRestoreForm.eMode.Store:
                    this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00201);
                    this.lbl_mode_.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00203);
                    this.lbl_msg_.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00205);
                    break;
                case IcOperationStateRestoreForm.eMode.Restore:
                    this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00202);
                    this.lbl_mode_.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00204);
                    this.lbl_msg_.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00206);
                    break;
            }
            this.btn_close_.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00220);

            // Row 0 gets no captions for Cool and Auto1 because the merge below spans columns 3 to
            // 5 on that row and shows only the TempOrHeat caption.
            this.flex_main_[0, (int)Column.Address] = MessageManager.GetMessage(MessageManager.MessageCode.M00210);
            this.flex_main_[0, (int)Column.OperationState] = MessageManager.GetMessage(MessageManager.MessageCode.M00211);
            this.flex_main_[0, (int)Column.OperationMode] = MessageManager.GetMessage(MessageManager.MessageCode.M00212);
            this.flex_main_[0, (int)Column.TempOrHeat] = MessageManager.GetMessage(MessageManager.MessageCode.M00218);
            this.flex_main_[0, (int)Column.ClutchOperate] = MessageManager.GetMessage(MessageManager.MessageCode.M00219);

            // Row 1 holds the sub-captions under the shared temperature heading; the other columns
            // have none because they are merged across both header rows.
            this.flex_main_[1, (int)Column.TempOrHeat] = MessageManager.GetMessage(MessageManager.MessageCode.M00214);
            this.flex_main_[1, (int)Column.Cool] = MessageManager.GetMessage(MessageManager.MessageCode.M00215);
            this.flex_main_[1, (int)Column.Auto1] = MessageManager.GetMessage(MessageManager.MessageCode.M00217);

            //セルを結合する
            this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(0, (int)Column.Address, 1, (int)Column.Address));
            // Each of columns 0, 1, 2 and 6 is merged vertically over rows 0 and 1, so its single
            // caption fills both header rows.
            this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(0, (int)Column.OperationState, 1, (int)Column.OperationState));
            this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(0, (int)Column.OperationMode, 1, (int)Column.OperationMode));
            // This merge runs horizontally on row 0 only, leaving row 1 free for the three
            // temperature sub-captions.
            this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(0, (int)Column.TempOrHeat, 0, (int)Column.Auto1));
            this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(0, (int)Column.ClutchOperate, 1, (int)Column.ClutchOperate));
        }

        /// <summary>
        /// 室内機運転状態グリッドの情報を登録する
        /// </summary>
        /// <typeparam name="T">設定値の型</typeparam>
        /// <param name="row">行番号</param>
        /// <param name="col">列番号</param>
        /// <param name="model">データモデル</param>
        /// <param name="value">表示する文字列</param>
        private void SetValue<T>(int row, int col, IcOperationStateRestoreModel.SettingValue<T> model, string value = null)
        {
            // A value still equal to its default is shown as NA, and any caller-supplied display
            // text is ignored in that case.
            if (model.Value.Equals(model.DefaultValue))
            {
                this.flex_main_[row, col] = ResourceUtil.NA;
            }
            else
            {
                // Without a display string, the raw value's ToString is shown, as for the
                // temperature columns.
                this.flex_main_[row, col] = value ?? model.Value.ToString();
            }

            // The pink tint is applied whether or not NA was shown; the style is looked up by the
            // color's name, so the Load handler must add it before any call here.
            if (model.IsSuccess == false)
            {
                this.flex_main_.SetCellStyle(row, col, Color.LightPink.Name);
            }

        }

        /// <summary>
        /// Load時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void IcOperationStateResultForm_Load(object sender, EventArgs e)
        {
            // With no list, the grid keeps the ten empty rows set in the designer and no styles
            // are added.
            if (this.IcOperationStateRestoreList == null)
            {
                return;
            }

            // Styles are registered under the colors' names so SetCellStyle calls can refer to
            // them by those same strings.
            this.flex_main_.Styles.Add(Color.LightPink.Name).BackColor = Color.LightPink;
            this.flex_main_.Styles.Add(Color.White.Name).BackColor = Color.White;
            this.flex_main_.Styles.Add(Color.LightGray.Name).BackColor = Color.LightGray;

            List<IcOperationStateRestoreModel> dataModelList = this.IcOperationStateRestoreList;

            // The row count is the data count plus the two header rows; for example, three models
            // give five rows, and data fills rows 2 to 4.
            this.flex_main_.Rows.Count = dataModelList.Count + HeaderRowCount;

            //グリッドの情報を表示
            for (int i = HeaderRowCount; i < dataModelList.Count + HeaderRowCount; i++)
            {
                // Row i maps to model i minus the header count, so row 2 shows the first model.
                IcOperationStateRestoreModel IcOperationStateModel = dataModelList[i - HeaderRowCount];

                this.flex_main_[i, (int)Column.Address] = IcOperationStateModel.Address;
                // The display name is computed from the value before SetValue runs, even when NA
                // ends up being shown.
                this.SetValue(i, (int)Column.OperationState, IcOperationStateModel.OperationState, this.IcOperationStateRestoreLibrary.GetOperationStateName(IcOperationStateModel.OperationState.Value));

                // 運転モード
                this.SetValue(i, (int)Column.OperationMode, IcOperationStateModel.OperationMode, this.IcOperationStateRestoreLibrary.GetOperationModeName(IcOperationStateModel.OperationMode.Value));

                // When individual setting is not disabled, three separate temperatures are shown:
                // Temp2 under TempOrHeat, Temp1 under Cool and Temp3 under Auto1.
                if (IcOperationStateModel.SettingIndividual.Value != (short)IcOperationStateRestoreModel.SettingIndividualFlag.Disable)
                {
                    this.SetValue(i, (int)Column.TempOrHeat, IcOperationStateModel.Temp2);
                    this.SetValue(i, (int)Column.Cool, IcOperationStateModel.Temp1);
                    this.SetValue(i, (int)Column.Auto1, IcOperationStateModel.Temp3);
                }
                else
                {
                    // With individual setting disabled, one Temp value is shown and its cell is
                    // merged across columns 3 to 5 to fill the temperature block.
                    this.SetValue(i, (int)Column.TempOrHeat, IcOperationStateModel.Temp);
                    //セルを結合する
                    this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(i, (int)Column.TempOrHeat, i, (int)Column.Auto1));   
                }

                this.SetValue(i, (int)Column.ClutchOperate, IcOperationStateModel.ClutchOperate, this.IcOperationStateRestoreLibrary.GetClutchOperateName(IcOperationStateModel.ClutchOperate.Value));

                // For a unit that is not Changeover, the address cell is overwritten with a
                // formatted message containing the address, replacing the plain address written
                // above.
                if (IcOperationStateModel.Attribute != IcOperationStateRestoreModel.AttributeType.Changeover)
                {
                    // 冷房専用機の場合
                    this.flex_main_[i, (int)Column.Address] = MessageManager.GetMessage(MessageManager.MessageCode.M00213, IcOperationStateModel.Address); //、「室外機アドレス#:冷房専用機」表示
                    // The merge spans every column from Address to ClutchOperate, so the values
                    // set earlier in this row are covered by the single message cell.
                    this.flex_main_.MergedRanges.Add(this.flex_main_.GetCellRange(i, (int)Column.Address, i, (int)Column.ClutchOperate));
                    this.flex_main_.SetCellStyle(i, (int)Column.Address, Color.LightGray.Name);
                }

            }//end for(i

        }

        /// <summary>
        /// 閉じるボタン押下時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closing is the button's only action; no data is saved or sent from this form.
            this.Close();
        }
    }
}
