/*
 * Edits a weekly start/end time zone for each of four areas of a measurement module, shown as a
 * grid with one column per area and one row per weekday. The constructor builds a 4-area by 7-day
 * model, and the Load handler fills it either from the device (maintenance mode, via
 * RequestMonitor on a background worker) or from settings held by the manager object. Selecting a
 * grid cell loads that cell's times into four hour/minute boxes, and the apply button writes them
 * back into the model and the cell. In maintenance mode the send button transmits all four areas
 * to the device; otherwise the set button hands the array to the manager and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 過去PL計測モジュール（現地用）週間タイムゾーン色分け表示
    /// </summary>
    public partial class OldMeasMcTimeZoneSettingForm : Form
    {
        /// <summary>
        /// プロパティ(時)オブジェクトの最大値 : 固定値 : 4
        /// </summary>
        private const int DEF_HOUR_OF_PROPERTY_MAXIMUM = 4;
        /// <summary>
        /// メソッド(時)オブジェクトの最大値 : 固定値 : 23
        /// </summary>
        private const int DEF_HOUR_OF_METHOD_MAXIMUM = 23;
        /// <summary>
        /// メソッド(時)オブジェクトの最小値 : 固定値 : 0
        /// </summary>
        private const int DEF_HOUR_OF_MIMIMUM = 0;
        /// <summary>
        /// メソッド(分)オブジェクトの最大値 : 固定値 : 59
        /// </summary>
        private const int DEF_MINUTES_OF_MAXIMUM = 59;
        /// <summary>
        /// メソッド(分)オブジェクトの最小値 : 固定値 : 0
        /// </summary>
        private const int DEF_MINUTES_OF_MIMIMUM = 0;

        /// <summary>
        /// Weekly time zones per area, indexed by area minus one; grid column N shows element N-1.
        /// </summary>
        OneWeekTimeZoneModel[] m_TimeZone = new OneWeekTimeZoneModel[4];
        /// <summary>
        /// Input/output classification per area; only RequestMonitor fills it, so outside
        /// maintenance mode these stay as freshly constructed models.
        /// </summary>
        ConnectDeviceModel[] m_DeviceClassifications = new ConnectDeviceModel[4];

        // 通信アドレス
        int m_Addr = 0;

        // マネージャクラス現在インスタンス
        OldMeasMcManage m_OmMcManage;

        // デザイングリッド上の選択セル
        int m_Col,m_Row;

        /// <summary>
        /// 過去PL計測モジュール（現地用）週間タイムゾーン色分け表示クラスコンストラクタ
        /// </summary>
        /// <param name="address">設定対象計測モジュールアドレス</param>
        /// <param name="lib">マネージャクラス現在インスタンス</param>
        public OldMeasMcTimeZoneSettingForm(int address, ref OldMeasMcManage lib)
        {
            // InitializeComponent runs first so the designer-created controls exist before any
            // later code touches them.
            InitializeComponent();

            m_Addr = address;
            m_OmMcManage = lib;
            // Areas are counted 1 to 4 to match grid columns, so each array index is i - 1; all
            // four areas get every weekday slot filled here, so later code can read StartTime and
            // EndTime without null checks.
            for (int i = 1; i <= 4; i++)
            {
                m_TimeZone[i - 1] = new OneWeekTimeZoneModel();
                m_DeviceClassifications[i - 1] = new ConnectDeviceModel();
                for (int j = 0; j < 7; j++)
                {
                    // Fills each of the seven day slots in the OneWeekTimeZone array that the
                    // model exposes; the index order is the grid row order, Monday at row 1
                    // through Sunday at row 7.
                    m_TimeZone[i - 1].OneWeekTimeZone[j] = new TimeZoneModel();
                }
            }
        }

        /// <summary>
        /// エリアごとの、週間タイムゾーン、 入カ区分、出力区分要求
        /// </summary>
        /// <returns>成否</returns>
        private bool RequestMonitor()
        {
            // Captured by the worker delegate and written on the worker thread; it is read only
            // after ShowDialog returns, which happens once the worker has closed the wait form.
            bool rtnResult=false;

            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                // For each area the classification is requested first; a failure on any request
                // stops the loop and leaves rtnResult false, and areas after it keep whatever
                // values they held before.
                for (int Area = 1; Area <= 4; Area++)
                {
                    rtnResult = m_OmMcManage.SendIOClassificationMonitor(m_Addr, Area, ref m_DeviceClassifications[Area-1]);
                    if(!rtnResult)
                        break;                    
                    // An area with no connected device is not asked for its time zone; its week is
                    // cleared to 0:00–0:00 so the model holds a defined value for it.
                    if(m_DeviceClassifications[Area-1].DeviceClassification == ConnectDeviceModel.ConnectDeviceName.NONE)
                    {
                        for(int i=0;i<7;i++)
                        {
                            m_TimeZone[Area - 1].OneWeekTimeZone[i].StartTime = new System.TimeSpan(0, 0, 0);
                            m_TimeZone[Area - 1].OneWeekTimeZone[i].EndTime = new System.TimeSpan(0, 0, 0);
                        }
                    }
                    else
                    {
                        rtnResult = m_OmMcManage.SendTimeZoneSettingMonitor(m_Addr, Area, ref m_TimeZone[Area - 1]);
                        if (!rtnResult)
                            break;
                    }
                }
                // The wait form belongs to the UI thread, so it is closed through Invoke; closing
                // it ends the modal ShowDialog below and lets the method return.
                this.Invoke(new MethodInvoker(()=>                   
                    {                    
                        waitForm.Close();
                        waitForm.Dispose();
                    }
                ));
            };
            // The worker is started before ShowDialog because ShowDialog blocks until the form is
            // closed, and only the worker's Invoke call closes it.
            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);
            
            return rtnResult;
        }

        /// <summary>
        /// フレックスグリッドへ週間タイムゾーン、入出力区分をセットする
        /// </summary>
        /// <param name="timeZone"> 週間タイムゾーン配列</param>
        private void SetFlexGridData(OneWeekTimeZoneModel[] timeZone)
        {
            // Column index equals area number because column 0 holds the weekday headers written
            // in the Load handler.
            for (int Area = 1; Area <= 4; Area++)
            {
                int col = Area;

                // 入出力区分が無効であれば
                if (m_DeviceClassifications[Area - 1].DeviceClassification ==ConnectDeviceModel.ConnectDeviceName.NONE)
                {
                    // Every non-header row of the column is blanked, from row 1 up to Rows.Count
                    // (8 in the designer), so an unused area shows no times.
                    for(int Rows=1;Rows<flxData.Rows.Count;Rows++)
                    {
                        flxData[Rows,col]="";
                    }
                    continue;
                }

                for (int Day = 0; Day < 7; Day++)
                {
                    // Day 0 maps to the first row below the fixed header rows; with one fixed row,
                    // Monday lands at row 1, where the Load handler puts the Monday header.
                    int row = flxData.Rows.Fixed + Day;

                    flxData[row, col] = timeZone[Area-1].OneWeekTimeZone[Day].TimeZoneToStr();
                }
            }
            return;
        }

        /// <summary>
        /// フレックスグリッドへ週間タイムゾーンをセットする
        /// （入出力区分を参照しない場合）
        /// </summary>
        /// <param name="timeZone"> 週間タイムゾーン配列</param>
        private void SetFlexGridDataWithoutClassification(OneWeekTimeZoneModel[] timeZone)
        {
            // Same layout as SetFlexGridData, but every area is written because no classifications
            // are available outside maintenance mode.
            for (int Area = 1; Area <= 4; Area++)
            {
                int col = Area;

                for (int Day = 0; Day < 7; Day++)
                {
                    int row = flxData.Rows.Fixed + Day;

                    flxData[row, col] = timeZone[Area-1].OneWeekTimeZone[Day].TimeZoneToStr();
                }
            }
        }

        /// <summary>
        /// 送信実施
        /// </summary>
        /// <returns>成否</returns>
        private bool SetTimeZoneSetting()
        {
            // Same worker and wait-form handshake as RequestMonitor, with a single call that sends
            // all four areas in one go.
            bool rtnResult=false;

            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetMessage(Resources.Message_WaitForSetting);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                rtnResult = m_OmMcManage.SendTimeZoneSetting(m_Addr, m_TimeZone);
                this.Invoke(new MethodInvoker(() =>
                    {
                        waitForm.Close();
                        waitForm.Dispose();
                    }
                ));
            };
            worker.RunWorkerAsync();
            waitForm.ShowDialog(this);

            return rtnResult;
        }

        /// <summary>
        /// 範囲外の値を反対側の境界値へ折り返します
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="val">対象の値</param>
        /// <returns>最小値未満→最大値, 最大値超過→最小値, それ以外→対象の値</returns>
        private int IsValueChange(int min, int max, int val)
        {
            // Wraps to the opposite bound rather than taking a modulo: for hours (0–23), 24
            // becomes 0 and -1 becomes 23; for minutes with a step of 5, 57 + 5 = 62 becomes 0,
            // not 2.
            if(val < min)
                return max;
            else if(val > max)
                return min;
            else
                return val;
        }

        //---------- イベント

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OldMeasMcPlsMain_Load(object sender, EventArgs e)
        {
            // DPI設定を反映
            DpiSetting.ResetFontSize(this);

            // Day header captions go into column 0, rows 1–7, fixing the row-to-day mapping used
            // by the selection and apply handlers.
            flxData.Rows.DefaultSize = 40;
            flxData[1, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderMon;
            flxData[2, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderTue;
            flxData[3, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderWed;
            flxData[4, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderThu;
            flxData[5, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderFri;
            flxData[6, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderSat;
            flxData[7, 0] = Resources.OldMeasMcTimeZoneSettingForm_RowHeaderSun;

            // Maintenance mode talks to the device directly, so the send button transmits; the
            // other branch only stores the edit in the manager.
            if(m_OmMcManage.State == OldMeasMcManage.StartupState.MAINTENANCE_MODE)
            {
                // 週間タイムゾーン用のボタンを変更
                btnSend.Text = Resources.OldMeasMcTimeZoneSettingForm_BtnLabelSend;
                // Removing before adding keeps exactly one handler on the button; removing a
                // handler that was never attached has no effect in C#.
                btnSend.Click -= btnSet_Click;
                btnSend.Click += btnSend_Click;
                btnCancel.Text = Resources.OldMeasMcTimeZoneSettingForm_BtnLabelReturn;
                // 週間タイムゾーン、入カ区分、出力区分要求
                if(RequestMonitor())
                {
                    // データ設定
                    SetFlexGridData(m_TimeZone);

                    // 先頭セルの値を入力欄へ反映
                    txtStartHours.Value = m_TimeZone[0].OneWeekTimeZone[0].StartTime.Hours;
                    txtStartMinutes.Value = m_TimeZone[0].OneWeekTimeZone[0].StartTime.Minutes;
                    txtEndHours.Value = m_TimeZone[0].OneWeekTimeZone[0].EndTime.Hours;
                    txtEndMinutes.Value = m_TimeZone[0].OneWeekTimeZone[0].EndTime.Minutes;
                    // Column 1 and day index 0 select area 1 Monday, matching the values just put
                    // into the input boxes, so the apply button works before any cell is clicked.
                    m_Col = 1;
                    m_Row = 0;
                }
                else
                {
                    // モニター要求に失敗したメッセージボックスの表示
                    MessageBox.Show(this, Resources.OldMeasMcTimeZoneSettingForm_MessageResponseError, Resources.OldMeasMcTimeZoneSettingForm_MessageTitleResponseError,
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The form closes during Load when the device could not be read, since the
                    // model would hold only partial data.
                    Close();
                }
            }
            else
            {
                // 送信ボタン設定
                btnSend.Click -= btnSend_Click;
                // The set handler replaces the send handler, so in this mode the button stores the
                // edit and closes instead of transmitting.
                btnSend.Click += btnSet_Click;
                if (m_OmMcManage.ExistTimeZoneSetting)
                {
                    // The manager's stored values are copied into the arrays built in the
                    // constructor, so edits stay local until the set button is pressed.
                    OneWeekTimeZoneModel[] saved = m_OmMcManage.TimeZoneSetting;
                    // The copy fills the slots created in the constructor, four areas by seven
                    // days, so the saved array must have at least that shape.
                    for (int area = 1; area <= 4; area++)
                    {
                        for (int day = 0; day < 7; day++)
                        {
                            m_TimeZone[area - 1].OneWeekTimeZone[day].StartTime = saved[area - 1].OneWeekTimeZone[day].StartTime;
                            m_TimeZone[area - 1].OneWeekTimeZone[day].EndTime = saved[area - 1].OneWeekTimeZone[day].EndTime;
                        }
                    }
                }
                else
                {
                    // エリア毎の週間タイムゾーンクラスの初期化
                    for (int area = 1; area <= 4; area++)
                    {
                        for (int day = 0; day < 7; day++)
                        {
                            // With no saved setting, every day of every area starts as 0:00–0:00,
                            // the value the apply handler accepts as an empty zone.
                            m_TimeZone[area - 1].OneWeekTimeZone[day].StartTime = new System.TimeSpan(0, 0, 0);
                            m_TimeZone[area - 1].OneWeekTimeZone[day].EndTime = new System.TimeSpan(0, 0, 0);
                        }
                    }
                }

                // データ設定
                SetFlexGridDataWithoutClassification(m_TimeZone);

                // 先頭セルの値を入力欄へ反映
                txtStartHours.Value = m_TimeZone[0].OneWeekTimeZone[0].StartTime.Hours;
                txtStartMinutes.Value = m_TimeZone[0].OneWeekTimeZone[0].StartTime.Minutes;
                txtEndHours.Value = m_TimeZone[0].OneWeekTimeZone[0].EndTime.Hours;
                txtEndMinutes.Value = m_TimeZone[0].OneWeekTimeZone[0].EndTime.Minutes;
                m_Col = 1;
                m_Row = 0;
            }

            // Viewの設定を行います。
			flxData = DpiSetting.GetFlexGridStyle(this, flxData);
        }

        /// <summary>
        /// 設定ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Assigns the form's own array, so the manager and this form share the same model
            // objects from here on.
            m_OmMcManage.TimeZoneSetting = m_TimeZone;
            m_OmMcManage.ExistTimeZoneSetting = true;
            // Marks the time-zone step as set in the manager's launch flags, alongside
            // ExistTimeZoneSetting, which decides on the next opening whether saved values are
            // loaded.
            m_OmMcManage.CanLaunchFlag.FlagTimeZoneSetting = true;
            Close();
        }

        /// <summary>
        /// 送信ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms with Yes; the result of the send picks the
            // success or failure message.
            DialogResult result = MessageBox.Show(this, Resources.OldMeasMcTimeZoneSettingForm_SendConfirm, Resources.OldMeasMcTimeZoneSettingForm_MessageTitleSendConfirm,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (SetTimeZoneSetting())
                    MessageBox.Show(this, Resources.OldMeasMcTimeZoneSettingForm_SendSuccess, Resources.OldMeasMcTimeZoneSettingForm_MessageTitleSendSuccess,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, Resources.OldMeasMcTimeZoneSettingForm_SendFailed, Resources.OldMeasMcTimeZoneSettingForm_MessageTitleSendFailed,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return;
        }

        /// <summary>
        /// 開始時間_時間増減ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void clickBtnIncDecStartHours(object sender, EventArgs e)
        {
            // All four step handlers share this pattern: the step size is read from the clicked
            // button's Tag, so the up and down buttons for one field differ only in their Tag.
            AutoRepeatButton btn = sender as AutoRepeatButton;
            if (btn == null)
            {
                return ;
            }

            int i_value = int.Parse(btn.Tag.ToString());

            // The box's DataType is int and its range is validated in the designer, so Value is
            // cast directly; the wrap keeps hours within 0–23.
            txtStartHours.Value = IsValueChange(DEF_HOUR_OF_MIMIMUM, DEF_HOUR_OF_METHOD_MAXIMUM, (int)txtStartHours.Value + i_value);
        }

        /// <summary>
        /// 開始時間_分増減ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void clickBtnIncDecStartMinutes(object sender, EventArgs e)
        {
            AutoRepeatButton btn = sender as AutoRepeatButton;
            if (btn == null)
            {
                return ;
            }

            int i_value = int.Parse(btn.Tag.ToString());

            // Minutes wrap within 0–59, so stepping up from 59 by 1 gives 0 without changing the
            // hour box.
            txtStartMinutes.Value = IsValueChange(DEF_MINUTES_OF_MIMIMUM, DEF_MINUTES_OF_MAXIMUM, (int)txtStartMinutes.Value + i_value);
        }

        /// <summary>
        /// 停止時間_時間増減ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void clickBtnIncDecEndHours(object sender, EventArgs e)
        {
            AutoRepeatButton btn = sender as AutoRepeatButton;
            if (btn == null)
            {
                return ;
            }

            int i_value = int.Parse(btn.Tag.ToString());

            // Same hour wrap as the start-hours handler, applied to the end-hours box.
            txtEndHours.Value = IsValueChange(DEF_HOUR_OF_MIMIMUM, DEF_HOUR_OF_METHOD_MAXIMUM, (int)txtEndHours.Value + i_value);
        }

        /// <summary>
        /// 停止時間_分増減ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void clickBtnIncDecEndMinutes(object sender, EventArgs e)
        {
            AutoRepeatButton btn = sender as AutoRepeatButton;
            if (btn == null)
            {
                return ;
            }

            int i_value = int.Parse(btn.Tag.ToString());

            // Same minute wrap as the start-minutes handler, applied to the end-minutes box.
            txtEndMinutes.Value = IsValueChange(DEF_MINUTES_OF_MIMIMUM, DEF_MINUTES_OF_MAXIMUM, (int)txtEndMinutes.Value + i_value);
        }

        /// <summary>
        /// 対象セルの選択が変更された際に発生します
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void flxData_SelChange(object sender, EventArgs e)
        {
            // Only the top-left cell of the selection is used; the column is the area number and
            // the row minus one is the day index, so row 1 gives Monday at index 0.
            m_Col = flxData.Selection.LeftCol;
            m_Row = flxData.Selection.TopRow - 1;

            // Loading the stored times into the boxes means the apply button writes back to the
            // cell now shown in m_Col and m_Row.
            txtStartHours.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].StartTime.Hours;
            txtStartMinutes.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].StartTime.Minutes;
            txtEndHours.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].EndTime.Hours;
            txtEndMinutes.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].EndTime.Minutes;

            return ;
        }

        /// <summary>
        /// 適用ボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnTimeZoneSetting_Click(object sender, EventArgs e)
        {
            //チャンネルの入出力区分が未設定の場合、処理を中断
            if (m_OmMcManage.State == OldMeasMcManage.StartupState.MAINTENANCE_MODE
                    && m_DeviceClassifications[m_Col - 1].DeviceClassification == ConnectDeviceModel.ConnectDeviceName.NONE)
            {
                return;
            }

            // Times are compared as minutes from midnight: 8:30–17:00 gives 510 < 1020 and is
            // accepted, while 17:00–8:00 is rejected; 0:00–0:00 is the one non-increasing pair
            // accepted, the cleared value.
            if(((int)txtStartHours.Value* 60 + (int)txtStartMinutes.Value) < ((int)txtEndHours.Value * 60 + (int)txtEndMinutes.Value) 
                || ((int)txtStartHours.Value == 0 && (int)txtStartMinutes.Value == 0 && (int)txtEndHours.Value == 0 && (int)txtEndMinutes.Value == 0))
            {
                // Seconds are always zero because the boxes hold only hours and minutes.
                m_TimeZone[m_Col - 1].OneWeekTimeZone[m_Row].StartTime = new System.TimeSpan((int)txtStartHours.Value, (int)txtStartMinutes.Value, 0);
                m_TimeZone[m_Col - 1].OneWeekTimeZone[m_Row].EndTime = new System.TimeSpan((int)txtEndHours.Value, (int)txtEndMinutes.Value, 0);

                // Converts the day index back to a grid row by adding the one header row.
                int row = m_Row + 1;
                int col = m_Col;
                flxData[row, col] = m_TimeZone[m_Col - 1].OneWeekTimeZone[m_Row].TimeZoneToStr();
            }
            else
            {
                // After the warning the boxes are restored from the model, so a rejected entry
                // never reaches the model or the grid.
                MessageBox.Show(this, Resources.OldMeasMcTimeZoneSettingForm_InputValueIsOutOfRange, Resources.Message_Title,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtStartHours.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].StartTime.Hours;
                txtStartMinutes.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].StartTime.Minutes;
                txtEndHours.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].EndTime.Hours;
                txtEndMinutes.Value = m_TimeZone[m_Col-1].OneWeekTimeZone[m_Row].EndTime.Minutes;
            }
        }

        /// <summary>
        /// キャンセルボタンの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OldMeasMcTimeZoneSettingForm_Btn_Click(object sender, EventArgs e)
        {
            // Closes the form without writing anything to the manager or the device; edits made in
            // the grid are not kept unless set or sent first.
            this.Close();
        }
    }
}
