/*
 * Lets the user choose units from a list and either store their current operation state or restore
 * a previously stored one. The device work runs on a BackgroundWorker, which posts title and
 * message updates back through Invoke. form_Load fills the ListView from IcOperationStateRestore
 * according to the mode given to the constructor, and tags each row with its model. The OK handler
 * for that mode collects the selected tags and starts the worker, which calls IsCanceledProc
 * between steps. The Stop handler uses the shared IsCanceled and PreventStopping flags to pause
 * the worker while it asks for confirmation, then waits for it to end; exceptions from the worker
 * are reported through RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// IC動作状態蓄積フォームクラス
    /// </summary>
    public class IcOperationStateRestoreForm : Form
    {
        /// <summary>
        /// フォームモードの列挙体
        /// </summary>
        public enum eMode
        {
            /// <summary>状態保存モード</summary>
            Store,
            /// <summary>状態復元モード</summary>
            Restore
        }

        #region "定数"

        /// <summary>状態保存フォーム名</summary>
        private const string C_STORE_FORM_NAME = "状態保存";

        /// <summary>状態復元フォーム名</summary>
        private const string C_RESTORE_FORM_NAME = "状態復元";

        #endregion "定数"

        #region "メンバ変数"

        /// <summary>フォームモード</summary>
        private eMode e_Mode;

        /// <summary>IC動作状態蓄積クラス</summary>
        private IcOperationStateRestore IcOperationStateRestoreClass;

        /// <summary>バックグラウンドワーカ</summary>
        private BackgroundWorker StateBackgroundWorker;

        /// <summary>キャンセルフラグ</summary>
        private bool IsCanceled;
        /// <summary>
        /// True only while the Stop confirmation dialog is open. IsCanceledProc loops while it is
        /// set, so the worker holds at its next check instead of moving on or ending before the
        /// user answers.
        /// </summary>
        private bool PreventStopping;

        /// <summary>握り込み済みチェッククラス</summary>
        private Dictionary<int, List<IcOperationStateRestoreModel>> gDicGripedIn;

        #endregion "メンバ変数"

        #region "コントロール"

        /// <summary>
        /// InitializeComponent never assigns a container here, so Dispose only passes through to
        /// the base Form.
        /// </summary>
        private IContainer components = null;
        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem toolStripMenuItem_Edit;
        private ToolStripMenuItem toolStripMenuItem_Select;
        private Button button_Ok;
        private Button button_Stop;
        private Button button_Cancel;
        private ListView listView_IcOperationModel;
        private ColumnHeader columnHeader_Address;
        private ColumnHeader columnHeader_Attribute;
        private ColumnHeader columnHeader_Kisyu;
        private ColumnHeader columnHeader_KisyuName;
        private ColumnHeader columnHeader_StoreDateTime;
        private ConvexPanel convexPanel_List;
        /// <summary>
        /// OK button for restore mode. It sits at the same location as button_Ok, and form_Load
        /// shows only one of the two, depending on the mode.
        /// </summary>
        private Button buttonOK2;

        #endregion "コントロール"

        #region "コンストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mode">フォームモード(状態保存/状態復元)</param>
        public IcOperationStateRestoreForm(eMode mode)
        {
            //画面初期化
            InitializeComponent();

            //フォームモード
            this.e_Mode = mode;

            //IC動作状態蓄積クラス
            this.IcOperationStateRestoreClass = new IcOperationStateRestore(MainProcess.ief);
        }

        #endregion

        #region "イベントハンドラ"

        /// <summary>
        /// フォームロード処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void form_Load(object sender, EventArgs e)
        {
            // Stop is only useful while a worker runs; the OK handlers enable it when they start
            // one.
            this.button_Stop.Enabled = false;

            if (this.e_Mode == eMode.Store)
            {
                //状態保存モード
                //画面タイトル
                this.Text = C_STORE_FORM_NAME;
                //OKボタン
                this.button_Ok.Visible = true;
                // In store mode the restore button is hidden, so the store OK button is the only
                // one at that spot.
                this.buttonOK2.Visible = false;
                //説明列
                this.listView_IcOperationModel.Columns.RemoveAt(this.listView_IcOperationModel.Columns.Count - 1);
                // The column removed just above is the last one, the store date-time, which has no
                // value before a store. The new last column is then fitted to its header text.
                this.listView_IcOperationModel.Columns[this.listView_IcOperationModel.Columns.Count - 1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

                //保存可能リストを取得
                List<IcOperationStateRestoreModel> listData = this.IcOperationStateRestoreClass.GetStoreDispModel();
                // Each row shows four cells, with the address formatted using
                // Constants.C_INT_TO_HEX.
                foreach (var row in listData)
                {
                    //ListView
                    ListViewItem item = new ListViewItem(
                        new string[]{ row.Address.ToString(Constants.C_INT_TO_HEX),
                                  row.Attribute.ToString(),
                                  row.Kisyu,
                                  row.KisyuName});
                    // The model is kept in Tag so the OK handlers can read back the selected
                    // models without parsing cell text.
                    item.Tag = row;
                    this.listView_IcOperationModel.Items.Add(item);
                }

                // Select-all goes through the menu item so the same handler runs. An empty list
                // leaves nothing to store, so OK is disabled.
                if (this.listView_IcOperationModel.Items.Count > 0)
                {
                    //全て選択
                    this.toolStripMenuItem_Select.PerformClick();
                }
                else
                {
                    //バルブが登録されていない
                    this.button_Ok.Enabled = false;
                }
            }
            else
            {
                //状態復元モード
                //画面タイトル
                this.Text = C_RESTORE_FORM_NAME;
                //状態復元可以リストを取得
                this.buttonOK2.Visible = true;
                this.button_Ok.Visible = false;
                List<IcOperationStateRestoreModel> listData = this.IcOperationStateRestoreClass.GetRestoreDispModel();
                // Maps a parent address to its C rows that have a nonzero ParentAddress. Those
                // rows are not listed; button_OK2_Click restores them together with their E
                // parent.
                this.gDicGripedIn = new Dictionary<int, List<IcOperationStateRestoreModel>>();

                // Starts at MinValue so that any later stored time replaces it while the rows are
                // scanned.
                DateTime latestTime = System.DateTime.MinValue;

                foreach (var row in listData)
                {
                    // Only E rows and top-level C rows (ParentAddress 0) become list items; C rows
                    // with a parent are grouped under that parent instead.
                    if (row.Attribute == AttributeCodes.E || (row.Attribute == AttributeCodes.C && row.ParentAddress == 0))
                    {
                        //ListView
                        ListViewItem item = new ListViewItem(
                            new string[]{ row.Address.ToString(Constants.C_INT_TO_HEX),
                                  row.Attribute.ToString(),
                                  row.Kisyu,
                                  row.KisyuName,
                                  row.StoreDateTime.ToString()});
                        item.Tag = row;
                        this.listView_IcOperationModel.Items.Add(item);

                        //保存時刻が最新のものをチェック
                        if (latestTime < row.StoreDateTime)
                        {
                            latestTime = row.StoreDateTime;
                        }
                    }
                    else if (row.Attribute == AttributeCodes.C && row.ParentAddress != 0)
                    {
                        //ツリー状の握り込み予備室に属する握り込み済みをListに追加
                        if (!this.gDicGripedIn.ContainsKey(row.ParentAddress))
                        {
                            // The list for a parent is created when its first child is seen.
                            this.gDicGripedIn.Add(row.ParentAddress, new List<IcOperationStateRestoreModel>());
                        }
                        this.gDicGripedIn[row.ParentAddress].Add(row);
                    }
                }

                // Pre-selects every row whose store time equals the newest. A store run stamps one
                // time on all its models, so a whole batch saved by one OK click comes up selected
                // together.
                if (this.listView_IcOperationModel.Items.Count > 0)
                {
                    //最新時刻を選択
                    foreach (ListViewItem item in this.listView_IcOperationModel.Items)
                    {
                        if (item.Tag is IcOperationStateRestoreModel
                            && (item.Tag as IcOperationStateRestoreModel).StoreDateTime == latestTime)
                        {
                            item.Selected = true;
                        }
                    }
                }
                else
                {
                    //バルブが登録されていない
                    this.buttonOK2.Enabled = false;
                }
            }

            // Gives the list focus so that Ctrl+A and arrow keys act on it.
            this.listView_IcOperationModel.Select();
        }

        /// <summary>
        /// 全て選択イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void toolStripMenuItem_Select_Click(object sender, EventArgs e)
        {
            //全ての行を選択状態にする
            foreach (ListViewItem row in this.listView_IcOperationModel.Items)
            {
                row.Selected = true;
            }
            // Focus returns to the list so the new selection is visible and usable at once.
            this.listView_IcOperationModel.Select();
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //ボタン制御
            this.button_Stop.Enabled = true;
            // The list, OK, Cancel and menu stay locked while the worker runs, so the selection
            // read below cannot change underneath it.
            this.listView_IcOperationModel.Enabled = false;
            this.button_Ok.Enabled = false;
            this.button_Cancel.Enabled = false;
            this.menuStrip_Main.Enabled = false;

            //リストビューで選択されているデータを抽出し、状態保存する
            List<IcOperationStateRestoreModel> listSelectedItems = new List<IcOperationStateRestoreModel>();
            // The selection is copied on the UI thread before the worker starts, so the worker
            // never reads the ListView.
            foreach (ListViewItem row in this.listView_IcOperationModel.Items)
            {
                if (row.Selected && row.Tag is IcOperationStateRestoreModel)
                {
                    //選択されている
                    listSelectedItems.Add(row.Tag as IcOperationStateRestoreModel);
                }
            }
            // Taken once, so every model written by this run gets the same StoreDateTime. Restore
            // mode relies on that to pre-select the batch and to match children to their parent.
            DateTime saveTime = DateTime.Now;

            //バックグラウンドワーカクラスのインスタンスを生成し
            //イベントハンドラを追加して
            this.StateBackgroundWorker = new BackgroundWorker();
            // The completed handler acts only on errors; a normal run closes the form from inside
            // the worker.
            this.StateBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.StateBackgroundWorker_RunWorkerCompleted);
            //状態保存処理イベントハンドラ
            this.StateBackgroundWorker.DoWork += new DoWorkEventHandler(
                delegate(object sender_dowork, DoWorkEventArgs e_dowork)
                {
                    //監視情報送信(握り込みの状態保存で最新状態必要)
                    this.IcOperationStateRestoreClass.SendUnitMonitorForIC();

                    //状態保存対象のモデルを格納
                    List<IcOperationStateRestoreModel> saveItems = new List<IcOperationStateRestoreModel>();
                    // A C unit is kept only if it exists now. An E unit is always kept and is
                    // followed by each existing C unit that GetConnectingIcAddrList returns for
                    // it.
                    foreach (var model in listSelectedItems)
                    {
                        if (model.Attribute == AttributeCodes.C)
                        {
                            //存在する装置のみ対象とする
                            if (this.IcOperationStateRestoreClass.CheckUnitExistance(model.Address, model.Attribute))
                            {
                                saveItems.Add(model);
                            }
                        }
                        else if (model.Attribute == AttributeCodes.E)
                        {
                            saveItems.Add(model);
                            List<int> icAddrs = this.IcOperationStateRestoreClass.GetConnectingIcAddrList(model.Address);
                            foreach (var icaddr in icAddrs)
                            {
                                if (this.IcOperationStateRestoreClass.CheckUnitExistance(icaddr, AttributeCodes.C))
                                {
                                    IcOperationStateRestoreModel icmodel = this.IcOperationStateRestoreClass.GetModel(icaddr);
                                    if (icmodel != null)
                                    {
                                        // ParentAddress links this C model to its E model. In
                                        // restore mode form_Load files it under gDicGripedIn by
                                        // this value instead of listing it.
                                        icmodel.ParentAddress = model.Address;
                                        saveItems.Add(icmodel);
                                    }
                                }

                                // Cancellation is checked after each connected unit and after each
                                // selected model, so a long scan can be stopped part way.
                                if (this.IsCanceledProc())
                                    return;//キャンセルされた
                            }
                        }

                        if (this.IsCanceledProc())
                            return;//キャンセルされた
                    }

                    // ExecIndivisualMonitor runs for every model. For C units,
                    // MonitorOperationState then supplies state, mode and temperature, which are
                    // copied into the model; E models get no values read here.
                    foreach (var model in saveItems)
                    {
                        //フォームのタイトルに進捗っぽい表示
                        this.Invoke(new MethodInvoker(
                            delegate()
                            {
                                // UI controls must be touched on the UI thread, so the title
                                // update goes through Invoke. The title reads the form name, the
                                // hex address, then "を処理中…".
                                this.Text = C_STORE_FORM_NAME + model.Address.ToString(Constants.C_INT_TO_HEX) + "を処理中…";
                            }));

                        this.IcOperationStateRestoreClass.ExecIndivisualMonitor(model.Address);

                        if (model.Attribute == AttributeCodes.C)
                        {
                            int oprStat;
                            int oprMode;
                            int temp;

                            this.IcOperationStateRestoreClass.MonitorOperationState(model.Address, out oprStat, out oprMode, out temp);
                            model.OperationState = oprStat;
                            model.OperationMode = oprMode;
                            model.Temp = temp;
                        }

                        //キャンセル処理
                        if (this.IsCanceledProc())
                            return;//キャンセルされた
                    }

                    //フォームのタイトルに進捗っぽい表示
                    this.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.Text = "書込み中…";
                        }));

                    //キャンセル処理
                    if (this.IsCanceledProc())
                        return;//キャンセルされた

                    // Every model is stamped with the one time taken before the run, just before
                    // Store writes them all.
                    foreach (var model in saveItems)
                    {
                        model.StoreDateTime = saveTime;
                    }
                    //出力
                    this.IcOperationStateRestoreClass.Store(saveItems);

                    // Closing and the completion message run on the UI thread after Store returns.
                    this.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.Text = C_STORE_FORM_NAME;
                            MessageBox.Show(this, "状態保存が完了しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Close();
                        }));
                });

            //フラグを初期化
            this.IsCanceled = false;
            // Both flags are reset before the worker starts, so a cancel left over from an earlier
            // run cannot end this one at its first check.
            this.PreventStopping = false;

            //バックグラウンドワーカを開始
            this.StateBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 状態復元ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_OK2_Click(object sender, EventArgs e)
        {
            //複数の操作履歴が登録している場合は実施不可
            List<int> addrs = new List<int>();
            // Rejects the run when two selected rows share an address, for example two stored
            // batches for the same unit, because each unit can take only one stored state. Nothing
            // is locked yet, so the user can change the selection and try again.
            foreach (ListViewItem row in this.listView_IcOperationModel.Items)
            {
                if (row.Selected && row.Tag is IcOperationStateRestoreModel)
                {
                    IcOperationStateRestoreModel model = row.Tag as IcOperationStateRestoreModel;
                    if (addrs.Contains(model.Address))
                    {
                        MessageBox.Show(
                            this,
                            "選択された装置に複数の操作履歴が登録されています。" 
                            + Environment.NewLine + "状態復元を実行することができません。",
                            this.Text, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);

                        return;
                    }

                    addrs.Add(model.Address);
                }
            }

            //ボタン制御
            this.button_Stop.Enabled = true;
            this.listView_IcOperationModel.Enabled = false;
            this.buttonOK2.Enabled = false;
            this.button_Cancel.Enabled = false;
            this.menuStrip_Main.Enabled = false;

            //リストビューで選択されているデータを抽出し、状態復元する
            List<IcOperationStateRestoreModel> listSelectedItems = new List<IcOperationStateRestoreModel>();
            foreach (ListViewItem row in this.listView_IcOperationModel.Items)
            {
                if (row.Selected && row.Tag is IcOperationStateRestoreModel)
                {
                    //選択されている
                    listSelectedItems.Add(row.Tag as IcOperationStateRestoreModel);
                }
            }

            //バックグラウンドワーカクラスのインスタンスを生成し
            //イベントハンドラを追加して
            this.StateBackgroundWorker = new BackgroundWorker();
            this.StateBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.StateBackgroundWorker_RunWorkerCompleted);
            //状態復元処理イベントハンドラ
            this.StateBackgroundWorker.DoWork += new DoWorkEventHandler(
                delegate(object sender_dowork, DoWorkEventArgs e_dowork)
                {
                    //監視情報送信(握り込みの状態保存で最新状態必要)
                    this.IcOperationStateRestoreClass.SendUnitMonitorForIC();

                    // Stays true only if every SetOperationState call succeeds. When it is false,
                    // the final completion message is skipped, because each failure has already
                    // shown its own warning.
                    bool isAllSucceeded = true;     //状態復元の全体結果

                    //チェック済みのデータを状態復元
                    foreach (var model in listSelectedItems)
                    {
                        // A C row is restored only if its unit exists now; missing units are
                        // skipped silently and do not clear isAllSucceeded.
                        if (model.Attribute == AttributeCodes.C)
                        {
                            //状態復元し、失敗したらエラーで抜ける
                            if (this.IcOperationStateRestoreClass.CheckUnitExistance(model.Address, model.Attribute))
                            {
                                //フォームのタイトルに進捗っぽい表示
                                this.Invoke(new MethodInvoker(
                                    delegate()
                                    {
                                        this.Text = C_RESTORE_FORM_NAME + model.Address.ToString(Constants.C_INT_TO_HEX) + "を処理中…";
                                    }));

                                //状態設定
                                bool isSetSucceed = this.IcOperationStateRestoreClass.SetOperationState(model.Address, model.OperationState, model.OperationMode, model.Temp);
                                if (isSetSucceed == false)
                                {
                                    //設定失敗
                                    isAllSucceeded = false;
                                    // Each failure is reported at once, and the loop then goes on
                                    // with the next model.
                                    this.Invoke(new MethodInvoker(
                                        delegate()
                                        {
                                            MessageBox.Show(this, string.Concat("アドレス:", model.Address.ToString(Constants.C_INT_TO_HEX), "の復元に失敗しました。"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }));
                                }
                            }
                        }
                        else if (model.Attribute == AttributeCodes.E)
                        {
                            //本体を握り込んでいる予備室を収集し、記録する
                            List<int> undoneIcAddr = new List<int>();

                            // The E unit itself gets no SetOperationState call; only its grouped C
                            // children are restored.
                            if (this.gDicGripedIn.ContainsKey(model.Address))
                            {
                                List<IcOperationStateRestoreModel> icModels = this.gDicGripedIn[model.Address];
                                foreach (var icModel in icModels)
                                {
                                    // Only children from the same batch as this E row (equal
                                    // StoreDateTime) whose current attribute entry is
                                    // UnitAttributeIC are restored. Children saved with other
                                    // batches of the same parent are skipped.
                                    if (icModel.StoreDateTime == model.StoreDateTime && MainProcess.ief.UnitInfoManager.UnitAttributeInfo[icModel.Address] is UnitAttributeIC)
                                    {
                                        //フォームのタイトルに進捗っぽい表示
                                        this.Invoke(new MethodInvoker(
                                            delegate()
                                            {
                                                this.Text = C_RESTORE_FORM_NAME + icModel.ParentAddress.ToString(Constants.C_INT_TO_HEX) + "-" + icModel.Address.ToString(Constants.C_INT_TO_HEX) + "を処理中…";
                                            }));

                                        //対応する握り込み済みの予備室を設定
                                        bool isSetSucceed = this.IcOperationStateRestoreClass.SetOperationState(icModel.Address, icModel.OperationState, icModel.OperationMode, icModel.Temp);
                                        if (isSetSucceed == false)
                                        {
                                            //設定失敗
                                            isAllSucceeded = false;
                                            // Failed child addresses are collected so that one
                                            // warning lists them all for this parent.
                                            undoneIcAddr.Add(icModel.Address);
                                        }
                                    }

                                    //キャンセル処理
                                    if (this.IsCanceledProc())
                                        return;//キャンセルされた
                                }

                                // For failed children A and B under parent P, the message reads
                                // "アドレス:P…" on the first line and "対象アドレス:A、B、" on the next, with
                                // each address formatted using C_INT_TO_HEX.
                                if (undoneIcAddr.Count > 0)
                                {
                                    StringBuilder errMsgBld = new StringBuilder();
                                    errMsgBld.Append("アドレス:").Append(model.Address.ToString(Constants.C_INT_TO_HEX)).Append("の復元に失敗しました。").AppendLine();
                                    errMsgBld.Append("対象アドレス:");
                                    foreach (var icaddr in undoneIcAddr)
                                    {
                                        errMsgBld.Append(icaddr.ToString(Constants.C_INT_TO_HEX)).Append("、");
                                    }
                                    // Drops the trailing 、 after the last address. The Count check
                                    // above guarantees at least one address was appended, so
                                    // Length - 1 points at that separator.
                                    errMsgBld.Remove(errMsgBld.Length - 1, 1);
                                    errMsgBld.Append("を記録できませんでした。");

                                    this.Invoke(new MethodInvoker(
                                        delegate()
                                        {
                                            MessageBox.Show(this, errMsgBld.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }));
                                }
                            }
                        }
                        //キャンセル処理
                        if (this.IsCanceledProc())
                            return;//キャンセルされた
                    }

                    // The form closes even after failures; the completion message appears only
                    // when everything succeeded.
                    this.Invoke(new MethodInvoker(
                        delegate()
                        {
                            this.Text = C_RESTORE_FORM_NAME;
                            if (isAllSucceeded)
                            {
                                MessageBox.Show(this, "状態復元が完了しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            this.Close();
                        }));
                });

            //フラグを初期化
            this.IsCanceled = false;
            this.PreventStopping = false;

            //バックグラウンドワーカを開始
            this.StateBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 状態制御中断
        /// </summary>
        /// <returns></returns>
        private bool IsCanceledProc()
        {
            // Runs on the worker between steps. While the Stop dialog is open it waits in 100 ms
            // steps and returns true as soon as the user confirms. If the user answers No,
            // PreventStopping clears with IsCanceled still false, the loop ends, and the work
            // resumes.
            while (this.PreventStopping)
            {
                Application.DoEvents();
                Thread.Sleep(100);

                if (this.IsCanceled)
                    return true;
            }

            if (this.IsCanceled == true)
                return true;

            return false;
        }

        /// <summary>
        /// 中断ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_Stop_Click(object sender, EventArgs e)
        {
            // Set before the dialog opens, so the worker pauses at its next check while the user
            // decides.
            this.PreventStopping = true;

            DialogResult result = MessageBox.Show(this, "処理を中断しますか？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                // Answering No releases the paused worker and leaves the run going.
                this.PreventStopping = false;
                return;
            }

            // Set before waiting, so the worker's next IsCanceledProc returns true and the DoWork
            // delegate returns.
            this.IsCanceled = true;

            if (this.StateBackgroundWorker != null)
            {
                //バックグラウンドワーカが完全に停止するまで待機
                while (this.StateBackgroundWorker.IsBusy)
                {
                    // Pumping messages lets the UI thread still process Invoke calls from the
                    // worker; a worker blocked in Invoke would otherwise never finish, and IsBusy
                    // would stay true.
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }

            //フォームのタイトル
            if (this.e_Mode == eMode.Store)
                this.Text = C_STORE_FORM_NAME;
            else
                this.Text = C_RESTORE_FORM_NAME;

            //ボタン制御
            this.button_Stop.Enabled = false;
            // Controls are restored as they were before the run. Both OK buttons are enabled, but
            // only the one for the current mode is visible.
            this.listView_IcOperationModel.Enabled = true;
            this.buttonOK2.Enabled = true;
            this.button_Ok.Enabled = true;
            this.button_Cancel.Enabled = true;
            this.menuStrip_Main.Enabled = true;
        }

        /// <summary>
        /// バックグラウンドワーカ完了イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void StateBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only failures are handled here: finished and cancelled runs end with no error. A
            // form already disposed, for example after the worker's final Close, is not touched.
            if (e.Error == null || this.IsDisposed)
                return;

            //フォームのタイトル
            if (this.e_Mode == eMode.Store)
                this.Text = C_STORE_FORM_NAME;
            else
                this.Text = C_RESTORE_FORM_NAME;

            // The exception text from the worker is appended on a second line of the error
            // message.
            MessageBox.Show(this, "処理に失敗しました。" + Environment.NewLine + e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            //ボタン制御
            this.button_Stop.Enabled = false;
            this.listView_IcOperationModel.Enabled = true;
            this.buttonOK2.Enabled = true;
            this.button_Ok.Enabled = true;
            this.button_Cancel.Enabled = true;
            this.menuStrip_Main.Enabled = true;
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }
        #endregion "イベントハンドラ"

        #region "画面初期化"

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing is held in components, so in practice only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip_Main = new MenuStrip();
            this.toolStripMenuItem_Edit = new ToolStripMenuItem();
            this.toolStripMenuItem_Select = new ToolStripMenuItem();
            this.button_Ok = new Button();
            this.button_Stop = new Button();
            this.button_Cancel = new Button();
            this.convexPanel_List = new ConvexPanel();
            this.listView_IcOperationModel = new ListView();
            this.columnHeader_Address = new ColumnHeader();
            this.columnHeader_Attribute = new ColumnHeader();
            this.columnHeader_Kisyu = new ColumnHeader();
            this.columnHeader_KisyuName = new ColumnHeader();
            this.columnHeader_StoreDateTime = new ColumnHeader();
            this.buttonOK2 = new Button();
            this.menuStrip_Main.SuspendLayout();
            this.convexPanel_List.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem_Edit });
            this.menuStrip_Main.Location = new Point(0, 0);
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.menuStrip_Main.Padding = new Padding(9, 3, 0, 3);
            this.menuStrip_Main.RenderMode = ToolStripRenderMode.System;
            this.menuStrip_Main.Size = new Size(604, 24);
            this.menuStrip_Main.TabIndex = 0;
            this.menuStrip_Main.Text = "menuStrip_Main";
            // 
            // toolStripMenuItem_Edit
            // 
            this.toolStripMenuItem_Edit.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem_Select });
            this.toolStripMenuItem_Edit.Name = "toolStripMenuItem_Edit";
            this.toolStripMenuItem_Edit.Size = new Size(41, 18);
            this.toolStripMenuItem_Edit.Text = "編集";
            // 
            // toolStripMenuItem_Select
            // 
            this.toolStripMenuItem_Select.Name = "toolStripMenuItem_Select";
            this.toolStripMenuItem_Select.ShortcutKeyDisplayString = "";
            this.toolStripMenuItem_Select.ShortcutKeys = Keys.Control | Keys.A;
            this.toolStripMenuItem_Select.Size = new Size(153, 22);
            this.toolStripMenuItem_Select.Text = "全て選択";
            this.toolStripMenuItem_Select.Click += new EventHandler(this.toolStripMenuItem_Select_Click);
            // 
            // button_Ok
            // 
            this.button_Ok.Location = new Point(220, 373);
            this.button_Ok.Margin = new Padding(4);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new Size(120, 30);
            this.button_Ok.TabIndex = 3;
            this.button_Ok.Text = "OK";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new Point(348, 373);
            this.button_Stop.Margin = new Padding(4);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new Size(120, 30);
            this.button_Stop.TabIndex = 4;
            this.button_Stop.Text = "中断";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new Point(476, 373);
            this.button_Cancel.Margin = new Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(120, 30);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // convexPanel_List
            // 
            this.convexPanel_List.Controls.Add(this.listView_IcOperationModel);
            this.convexPanel_List.Location = new Point(6, 36);
            this.convexPanel_List.Margin = new Padding(4);
            this.convexPanel_List.Name = "convexPanel_List";
            this.convexPanel_List.Size = new Size(590, 329);
            this.convexPanel_List.TabIndex = 1;
            // 
            // listView_IcOperationModel
            // 
            this.listView_IcOperationModel.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader_Address,
                this.columnHeader_Attribute,
                this.columnHeader_Kisyu,
                this.columnHeader_KisyuName,
                this.columnHeader_StoreDateTime});
            this.listView_IcOperationModel.FullRowSelect = true;
            this.listView_IcOperationModel.HideSelection = false;
            this.listView_IcOperationModel.Location = new Point(12, 9);
            this.listView_IcOperationModel.Margin = new Padding(4);
            this.listView_IcOperationModel.Name = "listView_IcOperationModel";
            this.listView_IcOperationModel.Size = new Size(570, 303);
            this.listView_IcOperationModel.TabIndex = 0;
            this.listView_IcOperationModel.UseCompatibleStateImageBehavior = false;
            this.listView_IcOperationModel.View = View.Details;
            // 
            // columnHeader_Address
            // 
            this.columnHeader_Address.Text = "アドレス";
            this.columnHeader_Address.Width = 70;
            // 
            // columnHeader_Attribute
            // 
            this.columnHeader_Attribute.Text = "属性";
            this.columnHeader_Attribute.Width = 70;
            // 
            // columnHeader_Kisyu
            // 
            this.columnHeader_Kisyu.Text = "機種";
            this.columnHeader_Kisyu.Width = 70;
            // 
            // columnHeader_KisyuName
            // 
            this.columnHeader_KisyuName.Text = "機種名";
            this.columnHeader_KisyuName.Width = 180;
            // 
            // columnHeader_StoreDateTime
            // 
            this.columnHeader_StoreDateTime.Text = "保存日時";
            this.columnHeader_StoreDateTime.Width = 176;
            // 
            // buttonOK2
            // 
            this.buttonOK2.Location = new Point(220, 373);
            this.buttonOK2.Margin = new Padding(4);
            this.buttonOK2.Name = "buttonOK2";
            this.buttonOK2.Size = new Size(120, 30);
            this.buttonOK2.TabIndex = 2;
            this.buttonOK2.Text = "OK";
            this.buttonOK2.UseVisualStyleBackColor = true;
            this.buttonOK2.Click += new EventHandler(this.button_OK2_Click);
            // 
            // IcOperationStateRestoreForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(604, 411);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK2);
            this.Controls.Add(this.convexPanel_List);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.menuStrip_Main);
            this.Font = new Font("MS UI Gothic", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip_Main;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IcOperationStateRestoreForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = C_STORE_FORM_NAME;
            this.Load += new EventHandler(this.form_Load);
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.convexPanel_List.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion "画面初期化"
    }
}
