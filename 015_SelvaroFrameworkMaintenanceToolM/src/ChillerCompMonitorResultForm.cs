using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 冷凍機用コンプレッサモニタ結果画面：依頼IDの保存結果（圧縮機・ポンプ・弁の積算値）を一覧し、CSVに出力する
    /// </summary>
    internal class ChillerCompMonitorResultForm : Form
    {
        /// <summary>CSV出力フォルダ（実行ファイルのフォルダ下）</summary>
        private const string CSV_OUTPUT_FOLDER = "Csv";

        private readonly ChillerCompMonitor library;
        private string requestId;
        private readonly Label labPcDateTime = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24 };
        private readonly DataGridView gridResult = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly Button csvButton = new Button { Text = "Csv", Dock = DockStyle.Right };
        private readonly Button closeButton = new Button { Text = "Close", Dock = DockStyle.Right };

        /// <param name="isOffLineMode">オフライン表示か（この画面は設定を送らないため表示は同じ）</param>
        public ChillerCompMonitorResultForm(ChillerCompMonitor library, bool isOffLineMode)
        {
            this.library = library;
            foreach (string column in new[] { "Address", "Attribute", "Comp1TotalTime", "Comp1TotalCount", "Comp2TotalTime", "Comp2TotalCount", "Pump1TotalTime", "Pump1TotalCount", "Valve1TotalTime" })
            {
                gridResult.Columns.Add(column, column);
            }
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(csvButton);
            buttons.Controls.Add(closeButton);
            Controls.Add(gridResult);
            Controls.Add(labPcDateTime);
            Controls.Add(buttons);
            csvButton.Click += csvButton_Click;
            closeButton.Click += (sender, e) => Close();
            Load += ChillerCompMonitorResultForm_Load;
            ClientSize = new System.Drawing.Size(760, 320);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 現在表示している結果データのリクエストＩＤを指定する
        /// </summary>
        public void SetRequestID(string requestID)
        {
            this.requestId = requestID;
        }

        private void ChillerCompMonitorResultForm_Load(object sender, EventArgs e)
        {
            ChillerCompMonitorModel model;
            if (!library.GetFromDatabase(requestId, out model))
            {
                return;
            }
            labPcDateTime.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(model.MonitorDate);
            foreach (ChillerCompMonitorRecord record in model.Records)
            {
                gridResult.Rows.Add(record.Address.ToString(), record.Attribute, record.Comp1TotalTime, record.Comp1TotalCount, record.Comp2TotalTime,
                    record.Comp2TotalCount, record.Pump1TotalTime, record.Pump1TotalCount, record.Valve1TotalTime);
            }
        }

        private void csvButton_Click(object sender, EventArgs e)
        {
            string outputFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), CSV_OUTPUT_FOLDER);
            Directory.CreateDirectory(outputFolder);
            string outputFile;
            if (library.OutputText(requestId, outputFolder + Path.DirectorySeparatorChar, out outputFile))
            {
                MessageForm.Show(MessageForm.MessageCode.I02702, Path.GetFileName(outputFile));
                Process.Start(outputFolder);
                return;
            }
            MessageForm.Show(MessageForm.MessageCode.E02703);
        }
    }
}
