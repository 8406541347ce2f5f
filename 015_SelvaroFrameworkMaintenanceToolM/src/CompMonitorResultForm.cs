/*
 * Shows the compressor monitor results stored for one request. On Load, the request ID given
 * through SetRequestID is used to read a CompMonitorModel from the database. The grid then gets
 * two merged header rows and one row per record, holding address, attribute and, for each of three
 * compressors, a total time and a startup count, each paired with a check box. The two send
 * buttons turn the ticked values back into a new model, either as shown or after resetting them,
 * send it through the CompMonitor library and report the status per record. The CSV button writes
 * the same request to a Csv folder beside the executable, and in offline mode both send buttons
 * are disabled and the check columns hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal class CompMonitorResultForm : Form
    {
        /// <summary>
        /// Placeholder put in a value cell whose total time or startup count is missing;
        /// gridResult_StartEdit looks for it in the cell right of a check column to keep that check
        /// box from being ticked.
        /// </summary>
        private const string STRING_VALUE_JUSIN_SELECTED = "-";
        /// <summary>
        /// CSV出力先フォルダ
        /// </summary>
        private const string CSV_OUTPUT_FOLDER = "\\Csv";
        /// <summary>
        /// アドレス一覧の区切り文字
        /// </summary>
        private const string ADDRESS_SEPARATOR = ",";
        /// <summary>
        /// コンプレッサモニタモデル
        /// </summary>
        private CompMonitorModel CompMonitorModel;
        /// <summary>
        /// コンプレッサモニタライブラリ
        /// </summary>
        private CompMonitor CompMonLirary { get; set; }
        /// <summary>
        /// 現在表示している結果データのリクエストＩＤ
        /// </summary>
        private string CurrentRequestId { get; set; }

        /// <summary>
        /// オフライン集計モードで起動しているか
        /// </summary>
        private bool IsOffLineMode { get; set; }

        private IContainer components = null;
        private Button closeButton;
        private Button insteadJugaButton;
        private Button jugaButton;
        private Button csvButton;
        private Label label1;
        private Label labPcDateTime;
        private C1FlexGrid gridResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompMonitorResultForm(CompMonitor library, bool isOffLineMode)
        {
            // InitializeComponent has to run first, because the offline branch below uses the
            // buttons it creates.
            InitializeComponent();
            this.IsOffLineMode = isOffLineMode;
            this.CompMonLirary = library;
            // With a fixed border the user cannot resize the form, so the width from the
            // resources, reduced by HideActionColmns in offline mode, is what is shown.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // Offline, nothing can be sent, so both send buttons are disabled here and InitGrid
            // later hides the check columns.
            if (isOffLineMode == true)
            {
                this.jugaButton.Enabled = false;
                this.insteadJugaButton.Enabled = false;
            }
        }

        private void CompMonitorResultForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // GetFromDatabase receives this model by reference and may fill or replace it;
            // CurrentRequestId must already have been given through SetRequestID, as nothing else
            // in this form sets it.
            this.CompMonitorModel = new CompMonitorModel(0);

            // データベースから取得
            this.CompMonLirary.GetFromDatabase(this.CurrentRequestId, ref this.CompMonitorModel);
            // InitGrid only works on the two fixed header rows and may narrow the form;
            // SetGridData then appends one row per loaded record below them.
            this.InitGrid();
            this.SetGridData();
        }

        /// <summary>
        /// チェックした値を送信する
        /// </summary>
        private void jugaButton_Click(object sender, EventArgs e)
        {
            // With no box ticked in any row the click does nothing and shows no message.
            var addresses = this.GetCheckedAddresses();
            if (!addresses.Any())
            {
                return;
            }

            // The confirmation lists the checked addresses joined by commas, e.g. rows at
            // addresses 3 and 12 give "3,12"; any answer but Yes cancels the send.
            if (MessageForm.Show(
                MessageForm.MessageCode.Q02702,
                string.Join(ADDRESS_SEPARATOR, addresses.Select(address => address.ToString()).ToArray())) == DialogResult.Yes)
            {
                // DoEvents lets the wait cursor be painted before the send, which runs on the UI
                // thread; the form is then disabled so no further clicks are taken until the
                // result is back.
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                Thread.Sleep(500);
                this.Enabled = false;

                // Only checked rows, and in them only ticked values, go into the model that is
                // sent.
                var sendModel = this.CreateModelByCheckedRows(this.gridResult);
                var resultModel = this.CompMonLirary.SendSetting(sendModel);

                Cursor.Current = Cursors.Default;
                this.Enabled = true;
                // Each record in the returned model gets its own message reporting the status of
                // every sent value.
                this.ShowSendResult(resultModel);
            }
        }

        /// <summary>
        /// チェックした値をリセットして送信する
        /// </summary>
        private void insteadJugaButton_Click(object sender, EventArgs e)
        {
            var addresses = this.GetCheckedAddresses();
            if (!addresses.Any())
            {
                return;
            }

            if (MessageForm.Show(
                MessageForm.MessageCode.Q02703,
                string.Join(ADDRESS_SEPARATOR, addresses.Select(address => address.ToString()).ToArray())) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                Thread.Sleep(500);
                this.Enabled = false;

                var sendModel = this.CreateModelByCheckedRows(this.gridResult);
                // Same as a plain send, except each ticked value in the built model is reset
                // first; Reset is passed the compressor number as i + 1 and ResetStartupCount the
                // 0-based i, so for the first compressor they get 1 and 0.
                foreach (var record in sendModel.Records)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (record.IsCompChecked[i])
                        {
                            record.Reset(i + 1);
                        }

                        if (record.IsStartupCountChecked[i])
                        {
                            record.ResetStartupCount(i);
                        }
                    }
                }

                var resultModel = this.CompMonLirary.SendSetting(sendModel);

                Cursor.Current = Cursors.Default;
                this.Enabled = true;
                this.ShowSendResult(resultModel);
            }
        }

        /// <summary>
        /// CSVファイルを出力する
        /// </summary>
        private void csvButton_Click(object sender, EventArgs e)
        {
            // The output folder is the executable's directory plus \Csv, e.g. a tool run from
            // D:\Tool writes to D:\Tool\Csv.
            var outputFolder = Path.GetDirectoryName(Application.ExecutablePath) + CSV_OUTPUT_FOLDER;
            var outputFile = "";
            // OutputCsv reports success through its return value and hands back the written path
            // through outputFile; on success only the file name is shown and the folder is opened
            // through the shell, otherwise an error message is shown.
            if (this.CompMonLirary.OutputCsv(this.CurrentRequestId, outputFolder, ref outputFile))
            {
                MessageForm.Show(MessageForm.MessageCode.I02702, Path.GetFileName(outputFile));
                Process.Start(outputFolder);
                return;
            }

            MessageForm.Show(MessageForm.MessageCode.E02703);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 値のないセルのチェックボックスは編集させない
        /// </summary>
        private void gridResult_StartEdit(object sender, RowColEventArgs e)
        {
            // This works because each check column sits directly left of its value column, so
            // e.Col + 1 is that value; e.g. a record with no startup count for compressor 2 has
            // "-" in column 9, so the box in column 8 cannot be ticked.
            if (this.gridResult.Cols[e.Col].DataType == typeof(bool) &&
                (string)this.gridResult.Rows[e.Row][e.Col + 1] == STRING_VALUE_JUSIN_SELECTED)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 現在表示している結果データのリクエストＩＤを指定する
        /// </summary>
        public void SetRequestID(string requestID)
        {
            // Must be called before the form loads, since Load reads the data for this ID.
            this.CurrentRequestId = requestID;
        }

        /// <summary>
        /// Builds the two fixed header rows. Row 1 gets double height and repeats row 0's address
        /// and attribute texts, so that merging joins each pair into one tall cell. Each
        /// compressor's four cells in row 0 share one caption, and row 1 labels its time and count
        /// columns. In offline mode the check columns are hidden afterwards.
        /// </summary>
        private void InitGrid()
        {
            //総稼動時間　RI-カウンタ　初期値0
            this.gridResult.Rows[0].AllowMerging = true;
            this.gridResult.Rows[1].AllowMerging = true;
            this.gridResult.Rows[1].Height = this.gridResult.Rows.DefaultSize * 2;
            this.gridResult.Rows[1][(int)GridCols.Address] = this.gridResult.Rows[0][(int)GridCols.Address];
            this.gridResult.Rows[1][(int)GridCols.Attribute] = this.gridResult.Rows[0][(int)GridCols.Attribute];

            // ヘッダ結合
            this.InitMergeCol(
                GridCols.No1TotalTimeCheck,
                GridCols.No1TotalTime,
                GridCols.No1TotalCountCheck,
                GridCols.No1TotalCount);
            this.InitMergeCol(
                GridCols.No2TotalTimeCheck,
                GridCols.No2TotalTime,
                GridCols.No2TotalCountCheck,
                GridCols.No2TotalCount);
            this.InitMergeCol(
                GridCols.No3TotalTimeCheck,
                GridCols.No3TotalTime,
                GridCols.No3TotalCountCheck,
                GridCols.No3TotalCount);

            if (this.IsOffLineMode == true)
            {
                this.HideActionColmns();
            }
        }
        /// <summary>
        /// Copies the row 0 caption of the first check column into the other three columns of the
        /// same compressor, so the equal neighbouring texts merge into one header across all four;
        /// row 1 then gets centred captions over the two value columns only.
        /// </summary>
        private void InitMergeCol(
            GridCols checkBox1,
            GridCols setColTotalTime,
            GridCols checkBox2,
            GridCols setColCount)
        {
            var text = this.gridResult.Rows[0][(int)checkBox1];
            this.gridResult.Rows[0][(int)setColTotalTime] = text;
            this.gridResult.Rows[0][(int)setColCount] = text;
            this.gridResult.Rows[0][(int)checkBox2] = text;
            this.gridResult.GetCellRange(1, (int)setColTotalTime).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.gridResult.GetCellRange(1, (int)setColCount).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            this.gridResult.Rows[1][(int)setColTotalTime] = MessageManager.GetMessage(
                 MessageManager.MessageCode.M01301);
            this.gridResult.Rows[1][(int)setColCount] = MessageManager.GetMessage(
                 MessageManager.MessageCode.M01302);
        }
        /// <summary>
        /// Hides all six check columns and makes the form narrower by their summed width, e.g. six
        /// columns 30 wide take 180 off, so no empty strip is left beside the grid.
        /// </summary>
        private void HideActionColmns()
        {
            var totalWidth = 0;
            foreach (var col in this.GetActionColumns())
            {
                this.gridResult.Cols[(int)col].Visible = false;
                totalWidth += this.gridResult.Cols[(int)col].Width;
            }

            this.Width -= totalWidth;
        }
        /// <summary>
        /// These are the six check columns, two per compressor; IsChecked scans them and
        /// InitializeComponent gives them the bool type.
        /// </summary>
        private IEnumerable<GridCols> GetActionColumns()
        {
            return new GridCols[]
            {
                GridCols.No1TotalTimeCheck,
                GridCols.No1TotalCountCheck,
                GridCols.No2TotalTimeCheck,
                GridCols.No2TotalCountCheck,
                GridCols.No3TotalTimeCheck,
                GridCols.No3TotalCountCheck,
            };
        }
        /// <summary>
        /// チェックのついている行のアドレスリスト取得
        /// </summary>
        private IEnumerable<int> GetCheckedAddresses()
        {
            // All rows are scanned, the two fixed header rows included; their cells hold header
            // text rather than bool, so IsChecked passes over them.
            var result = new List<int>();
            foreach (var row in this.gridResult.Rows.OfType<Row>())
            {
                if (this.IsChecked(row))
                {
                    result.Add((int)row[(int)GridCols.Address]);
                }
            }

            return result;
        }
        /// <summary>
        /// チェック行が含まれているか
        /// </summary>
        private bool IsChecked(Row row)
        {
            var cols = this.GetActionColumns();
            // A row counts as checked when any of its six check cells holds the Boolean true; null
            // or text cells count as unchecked.
            return cols.Any(col =>
            {
                return row[(int)col] != null &&
                row[(int)col].GetType() == typeof(bool) &&
                (bool)row[(int)col];
            });
        }
        /// <summary>
        /// 送信結果をメッセージで表示する
        /// </summary>
        private void ShowSendResult(CompMonitorModel resultModel)
        {
            // Each returned record gets its own message box, so sending three rows shows three
            // messages in turn.
            foreach (var model in resultModel.Records)
            {
                var subTitle = string.Format(
                    CompMonitorToolResources.Title,
                    MessageManager.GetMessage(MessageManager.MessageCode.M01303, model.Address.ToString()));
                // Each of the three compressors adds up to two parts, one for a checked total time
                // and one for a checked startup count; e.g. compressor 1 time and compressor 3
                // count checked give two parts, joined by a space after the address subtitle.
                var countMessage = new List<string>();
                for (int i = 0; i < 3; i++)
                {
                    if (model.IsCompChecked[i])
                    {
                        countMessage.Add(this.GetMessage(i, model));
                    }

                    if (model.IsStartupCountChecked[i])
                    {
                        countMessage.Add(this.GetMessage2(i, model));
                    }
                }

                MessageForm.Show(MessageForm.MessageCode.I02703, subTitle + string.Join(" ", countMessage.ToArray()));
            }

        }
        /// <summary>
        /// 送信した内容とエラーがないかのメッセージを出す
        /// </summary>
        private string GetMessage(int index, CompMonitorRecord record)
        {
            // Reports a total-time result from RxStatus under the M01316 label.
            return this.GetMessage(index, record.RxStatus, MessageManager.MessageCode.M01316);
        }
        /// <summary>
        /// Works like GetMessage but for the startup count, taking its status from
        /// RxStatusStartupCount under the M01317 label.
        /// </summary>
        private string GetMessage2(int index, CompMonitorRecord record)
        {
            return this.GetMessage(index, record.RxStatusStartupCount, MessageManager.MessageCode.M01317);
        }
        /// <summary>
        /// Builds one part of the message: the label for compressor index + 1 and a colon, then the
        /// text for that compressor's status.
        /// </summary>
        private string GetMessage(int index, CompMonitorRecord.RcvStatus[] record, MessageManager.MessageCode msgCode)
        {
            // 1台目 XXXXXXXXXX
            var res = MessageManager.GetMessage(msgCode, (index + 1).ToString())
                + CompMonitorToolResources.Colon;
            // The status array is indexed by 0-based compressor, while the label shows index + 1,
            // so index 0 is labelled 1. Any status other than Success or Failed gets the
            // general message M01306.
            if (record[index] == CompMonitorRecord.RcvStatus.Success)
            {
                res += MessageManager.GetMessage(MessageManager.MessageCode.M01304);
            }
            else if (record[index] == CompMonitorRecord.RcvStatus.Failed)
            {
                res += MessageManager.GetMessage(MessageManager.MessageCode.M01305);
            }
            else
            {
                res += MessageManager.GetMessage(MessageManager.MessageCode.M01306);
            }

            return res;
        }

        /// <summary>
        /// 日時とグリッドにデータをセットする
        /// </summary>
        private void SetGridData()
        {
            // The label shows the resource prefix followed by the monitor date of the loaded
            // model.
            this.labPcDateTime.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(this.CompMonitorModel.MonitorDate);

            foreach (var record in this.CompMonitorModel.Records)
            {
                var row = this.gridResult.Rows.Add();

                row[(int)GridCols.Address] = record.Address.ToString();
                // The attribute arrives as hexadecimal text, e.g. "1A" parses to 26, and the cell
                // shows the AttributeCodes member name for that value; this name is also what
                // CreateModelByCheckedRows later reads back as the record's attribute.
                row[(int)GridCols.Attribute] =
                    Enum.GetName(
                    typeof(AttributeCodes),
                    int.Parse(
                        record.Attribute,
                        System.Globalization.NumberStyles.AllowHexSpecifier));

                // Array slots 0 to 2 of the record map to the compressor columns No1 to No3.
                this.SetGridData(
                    record.CompTotalTime[0],
                    record.StartupCount[0],
                    row,
                    GridCols.No1TotalTimeCheck,
                    GridCols.No1TotalTime,
                    GridCols.No1TotalCountCheck,
                    GridCols.No1TotalCount);
                this.SetGridData(
                    record.CompTotalTime[1],
                    record.StartupCount[1],
                    row,
                    GridCols.No2TotalTimeCheck,
                    GridCols.No2TotalTime,
                    GridCols.No2TotalCountCheck,
                    GridCols.No2TotalCount);
                this.SetGridData(
                    record.CompTotalTime[2],
                    record.StartupCount[2],
                    row,
                    GridCols.No3TotalTimeCheck,
                    GridCols.No3TotalTime,
                    GridCols.No3TotalCountCheck,
                    GridCols.No3TotalCount);

            }
        }
        /// <summary>
        /// Fills one compressor's four cells in a row. Both check cells start unticked. Each value
        /// cell gets its value with leading zeros stripped, or "-" when the total time is blank
        /// after trimming or the startup count is null, and that "-" then locks its check box
        /// through gridResult_StartEdit.
        /// </summary>
        private void SetGridData(
            string totalTime,
            int? startupCount,
            Row row,
            GridCols totalTimeCheck,
            GridCols totalTime2,
            GridCols countCheck,
            GridCols totalCount2)
        {
            row[(int)totalTimeCheck] = false;
            if (string.IsNullOrEmpty(totalTime.Trim()) == false)
            {
                row[(int)totalTime2] = this.TrimZerosFirst(totalTime);
            }
            else
            {
                row[(int)totalTime2] = STRING_VALUE_JUSIN_SELECTED;
            }

            row[(int)countCheck] = false;
            if (startupCount != null)
            {
                row[(int)totalCount2] = this.TrimZerosFirst(startupCount.Value.ToString());
            }
            else
            {
                row[(int)totalCount2] = STRING_VALUE_JUSIN_SELECTED;
            }
        }
        /// <summary>
        /// Strips leading zeros only, e.g. "000125" gives "125" and "0100" gives "100"; text made
        /// only of zeros, such as "0000" or a count of 0 turned into "0", would become empty and
        /// shows the counter-zero resource text instead.
        /// </summary>
        private string TrimZerosFirst(string str)
        {
            var trimedValue = str.TrimStart(new char[] { '0' });
            if(string.IsNullOrEmpty(trimedValue))
            {
                return Resources.CompouterMonitor_CounterZeroText;
            }

            return trimedValue;
        }

        /// <summary>
        /// データグリッドからモデルにデータをセットする
        /// </summary>
        private CompMonitorModel CreateModelByCheckedRows(C1FlexGrid grid)
        {
            // Builds a fresh model with one record per checked row, taking the address parsed from
            // the cell text and the attribute text as shown in the grid.
            var model = new CompMonitorModel(0);
            foreach (Row row in this.gridResult.Rows.OfType<Row>())
            {
                if (this.IsChecked(row))
                {
                    var record = new CompMonitorRecord();
                    record.Address = int.Parse(row[(int)GridCols.Address].ToString().Trim());
                    record.Attribute = row[(int)GridCols.Attribute].ToString().Trim();

                    // Slots 0 to 2 tie each compressor's columns back to the same array slot that
                    // SetGridData read them from.
                    this.AssesSingleRecord(
                        0,
                        record,
                        row,
                        GridCols.No1TotalTimeCheck,
                        GridCols.No1TotalTime,
                        GridCols.No1TotalCountCheck,
                        GridCols.No1TotalCount);
                    this.AssesSingleRecord(
                        1,
                        record,
                        row,
                        GridCols.No2TotalTimeCheck,
                        GridCols.No2TotalTime,
                        GridCols.No2TotalCountCheck,
                        GridCols.No2TotalCount);
                    this.AssesSingleRecord(
                        2,
                        record,
                        row,
                        GridCols.No3TotalTimeCheck,
                        GridCols.No3TotalTime,
                        GridCols.No3TotalCountCheck,
                        GridCols.No3TotalCount);

                    model.Records.Add(record);
                }
            }

            return model;
        }
        /// <summary>
        /// For one compressor, copies a ticked total time as its trimmed shown text, and a ticked
        /// startup count parsed back to an int, setting the matching flag; unticked values stay as
        /// the new record has them. Shown values have lost their leading zeros, so a loaded
        /// "000125" goes back as "125".
        /// </summary>
        private void AssesSingleRecord(
            int index,          //0オリジン
            CompMonitorRecord monitorRecord,
            Row row,
            GridCols totalTimeCheck,
            GridCols totalTime2,
            GridCols countCheck,
            GridCols totalCount2)
        {
            // The bool cast relies on SetGridData having put false in every check cell of a data
            // row.
            if ((bool)row[(int)totalTimeCheck] == true)
            {
                monitorRecord.IsCompChecked[index] = true;
                monitorRecord.CompTotalTime[index] = (row[(int)totalTime2]).ToString().Trim();
            }

            if ((bool)row[(int)countCheck] == true)
            {
                monitorRecord.IsStartupCountChecked[index] = true;
                monitorRecord.StartupCount[index] = int.Parse(row[(int)totalCount2].ToString().Trim());
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when one exists,
            // before the base form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their localized texts and placement from the form's
        /// resources and wires the handlers. The grid starts with exactly the two fixed header
        /// rows, 22 pixels high each, which InitGrid fills, and 14 columns, one per GridCols value.
        /// With the control box and title-bar buttons off, closeButton is the way out offered on
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompMonitorResultForm));
            this.closeButton = new Button();
            this.insteadJugaButton = new Button();
            this.jugaButton = new Button();
            this.csvButton = new Button();
            this.label1 = new Label();
            this.labPcDateTime = new Label();
            this.gridResult = new C1FlexGrid();
            ((ISupportInitialize)(this.gridResult)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // insteadJugaButton
            // 
            resources.ApplyResources(this.insteadJugaButton, "insteadJugaButton");
            this.insteadJugaButton.Name = "insteadJugaButton";
            this.insteadJugaButton.UseVisualStyleBackColor = true;
            this.insteadJugaButton.Click += new EventHandler(this.insteadJugaButton_Click);
            // 
            // jugaButton
            // 
            resources.ApplyResources(this.jugaButton, "jugaButton");
            this.jugaButton.Name = "jugaButton";
            this.jugaButton.UseVisualStyleBackColor = true;
            this.jugaButton.Click += new EventHandler(this.jugaButton_Click);
            // 
            // csvButton
            // 
            resources.ApplyResources(this.csvButton, "csvButton");
            this.csvButton.Name = "csvButton";
            this.csvButton.UseVisualStyleBackColor = true;
            this.csvButton.Click += new EventHandler(this.csvButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labPcDateTime
            // 
            resources.ApplyResources(this.labPcDateTime, "labPcDateTime");
            this.labPcDateTime.Name = "labPcDateTime";
            // 
            // gridResult
            // 
            this.gridResult.AllowMergingFixed = AllowMergingEnum.FixedOnly;
            resources.ApplyResources(this.gridResult, "gridResult");
            this.gridResult.Name = "gridResult";
            this.gridResult.Rows.Count = 2;
            this.gridResult.Rows.DefaultSize = 22;
            this.gridResult.Rows.Fixed = 2;
            // The column layout (the grid's ColumnInfo) is not in the tree: one column per GridCols, the check columns hold booleans
            this.gridResult.Cols.Count = 14;
            this.gridResult.Cols.Fixed = 0;
            foreach (GridCols col in this.GetActionColumns()) this.gridResult.Cols[(int)col].DataType = typeof(bool);
            this.gridResult.ScrollBars = ScrollBars.Vertical;
            this.gridResult.StyleInfo = resources.GetString("gridResult.StyleInfo");
            this.gridResult.UseCompatibleTextRendering = true;
            this.gridResult.StartEdit += new RowColEventHandler(this.gridResult_StartEdit);
            // 
            // CompMonitorResultForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.gridResult);
            this.Controls.Add(this.labPcDateTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.csvButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.insteadJugaButton);
            this.Controls.Add(this.jugaButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompMonitorResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Load += new EventHandler(this.CompMonitorResultForm_Load);
            ((ISupportInitialize)(this.gridResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// グリッドの列
        /// </summary>
        private enum GridCols : int
        {
            /// <summary>
            /// The order matters: each check column is directly followed by its value column, which
            /// gridResult_StartEdit relies on through e.Col + 1, and the values must stay within
            /// the 14 columns set in InitializeComponent.
            /// </summary>
            Address = 0,
            Attribute = 1,
            No1TotalTimeCheck = 2,
            No1TotalTime = 3,
            No1TotalCountCheck = 4,
            No1TotalCount = 5,
            No2TotalTimeCheck = 6,
            No2TotalTime = 7,
            No2TotalCountCheck = 8,
            No2TotalCount = 9,
            No3TotalTimeCheck = 10,
            No3TotalTime = 11,
            No3TotalCountCheck = 12,
            No3TotalCount = 13,
        }
    }
   
}
