/*
 * Shows a modal choice of how a drive recorder file is imported: into the database, into the
 * database for chosen cycles only, or out to a file. Each choice button gives the shared
 * ImportLibrary a matching analysis-method object and then sets DialogResult to OK, which closes
 * this modal form. The chosen mode therefore reaches the caller only through that library object
 * and the dialog result. Cancel closes the form without handing the library any method.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import.DriveRecorderFileAnalysis;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
    /// <summary>
    /// インポート先選択フォーム
    /// </summary>
    public class SelectImportModeForm : AbstractForm
    {
        /// <summary>インポートライブラリ</summary>
        ImportLibrary _importLib;

        /// <summary>ファイルパス</summary>
        string _filePath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="importLib">インポートライブラリ</param>
        /// <param name="filePath">ドライブレコーダファイルパス</param>
        public SelectImportModeForm(ImportLibrary importLib, string filePath) 
        {
            // Builds the four buttons and wires their click handlers; the fields below are only
            // read inside those handlers, after the form is shown.
            InitializeComponent();

            _importLib = importLib;
            // The path is used only to open the cycle extraction dialog; the other modes do not
            // read it.
            _filePath = filePath;
            
        }

        /// <summary>
        /// [MaintenanceToolDB]ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _btnToMaintenanceToolDB_Click(object sender, EventArgs e)
        {
            // Whole-file database import needs no further input, so the method is set and the form
            // closes at once.
            _importLib.SetDriveRecorderAnalysisMethod(new AnalysisMethod_ToDB());
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// [指定サイクルMaintenanceToolDB]ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _btnToMaintenanceToolDB_SpecifiedCycles_Click(object sender, EventArgs e)
        {
            //インポート対象サイクル抽出フォームを開く.
            using (ImportTargetExtractionForm dialogForm = new ImportTargetExtractionForm(_importLib, _filePath))
            {
                // If the extraction dialog ends with anything but OK, nothing is set and this form
                // stays open, so the user can still pick another mode.
                if (dialogForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The selected cycles and range are read here, while the extraction dialog is
                    // still alive inside the using block.
                    _importLib.SetDriveRecorderAnalysisMethod(new AnalysisMethod_ToDB_SpecifiedCycles(dialogForm.SelectedCycles, dialogForm.Range));
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// [ファイル出力]ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _btnToCsv_Click(object sender, EventArgs e)
        {
            // 初期ディレクトリは設定されている値を初期値とする
            String defaultInitialDir = new SettingManager().GetSelectedPath();
            // A saved folder that no longer exists falls back to the folder holding the running
            // executable.
            if (!Directory.Exists(defaultInitialDir))
            {
                defaultInitialDir = Path.GetDirectoryName(Application.ExecutablePath);
            }

            //保存ダイアログの生成
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = defaultInitialDir;
            // The save dialog's file-type filter comes from the resource string rather than being
            // built here.
            saveFileDialog.Filter = Properties.Resources.AnalysisMethod_csv;

            //ファイル選択無場合、キャンセル
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) { return; }

            //選択フォルダパスを設定に保存
            new SettingManager().SetSelectedPath(Path.GetDirectoryName(saveFileDialog.FileName));

            // The chosen file name goes into the output method; the folder was saved just before,
            // so the next save starts there.
            _importLib.SetDriveRecorderAnalysisMethod(new AnalysisMethod_ToFile(saveFileDialog.FileName));

            // Reached only after the save dialog returned OK; cancelling it leaves this form open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// [キャンセル]ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // No analysis method is given to the library on cancel.
            DialogResult = DialogResult.Cancel;
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// [DB出力]ボタン
        /// </summary>
        private System.Windows.Forms.Button _btnToMaintenanceToolDB;

        /// <summary>
        /// [指定サイクルDB出力]ボタン
        /// </summary>
        private System.Windows.Forms.Button _btnToMaintenanceToolDB_SpecifiedCycles;

        /// <summary>
        /// [CSV出力]ボタン
        /// </summary>
        private System.Windows.Forms.Button _btnToCsv;

        /// <summary>
        /// [キャンセル]ボタン
        /// </summary>
        private System.Windows.Forms.Button _btnCancel;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and only when the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectImportModeForm));
            this._btnToMaintenanceToolDB = new System.Windows.Forms.Button();
            this._btnToMaintenanceToolDB_SpecifiedCycles = new System.Windows.Forms.Button();
            this._btnToCsv = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btnToMaintenanceToolDB
            // 
            resources.ApplyResources(this._btnToMaintenanceToolDB, "_btnToMaintenanceToolDB");
            this._btnToMaintenanceToolDB.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_WaitTextSendTest1;
            this._btnToMaintenanceToolDB.Name = "_btnToMaintenanceToolDB";
            this._btnToMaintenanceToolDB.UseVisualStyleBackColor = true;
            this._btnToMaintenanceToolDB.Click += new System.EventHandler(this._btnToMaintenanceToolDB_Click);
            // 
            // _btnToMaintenanceToolDB_SpecifiedCycles
            // 
            resources.ApplyResources(this._btnToMaintenanceToolDB_SpecifiedCycles, "_btnToMaintenanceToolDB_SpecifiedCycles");
            this._btnToMaintenanceToolDB_SpecifiedCycles.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_WaitTextSendTest1;
            this._btnToMaintenanceToolDB_SpecifiedCycles.Name = "_btnToMaintenanceToolDB_SpecifiedCycles";
            this._btnToMaintenanceToolDB_SpecifiedCycles.UseVisualStyleBackColor = true;
            this._btnToMaintenanceToolDB_SpecifiedCycles.Click += new System.EventHandler(this._btnToMaintenanceToolDB_SpecifiedCycles_Click);
            // 
            // _btnToCsv
            // 
            resources.ApplyResources(this._btnToCsv, "_btnToCsv");
            this._btnToCsv.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_WaitTextSendTest1;
            this._btnToCsv.Name = "_btnToCsv";
            this._btnToCsv.UseVisualStyleBackColor = true;
            this._btnToCsv.Click += new System.EventHandler(this._btnToCsv_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.ImageKey = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_WaitTextSendTest1;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // SelectImportModeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnToMaintenanceToolDB_SpecifiedCycles);
            this.Controls.Add(this._btnToCsv);
            this.Controls.Add(this._btnToMaintenanceToolDB);
            this.Controls.Add(this._btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectImportModeForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
