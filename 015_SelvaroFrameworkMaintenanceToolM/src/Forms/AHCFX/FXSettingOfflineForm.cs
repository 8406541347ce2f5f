/*
 * Runs an offline system check on setting files the user picks in a file selection dialog, then
 * opens a check form for the result. The click handler shows the dialog in a loop, and each pass
 * reads every selected file, tags its display-format and IO rows with that entry's address, and
 * validates them per address. Any problem found shows a scrollable message and sends the user back
 * to the dialog. Only when all checks pass are the per-address row counts and merged IO rows given
 * to a new FXSystemCheckForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    /// <summary>FX設定オフラインフォーム</summary>
    public class FXSettingOfflineForm : AbstractFXSettingForm
    {
        #region フィールド
        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;
        #endregion フィールド

        #region プロパティ
        /// <summary>設定ファイル選択フォーム</summary>
        private FXSelectFileForm SelectFileForm { get; set; }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public FXSettingOfflineForm()
        {
            // 設定画面の表示設定
            this.InitializeComponent();
            // Replaced by a new instance on every system check click, so the SettingList read by
            // both CheckSystem overloads is always the one just confirmed in that dialog.
            this.SelectFileForm = new FXSelectFileForm();
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>システムチェックを行う</summary>
        /// <param name="displayDictionary">表示形式ファイルの行数情報<外部アドレス、行数></param>
        /// <param name="ioList">表示形式ファイル</param>
        /// <returns>処理判定</returns>
        private bool CheckSystem(out Dictionary<int, int[]> displayDictionary, out List<FXIODataTable.Model> ioList)
        {
            // Both out parameters are assigned first because the early false returns below must
            // still leave them set.
            displayDictionary = new Dictionary<int, int[]>();
            ioList              = new List<FXIODataTable.Model>();
            var allDisplayList  = new List<FXDisplayFormatTable.Model>();
            var fileManager     = new FXFileManager();
            foreach (var setting in this.SelectFileForm.SettingList)
            {
                if (!System.IO.File.Exists(setting.FilePath))
                {
                    // A missing file stops the whole check; false makes the click handler reopen
                    // the file dialog.
                    MessageForm.Show(MessageForm.MessageCode.E02818, new object[] { setting.FilePath });
                    return false;
                }
                // 設定ファイルを読み込む
                List<FXDisplayFormatTable.Model> displayList;
                List<FXIODataTable.Model> ioDataList;
                FXFileManager.ReadDisplayFormatErrorResult displayErrorResult;
                FXFileManager.ReadIODataFileErrorResult ioErrorResult;
                if (!fileManager.LoadSettingFile(setting.FilePath, out displayList, out displayErrorResult, out ioDataList, out ioErrorResult))
                {
                    MessageForm.Show(MessageForm.MessageCode.E02819, new object[] { setting.FilePath });
                    return false;
                }
                // アドレスを格納
                displayList.ForEach(value => value.Address = setting.Address);
                ioDataList.ForEach(value => value.Address  = setting.Address);

                // 行数を格納
                displayDictionary.Add(setting.Address, new int[] { displayList.Count, ioDataList.Count });

                allDisplayList.AddRange(displayList);
                ioList.AddRange(ioDataList);
            }

            // チェックを行う
            if (this.CheckSystem(allDisplayList, ioList))
            {
                return true;
            }
            return false;
        }
        /// <summary>システムチェック</summary>
        /// <param name="displayList">表示形式情報</param>
        /// <param name="ioList">入力情報</param>
        /// <returns>処理判定</returns>
        private bool CheckSystem(List<FXDisplayFormatTable.Model> displayList, List<FXIODataTable.Model> ioList)
        {
            var errorDictionary = new Dictionary<int, List<int>>();
            var messageDictionary = new Dictionary<int, List<int>>();
            foreach (var address in this.SelectFileForm.SettingList.Select(value => value.Address).ToList())
            {
                List<int> errorIOList;
                var checkDisplayList   = displayList.FindAll(value => value.Address == address);
                var checkIODataList    = ioList.FindAll(value => value.Address == address);
                errorIOList = new List<int>();
                // Rows whose IsFull is false contribute their IONo as errors, from both tables.
                errorIOList.AddRange(checkDisplayList.FindAll(value => !value.IsFull).Select(value => value.IONo));
                errorIOList.AddRange(checkIODataList.FindAll(value => !value.IsFull).Select(value => value.IONo));

                List<List<int>> ioNoList;
                // Only the out groups are used: every IO number in every redundant group is
                // flattened into the error list. The same variable is reused for the IO table.
                FXDisplayFormatTable.IsRedundantSettings(checkDisplayList, out ioNoList);
                ioNoList.ForEach(value => errorIOList.AddRange(value));
                FXIODataTable.IsRedundantSettings(checkIODataList, out ioNoList);
                ioNoList.ForEach(value => errorIOList.AddRange(value));

                if (0 < errorIOList.Count)
                {
                    // Removes duplicates and sorts ascending, so a number flagged as both
                    // incomplete and redundant is listed once; for example {7, 3, 7} becomes {3,
                    // 7}.
                    errorIOList = errorIOList.Distinct().ToList();
                    errorIOList.Sort();
                    errorDictionary.Add(address, errorIOList);
                }

                // Collects full IO rows whose MNet range is All and whose MNet address list
                // includes the row's own address. These are sorted but not deduplicated.
                var mNetNoList = checkIODataList.FindAll(value => value.IsFull 
                                                               && value.MNetRange == FXIODataTable.Common.MNetRange.All
                                                               && value.MNetAddressList.Contains(address)
                                                         ).Select(value => value.IONo).ToList();
                if (0 < mNetNoList.Count)
                {
                    mNetNoList.Sort();
                    messageDictionary.Add(address, mNetNoList);
                }
            }

            // The lambda is invoked at once. It yields true only when neither dictionary has
            // entries.
            if (new Func<bool>(() => {
                if (errorDictionary.Count == 0 && messageDictionary.Count == 0)
                {
                    return true;
                }

                var message = new StringBuilder();
                if (0 < errorDictionary.Count)
                {
                    message.AppendLine(Common.MessageManager.GetMessage(Common.MessageManager.MessageCode.M01531));
                    AppendMessage(message, errorDictionary);
                }
                if (0 < messageDictionary.Count)
                {
                    // A blank line separates the two sections only when the error section was
                    // written first.
                    if (0 < message.Length)
                    {
                        message.AppendLine("");
                    }
                    message.AppendLine(Common.MessageManager.GetMessage(Common.MessageManager.MessageCode.M01532));
                    AppendMessage(message, messageDictionary);
                }

                // Trim drops the line break left by the last AppendLine. The message is shown
                // modally with this form as owner.
                ScrollableMessageForm showMessageForm = new ScrollableMessageForm(message.ToString().Trim());
                showMessageForm.ShowDialog(this);

                // Any entry, even one found only by the MNet check, fails the check and sends the
                // user back to file selection.
                return false;
            }).Invoke())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 警告メッセージを作成する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="errorDictionary">警告情報</param>
        private void AppendMessage(StringBuilder message, Dictionary<int, List<int>> errorDictionary)
        {
            foreach (var pair in errorDictionary)
            {
                // Writes one line per IO number, as the M01514 text, the address, a colon and the
                // number; address 3 with IO number 5 gives "<text> 3:5".
                pair.Value.ForEach(value => message.AppendLine(string.Format("{0} {1}:{2}"
                    , Common.MessageManager.GetMessage(Common.MessageManager.MessageCode.M01514), pair.Key, value)));
            }

            return;
        }
        /// <summary>システムチェックボタンによるイベント</summary>
        /// <param name="sender">送信元オブジェクトへの参照</param>
        /// <param name="e">イベント引数オブジェクト</param>
        protected override void buttonSystemCheck_Click(object sender, EventArgs e)
        {
            Dictionary<int, int[]> displayDictionary = new Dictionary<int, int[]>();
            List<FXIODataTable.Model> ioDataList = new List<FXIODataTable.Model>();
            this.SelectFileForm = new FXSelectFileForm();
            // The dialog is shown at least once and again after each failed check. Cancel leaves
            // without touching the current check form.
            do
            {
                if (this.SelectFileForm.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
            }
            while (!this.CheckSystem(out displayDictionary, out ioDataList));

            // チェックフォームを表示する
            if (this.SystemCheckForm != null && this.SystemCheckForm.Visible)
            {
                // A visible earlier check form is closed so that only one is open at a time.
                this.SystemCheckForm.Close();
            }
            this.SystemCheckForm          = new FXSystemCheckForm(displayDictionary, ioDataList, this, false);
            // Centres the new form over this one using integer halves of the size differences; a
            // 600×400 form over this 1018×740 form is offset by (209, 170).
            this.SystemCheckForm.Location = System.Drawing.Point.Add(this.Location, new System.Drawing.Size((this.Width - this.SystemCheckForm.Width) / 2, (this.Height - this.SystemCheckForm.Height) / 2));
            // Show is modeless, so this form stays usable while the check form is open.
            this.SystemCheckForm.Show();
            return;
        }
        /// <summary>リソースの後始末</summary>
        /// <param name="disposing">管理リソースは、true アンマネージ リソースだけを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer, before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion メソッド

        #region フォームデザイナーで自動生成したコード
        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // この画面の設定をする
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Name       = Classes.TypeName;
            this.Text       = Common.MessageManager.GetMessage(Common.MessageManager.MessageCode.M01535);
            this.ResumeLayout(false);
        }
        #endregion フォームデザイナーで自動生成したコード
    }
}
