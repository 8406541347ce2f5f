/*
 * Reads a device's switch settings once when the form loads and shows them as pairs of radio
 * buttons, then can export the same values to a delimited file. The constructor creates five
 * models keyed 1, 2, 3, 8 and 9 and maps the designer's radio buttons into one [position, side]
 * array per group box. On load, ReadSetting runs the monitor call on a background worker while a
 * modal wait dialog is shown, then DispSetting turns each switch state into a checked button. The
 * designer sets AutoCheck to false on every radio button, so only this code changes what they
 * show. CsvOutputButton_Click reads the same models and the load timestamp.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// DSW情報表示(ボタン配置版)画面クラス
    /// </summary>
    public partial class DipSwitchSettingForm : Form
    {
        /// <summary>
        /// DSW情報取得
        /// </summary>
        DipSwitchSetting dipSwitchSetting;
        /// <summary>当該機器アドレス</summary>
        int address;
        /// <summary>DSW情報</summary>
        Dictionary<int, DipSwitchSettingModel> dipSwitchSettingModelList = new Dictionary<int, DipSwitchSettingModel>();
        /// <summary>出力画面時刻</summary>
        DateTime dispWindowTime;
        /// <summary>出力ファイル名接頭文字列</summary>
        string filenamePrefix;

        /// <summary>DSWボタン配置用オブジェクト ・DSW</summary>
        RadioButton[,] dsw1Buttons = new RadioButton[8, 2];
        /// <summary>DSWボタン配置用オブジェクト ・RSW</summary>
        RadioButton[,] dsw2Buttons = new RadioButton[8, 2];
        /// <summary>DSWボタン配置用オブジェクト ・ESW</summary>
        RadioButton[,] dsw3Buttons = new RadioButton[8, 2];
        /// <summary>DSWボタン配置用オブジェクト ・CANSET</summary>
        RadioButton[,] dsw4Buttons = new RadioButton[6, 2];
        /// <summary>DSWボタン配置用オブジェクト ・キットモデル運転SW</summary>
        RadioButton[,] dsw5Buttons = new RadioButton[2, 2];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addr">当該機器アドレス</param>
        /// <param name="filenamePrefix">出力ファイル名接頭文字列</param>
        public DipSwitchSettingForm(int addr, string filenamePrefix)
        {
            InitializeComponent();
            address = addr;
            this.filenamePrefix = filenamePrefix;

            // The reader is built on the shared library instance held by MainProcess, so it uses
            // the same connection as the rest of the tool.
            dipSwitchSetting = new DipSwitchSetting(MainProcess.mtNetLibrary);

            // DispSetting and the export index exactly these keys: 1 for the DSW group, 2 for RSW,
            // 3 for ESW, 8 for CAN and 9 for the SW group. Any other key is never read, and a
            // missing one would throw KeyNotFoundException. The dictionary is passed by ref to the
            // monitor call, so display and export read whatever that call leaves in the field.
            dipSwitchSettingModelList[1] = new DipSwitchSettingModel();
            dipSwitchSettingModelList[2] = new DipSwitchSettingModel();
            dipSwitchSettingModelList[3] = new DipSwitchSettingModel();
            dipSwitchSettingModelList[8] = new DipSwitchSettingModel();
            dipSwitchSettingModelList[9] = new DipSwitchSettingModel();

            // The first index is switch position minus one, so designer button 3_x goes to row 2.
            // The second index is 0 for the _1 button, which shows state DipSwitch1, and 1 for the
            // _2 button, which shows DipSwitch2.
            dsw1Buttons[0, 0] = this.radioButton1_1;
            dsw1Buttons[0, 1] = this.radioButton1_2;
            dsw1Buttons[1, 0] = this.radioButton2_1;
            dsw1Buttons[1, 1] = this.radioButton2_2;
            dsw1Buttons[2, 0] = this.radioButton3_1;
            dsw1Buttons[2, 1] = this.radioButton3_2;
            dsw1Buttons[3, 0] = this.radioButton4_1;
            dsw1Buttons[3, 1] = this.radioButton4_2;
            dsw1Buttons[4, 0] = this.radioButton5_1;
            dsw1Buttons[4, 1] = this.radioButton5_2;
            dsw1Buttons[5, 0] = this.radioButton6_1;
            dsw1Buttons[5, 1] = this.radioButton6_2;
            dsw1Buttons[6, 0] = this.radioButton7_1;
            dsw1Buttons[6, 1] = this.radioButton7_2;
            dsw1Buttons[7, 0] = this.radioButton8_1;
            dsw1Buttons[7, 1] = this.radioButton8_2;

            dsw2Buttons[0, 0] = this.radioButtonRsw1_1;
            dsw2Buttons[0, 1] = this.radioButtonRsw1_2;
            dsw2Buttons[1, 0] = this.radioButtonRsw2_1;
            dsw2Buttons[1, 1] = this.radioButtonRsw2_2;
            dsw2Buttons[2, 0] = this.radioButtonRsw3_1;
            dsw2Buttons[2, 1] = this.radioButtonRsw3_2;
            dsw2Buttons[3, 0] = this.radioButtonRsw4_1;
            dsw2Buttons[3, 1] = this.radioButtonRsw4_2;
            dsw2Buttons[4, 0] = this.radioButtonRsw5_1;
            dsw2Buttons[4, 1] = this.radioButtonRsw5_2;
            dsw2Buttons[5, 0] = this.radioButtonRsw6_1;
            dsw2Buttons[5, 1] = this.radioButtonRsw6_2;
            dsw2Buttons[6, 0] = this.radioButtonRsw7_1;
            dsw2Buttons[6, 1] = this.radioButtonRsw7_2;
            dsw2Buttons[7, 0] = this.radioButtonRsw8_1;
            dsw2Buttons[7, 1] = this.radioButtonRsw8_2;

            dsw3Buttons[0, 0] = this.radioButtonEsw1_1;
            dsw3Buttons[0, 1] = this.radioButtonEsw1_2;
            dsw3Buttons[1, 0] = this.radioButtonEsw2_1;
            dsw3Buttons[1, 1] = this.radioButtonEsw2_2;
            dsw3Buttons[2, 0] = this.radioButtonEsw3_1;
            dsw3Buttons[2, 1] = this.radioButtonEsw3_2;
            dsw3Buttons[3, 0] = this.radioButtonEsw4_1;
            dsw3Buttons[3, 1] = this.radioButtonEsw4_2;
            dsw3Buttons[4, 0] = this.radioButtonEsw5_1;
            dsw3Buttons[4, 1] = this.radioButtonEsw5_2;
            dsw3Buttons[5, 0] = this.radioButtonEsw6_1;
            dsw3Buttons[5, 1] = this.radioButtonEsw6_2;
            dsw3Buttons[6, 0] = this.radioButtonEsw7_1;
            dsw3Buttons[6, 1] = this.radioButtonEsw7_2;
            dsw3Buttons[7, 0] = this.radioButtonEsw8_1;
            dsw3Buttons[7, 1] = this.radioButtonEsw8_2;

            // The CAN buttons are numbered 1 to 12 in a single series, so row p holds Can(2p+1)
            // and Can(2p+2). For example, row 2 holds Can5 and Can6.
            dsw4Buttons[0, 0] = this.radioButtonCan1;
            dsw4Buttons[0, 1] = this.radioButtonCan2;
            dsw4Buttons[1, 0] = this.radioButtonCan3;
            dsw4Buttons[1, 1] = this.radioButtonCan4;
            dsw4Buttons[2, 0] = this.radioButtonCan5;
            dsw4Buttons[2, 1] = this.radioButtonCan6;
            dsw4Buttons[3, 0] = this.radioButtonCan7;
            dsw4Buttons[3, 1] = this.radioButtonCan8;
            dsw4Buttons[4, 0] = this.radioButtonCan9;
            dsw4Buttons[4, 1] = this.radioButtonCan10;
            dsw4Buttons[5, 0] = this.radioButtonCan11;
            dsw4Buttons[5, 1] = this.radioButtonCan12;

            // Row 0 is the test switch and row 1 is CMOkuigoe. This order does not follow the
            // order in which the designer adds their panels to GroupBox_SW, so a change here also
            // changes the row meaning in DispSetting and in the export.
            dsw5Buttons[0, 0] = this.radioButtonCMTest1;
            dsw5Buttons[0, 1] = this.radioButtonCMTest2;
            dsw5Buttons[1, 0] = this.radioButtonCMOkuigoe1;
            dsw5Buttons[1, 1] = this.radioButtonCMOkuigoe2;

        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender">システム側の引数</param>
        /// <param name="e">イベントの引数</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Font sizes are adjusted before the blocking read, so the wait dialog and the later
            // display come after the layout change.
            DpiSetting.ResetFontSize(this);
            ReadSetting();
            // The timestamp is taken after ReadSetting returns, whether the monitor call succeeded
            // or not. The export uses it both in the file name and in the monitor-date row.
            dispWindowTime = DateTime.Now;
        }

        /// <summary>
        /// DSW設定取得モニタ情報取得及び画面表示処理呼出メソッド
        /// </summary>
        private void ReadSetting()
        {
            var waitForm = new WaitMonitorForm(false);

            //通信待ち画面を表示してモニタ処理を実施する
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            // This flag is written on the worker thread and read on the UI thread only after
            // ShowDialog returns. The dialog closes only after the assignment has run, so the read
            // sees the result.
            bool monResult = false;
            //モニタ結果を持たせる
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (obj, doEvent) =>
            {
                // This runs off the UI thread and blocks until the device answers or the call
                // fails.
                monResult = this.dipSwitchSetting.SendDipSwitchSettingMonitor(this.address, ref this.dipSwitchSettingModelList);
                // The wait form belongs to the UI thread, so closing it is marshalled through
                // Invoke. Closing it ends the ShowDialog call below and lets ReadSetting continue.
                this.Invoke(new MethodInvoker(() =>
                {
                    waitForm.Close();
                    waitForm.Dispose();
                }));
            };
            // The worker starts before the modal dialog. While ShowDialog blocks, the dialog's
            // message loop keeps running, which lets the Invoke above be processed.
            worker.RunWorkerAsync();

            waitForm.ShowDialog(this);

            // モニタ失敗時
            if (monResult == false)
            {
                // If the call fails, the buttons stay in their designer state and DispSetting is
                // skipped. The export button still works and reads the dictionary as the failed
                // call left it.
                MessageBox.Show(this, Resources.DipSwitchSettingForm_MonitorFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DispSetting();
        }

        /// <summary>
        /// モニタ情報の表示を行う
        /// </summary>
        private void DispSetting()
        {
            // Each group is handled the same way. State DipSwitch1 checks column 0, DipSwitch2
            // checks column 1, and any other state clears both. The loop bounds (0-7, 0-5, 0-1)
            // match each array's row count, so the model's dipSW list must have at least that many
            // entries.
            int monIdx = 0;

            // DSW
            for (monIdx = 0; monIdx <= 7; monIdx++)
            {
                if (this.dipSwitchSettingModelList[1].dipSW[monIdx].State == DipSwitchState.DipSwitch1)
                {
                    this.dsw1Buttons[monIdx, 0].Checked = true;
                }
                else if (this.dipSwitchSettingModelList[1].dipSW[monIdx].State == DipSwitchState.DipSwitch2)
                {
                    this.dsw1Buttons[monIdx, 1].Checked = true;
                }
                else
                {
                    this.dsw1Buttons[monIdx, 0].Checked = false;
                    this.dsw1Buttons[monIdx, 1].Checked = false;
                }
            }

            // RSW
            for (monIdx = 0; monIdx <= 7; monIdx++)
            {
                if (this.dipSwitchSettingModelList[2].dipSW[monIdx].State == DipSwitchState.DipSwitch1)
                {
                    this.dsw2Buttons[monIdx, 0].Checked = true;
                }
                else if (this.dipSwitchSettingModelList[2].dipSW[monIdx].State == DipSwitchState.DipSwitch2)
                {
                    this.dsw2Buttons[monIdx, 1].Checked = true;
                }
                else
                {
                    this.dsw2Buttons[monIdx, 0].Checked = false;
                    this.dsw2Buttons[monIdx, 1].Checked = false;
                }
            }

            // ESW
            for (monIdx = 0; monIdx <= 7; monIdx++)
            {
                if (this.dipSwitchSettingModelList[3].dipSW[monIdx].State == DipSwitchState.DipSwitch1)
                {
                    this.dsw3Buttons[monIdx, 0].Checked = true;
                }
                else if (this.dipSwitchSettingModelList[3].dipSW[monIdx].State == DipSwitchState.DipSwitch2)
                {
                    this.dsw3Buttons[monIdx, 1].Checked = true;
                }
                else
                {
                    this.dsw3Buttons[monIdx, 0].Checked = false;
                    this.dsw3Buttons[monIdx, 1].Checked = false;
                }
            }

            // CANSET関連
            for (monIdx = 0; monIdx <= 5; monIdx++)
            {
                // Only six positions are read for the CAN group, matching the six rows of
                // dsw4Buttons.
                if (this.dipSwitchSettingModelList[8].dipSW[monIdx].State == DipSwitchState.DipSwitch1)
                {
                    this.dsw4Buttons[monIdx, 0].Checked = true;
                }
                else if (this.dipSwitchSettingModelList[8].dipSW[monIdx].State == DipSwitchState.DipSwitch2)
                {
                    this.dsw4Buttons[monIdx, 1].Checked = true;
                }
                else
                {
                    this.dsw4Buttons[monIdx, 0].Checked = false;
                    this.dsw4Buttons[monIdx, 1].Checked = false;
                }
            }

            // SW
            for (monIdx = 0; monIdx <= 1; monIdx++)
            {
                // Row 0 here is the test switch and row 1 is CMOkuigoe, as mapped in the
                // constructor.
                if (this.dipSwitchSettingModelList[9].dipSW[monIdx].State == DipSwitchState.DipSwitch1)
                {
                    this.dsw5Buttons[monIdx, 0].Checked = true;
                }
                else if (this.dipSwitchSettingModelList[9].dipSW[monIdx].State == DipSwitchState.DipSwitch2)
                {
                    this.dsw5Buttons[monIdx, 1].Checked = true;
                }
                else
                {
                    this.dsw5Buttons[monIdx, 0].Checked = false;
                    this.dsw5Buttons[monIdx, 1].Checked = false;
                }
            }
        }

        ///<summary>
        ///CSV出力ボタンが押された時の処理
        ///</summary>
        ///<param name="sender">システム側の引数</param>
        ///<param name="e">イベントの引数</param>
        private void CsvOutputButton_Click(object sender, EventArgs e)
        {
            // 出力ファイル名
            string outputFileName = string.Format(@"\csv\" + filenamePrefix + @"{0}.csv", this.dispWindowTime.ToString("yyyyMMddHHmmss"));

            // 出力する文字区切りの選択
            CsvSeparatorSelectForm csvSeparatorSelectForm = new CsvSeparatorSelectForm();
            // The dialog is modal, so the choice is known by the next line.
            csvSeparatorSelectForm.ShowDialog(this);

            char letterSeparator;

            // Button1 gives a comma and Button2 gives a semicolon. Any other result, such as the
            // dialog closed without a choice, returns before any file is written.
            switch (csvSeparatorSelectForm.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1:
                    letterSeparator = ',';
                    break;
                case CsvSeparatorSelectForm.eSelectedButton.Button2:
                    letterSeparator = ';';
                    break;
                default:
                    return;
            }

            try
            {
                // The file name starts with a backslash, so it is rooted at the current drive's
                // \csv folder. The 14-digit yyyyMMddHHmmss stamp comes from the load time, so
                // repeated exports from one window reuse the same name.
                using (CsvWriter csvWriter = new CsvWriter(outputFileName, letterSeparator))
                {
                    // The address is zero-padded to three digits (7 becomes "007"). The attribute
                    // name is looked up in UnitAttributeInfo by the same address.
                    csvWriter.WriteLine(new object[] { Resources.MainForm_008 + ":" + address.ToString("000"), Resources.MainForm_009 + ":" + MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeName });
                    csvWriter.WriteLine(new object[] { Resources.MonitorDateString, MainteAppliCommon.ToDateTimeString(this.dispWindowTime) });
                    csvWriter.WriteBlankLine();
                    // Column headers are the group box captions, in model-key order 1, 2, 3, 8, 9.
                    // The first cell is left empty because it sits above the position numbers.
                    csvWriter.WriteLine(new object[] { "", this.GroupBox_DSW.Text, this.GroupBox_RSW.Text, this.GroupBox_ESW.Text, this.GroupBox_CAN.Text, this.GroupBox_SW.Text });

                    // Positions 1 and 2 exist in all five groups, so these rows have five value
                    // columns. i-1 converts the 1-based position into the model index.
                    for (int i = 1; i <= 2; i++)
                    {
                        csvWriter.WriteLine(new object[] {
                            i,
                            this.dipSwitchSettingModelList[1].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[2].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[3].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[8].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[9].dipSW[i - 1].ToString()
                        });
                    }
                    // The SW group has only two switches, so positions 3 to 6 list four groups and
                    // stop at CAN.
                    for (int i = 3; i <= 6; i++)
                    {
                        csvWriter.WriteLine(new object[] {
                            i,
                            this.dipSwitchSettingModelList[1].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[2].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[3].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[8].dipSW[i - 1].ToString()
                        });
                    }
                    // The CAN group has only six switches, so positions 7 and 8 list only the
                    // three eight-switch groups.
                    for (int i = 7; i <= 8; i++)
                    {
                        csvWriter.WriteLine(new object[] {
                            i,
                            this.dipSwitchSettingModelList[1].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[2].dipSW[i - 1].ToString(),
                            this.dipSwitchSettingModelList[3].dipSW[i - 1].ToString()
                        });
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while creating or writing the file ends the write and shows this
                // warning.
                MessageBox.Show(this, Resources.Message_OutputFileFailed, Resources.Message_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // エクスプローラでファイルがある場所を開く
            System.Diagnostics.Process.Start("EXPLORER.EXE", Path.GetDirectoryName(outputFileName));
        }

        ///<summary>
        ///閉じるボタンが押された時の処理
        ///</summary>
        ///<param name="sender">システム側の引数</param>
        ///<param name="e">イベントの引数</param>
        private void ClosButton_Click(object sender, EventArgs e)
        {
            // Closing the form ends its use. The read and the timestamp are not reused after this.
            this.Close();
        }
    }
}
