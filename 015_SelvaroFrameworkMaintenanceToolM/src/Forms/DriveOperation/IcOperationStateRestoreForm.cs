/*
 * Lets the user pick units from a list and either capture their current operation state (Store
 * mode) or write a captured state back to them (Restore mode), with the mode fixed at
 * construction. Load fills the list per mode; the action button collects the selected rows' models
 * on the UI thread and passes them to a BackgroundWorker, whose DoWork branches on Mode. The
 * worker and UI threads share WaitFlg, ResetEvent and the worker's CancellationPending: the cancel
 * handler pauses the worker at its next ProcessOperationCancel check while the confirmation dialog
 * is open. On completion the title and controls are restored, and a successful run opens a results
 * dialog and then closes this form.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using static Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.MainteAppliCommon;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
  /// <summary>
  /// 冷媒系運転状態退避・復元
  /// </summary>
  public partial class IcOperationStateRestoreForm : AbstractForm
  {
    /// <summary>
    /// BackgroundWorker結果
    /// </summary>
    private class BackgroundWorkerResult
    {
      /// <summary>
      /// Filled by the worker with the rows the results dialog will show; left unset when a run is
      /// cancelled, because the branch then returns null.
      /// </summary>
      public List<IcOperationStateRestoreModel> IcOperationStateRestoreList { get; set; }
      /// <summary>
      /// Starts true so Monitoring can AND each unit's check into it and a restore can clear it on
      /// the first failed write.
      /// </summary>
      public bool IsSucceeded = true;
    }

    /// <summary>
    /// 動作モード
    /// </summary>
    public enum eMode : int
    {
      /// <summary>退避</summary>
      Store,
      /// <summary>復元</summary>
      Restore
    }
    /// <summary>
    /// Chosen by the constructor, then read on both threads: it picks which list loads, which
    /// action button shows, which DoWork branch runs and which title is restored afterwards.
    /// </summary>
    private eMode Mode { get; set; }

    /// <summary>
    /// 冷媒系運転状態退避復元クラス
    /// </summary>
    private IcOperationStateRestore IcOperationStateRestoreLibrary { get; set; }

    /// <summary>
    /// 復元制御中断待機フラグ
    /// </summary>
    private bool WaitFlg { get; set; }

    /// <summary>
    /// 制御のスレッド操作遮断
    /// </summary>
    private ManualResetEvent ResetEvent { get; set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="mode"></param>
    public IcOperationStateRestoreForm(eMode mode)
    {
      InitializeComponent();
      Mode = mode;
      WaitFlg = false;

      // The library wraps the application's shared MainProcess.mtNetLibrary instance, so it talks
      // to the same connection as the rest of the tool.
      IcOperationStateRestoreLibrary = new IcOperationStateRestore(MainProcess.mtNetLibrary);
      // Gives the library the same pause-and-cancel check the form uses between steps.
      IcOperationStateRestoreLibrary.ProcessCancel += new IcOperationStateRestore.ProcessCancelEventHandler(ProcessOperationCancel);
    }

    /// <summary>
    /// 読込
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void IcOperationStateRestoreForm_Load(Object sender, System.EventArgs e)
    {
      // Each loader also sets the title and shows only the matching action button.
      if (Mode == eMode.Store)
      {
        /*------------------------ 退避モード ----------------------------------*/

        // リストビューに一覧表示
        ListviewLoad();

      }
      else
      {
        /*------------------------ 復元モード ----------------------------------*/

        // リストビューに一覧表示
        RestoreSettingListviewLoad();

      }
      // Focusing the list lets keyboard selection work at once.
      this.listView.Select();  // リストビューをフォーカスにして起動
    }

    /// <summary>
    /// 全選択クリック
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void buttonAllSelect_Click(Object sender, System.EventArgs e)
    {
      // リストビューを全選択
      ListviewSelectAll();
    }

    /// <summary>
    /// 退避クリック
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void buttonStoreExec_Click(Object sender, System.EventArgs e)
    {
      // バックグラウンド処理中のフォームの状態を変更
      ChangeButtonEnabled(true);

      // 退避の処理（非同期）
      backgroundWorker.RunWorkerAsync(GetStoreSelectedData());
    }

    /// <summary>
    /// 復元設定クリック
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void btRestoreSetting_Click(Object sender, System.EventArgs e)
    {
      // バックグラウンド処理中のフォームの状態を変更
      ChangeButtonEnabled(true);

      // 同一アドレスが複数選択されていないか確認する
      List<int> addrList = new List<int>();
      // Two selected rows with the same address would send that unit two stored states. Example:
      // address 5 stored at two different times, both selected; the second row finds 5 already in
      // addrList and the run is refused.
      foreach (ListViewItem item in listView.Items)
      {
        if (item.Selected == true && item.Tag is IcOperationStateRestoreModel)
        {
          IcOperationStateRestoreModel icOperationStateRestoreFormModel = (IcOperationStateRestoreModel)item.Tag;
          if (addrList.Contains(icOperationStateRestoreFormModel.Address))
          {
            // Controls were already switched to the running state above, so they must be switched
            // back before returning.
            MessageForm.Show(MessageForm.MessageCode.E00901);

            ChangeButtonEnabled(false);
            return;
          }
          addrList.Add(icOperationStateRestoreFormModel.Address);
        }
      }

      // 復元設定の処理（非同期）
      backgroundWorker.RunWorkerAsync(GetStoreSelectedData());
    }

    /// <summary>
    /// 中断クリック
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void btCancel_Click(Object sender, System.EventArgs e)
    {
      // ダイヤログの表示
      ResetEvent.Reset();
      // Reset comes before raising WaitFlg, so a worker that sees the flag blocks on WaitOne until
      // the user answers the dialog.
      WaitFlg = true;
      if (MessageForm.Show(MessageForm.MessageCode.Q00901) == DialogResult.No)
      {
        // On No the flag is cleared before the event is set, so the released worker continues
        // without waiting again.
        WaitFlg = false;
        ResetEvent.Set();
        return;
      }
      // バックグラウンド処理中止
      backgroundWorker.CancelAsync();
      // CancelAsync is called before Set, so the worker wakes with CancellationPending already
      // true and stops.
      ResetEvent.Set();
      // The worker may still be finishing its current step; the other controls come back only when
      // RunWorkerCompleted runs.
      buttonCancel.Enabled = false;
    }

    /// <summary>
    /// 閉じるクリック
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void btClose_Click(Object sender, System.EventArgs e)
    {
      // Reachable only while idle, because ChangeButtonEnabled disables this button during a run.
      Close();
    }

    /// <summary>
    /// バックグラウンド処理開始
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void bgW_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // リセットイベントのインスタンス化（中断待機用）
      ResetEvent = new ManualResetEvent(false);

      // A fresh non-signalled event is created on the worker thread at the start of every run; the
      // cancel handler uses whichever instance is current.
      BackgroundWorkerResult returnValue;
      if (Mode == eMode.Store)
      {
        /*------------------------ 退避モード ---------------------------*/
        returnValue = ProcessOperation(sender, e);    // 処理本体
      }
      else
      {
        /*------------------------ 復元モード ---------------------------*/
        returnValue = ProcessBtRestoreSetting(sender, e);   // 処理本体

      }
      // When a branch returned null because of cancellation, e.Cancel is already true and
      // RunWorkerCompleted never reads this value.
      e.Result = returnValue;
    }

    /// <summary>
    /// バックグラウンド進捗報告
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void bgW_ProgressChanged(Object sender, ProgressChangedEventArgs e)
    {
      // The title bar is the progress display; UserState is the message string passed to
      // ReportProgress.
      this.Text = (string)e.UserState;
    }

    /// <summary>
    /// バックグラウンド処理完了
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    private void bgW_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
    {
      // 元フォームのタイトルに戻す
      if (Mode == eMode.Store)
      {
        // Restores the title that progress messages overwrote during the run.
        this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00207);
      }
      else
      {
        this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00210);
      }

      // バックグラウンド処理中のフォームの状態を変更
      WaitFlg = false;
      // Runs before the error and cancel exits, so the form is usable again on every outcome.
      ChangeButtonEnabled(false);

      // エラーが発生した場合
      if (e.Error != null)
      {
        // An exception thrown in DoWork arrives here; it is shown and the form stays open.
        MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // キャンセルされた場合
      if (e.Cancelled)
      {
        // Must return before reading e.Result, which throws when the run was cancelled or failed;
        // the list stays open for another attempt.
        return;
      }

      // 結果画面を表示
      BackgroundWorkerResult result = (BackgroundWorkerResult)e.Result;
      // The results dialog uses the same mode, so it can label the list as stored or restored.
      IcOperationStateRestoreResultForm icOperationStateRestoreResultForm = new IcOperationStateRestoreResultForm(Mode);
      icOperationStateRestoreResultForm.IcOperationStateRestoreList = result.IcOperationStateRestoreList;
      // Modal, so the form closes only after the user dismisses the results.
      icOperationStateRestoreResultForm.ShowDialog(this);

      // 終了
      Close();
    }

    // 以下独自メソッド　---------------------------------------------------

    /// <summary>
    /// バックグラウンド処理中のフォームの状態を変更
    /// </summary>
    /// <param name="executing">処理中</param>
    private void ChangeButtonEnabled(bool executing)
    {
      // Cancel is enabled exactly when everything else is disabled. Both action buttons are
      // toggled whatever the mode; the hidden one stays hidden because only Enabled changes.
      if (executing)
      {
        // バックグラウンド処理実行中
        buttonCancel.Enabled = true;      // 「中断」を「使用可」に設定
        listView.Enabled = false;         // 一覧を「使用不可」に設定
        buttonRestoreSetting.Enabled = false;
        buttonStoreExec.Enabled = false;  // 「退避」を「使用不可」に設定
        buttonClose.Enabled = false;      // 「閉じる」を「使用不可」に設定
        menuStrip.Enabled = false; // メニューストリップ
      }
      else
      {
        // バックグラウンド処理実行前
        buttonCancel.Enabled = false;     // 「中断」を「使用不可」に設定
        listView.Enabled = true;          // 一覧を「使用可」に設定
        buttonRestoreSetting.Enabled = true;
        buttonStoreExec.Enabled = true;   // 「退避」を「使用可」に設定
        buttonClose.Enabled = true;       // 「閉じる」を「使用可」に設定
        menuStrip.Enabled = true;  // メニューストリップ
      }
    }

    /// <summary>
    /// リスト表示から退避日時が一致した場合選択状態にする
    /// </summary>
    /// <param name="validDateTime"></param>
    private void SelectListRestoreDateTime(DateTime validDateTime)
    {
      // リストから抽出して、一致した場合はTrue
      foreach (ListViewItem item in listView.Items)
      {
        // 表示データから退避日時を抽出して比較する
        if (item.Tag is IcOperationStateRestoreModel)
        {
          // Exact match. Every row stored in one run carries the same execTime, so all units from
          // the latest run get selected together.
          if (((IcOperationStateRestoreModel)item.Tag).StoreDateTime == validDateTime)
          {
            // 選択状態に設定
            item.Selected = true;
          }
        }
      }
      this.listView.Select();  // リストビューをフォーカスにして起動
    }

    /// <summary>
    /// ListViewを全選択する
    /// </summary>
    private void ListviewSelectAll()
    {
      // Only rows whose Tag holds a model are selected, which covers every row SetListViewItems
      // adds.
      foreach (ListViewItem listViewItem in listView.Items)
      {
        if (listViewItem.Tag is IcOperationStateRestoreModel)
        {
          listViewItem.Selected = true;
        }
      }
      listView.Select();  // リストビューをフォーカスにして起動
    }

    /// <summary>
    /// ListViewにデータを追加する
    /// </summary>
    /// <param name="modelList">表示データ</param>
    /// <param name="latestStoreDateTime">最新の退避日時</param>
    private void SetListViewItems(List<IcOperationStateRestoreModel> modelList, ref DateTime latestStoreDateTime)
    {
      // && binds tighter than ||, so the test is OC, or IC with no parent. Indoor units under a
      // repeater are not listed; each run reaches them through their repeater row.
      foreach (IcOperationStateRestoreModel model in modelList)
      {
        // 中継器、または中継器に属さない個別室内機のみ表示する
        if (model.Attribute == AttributeCodes.OC || model.Attribute == AttributeCodes.IC && model.ParentAddress == 0)
        {
          // Cells follow the column order set in the designer; the last one is dropped from view
          // in Store mode when that column is removed.
          ListViewItem listViewItem = new ListViewItem(new string[] { model.Address.ToString(), model.Attribute.ToString(), model.Kisyu, model.KisyuName, model.StoreDateTime.ToString() });
          listViewItem.Tag = model;
          listView.Items.Add(listViewItem);

          // 最新の退避日時を保持する
          if (latestStoreDateTime < model.StoreDateTime)
          {
            // Running maximum; starting from DateTime.MinValue means the first listed row always
            // replaces it.
            latestStoreDateTime = model.StoreDateTime;
          }
        }
      }
    }

    /// <summary>
    /// 退避モードの一覧表示
    /// </summary>
    private void ListviewLoad()
    {
      // Store mode shows only the store button; the restore button shares its position.
      this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00207);
      buttonStoreExec.Visible = true;
      buttonRestoreSetting.Visible = false;

      // Each load calls the library once; the list isn't refreshed while the form is open.
      List<IcOperationStateRestoreModel> modelList = IcOperationStateRestoreLibrary.GetStoreDispModel();
      DateTime latestStoreDateTime = DateTime.MinValue;
      SetListViewItems(modelList, ref latestStoreDateTime);

      // 退避日時の列は表示しない
      listView.Columns.RemoveAt(listView.Columns.Count - 1);
      // After removal the last column is the model name column, sized to its header text.
      listView.Columns[listView.Columns.Count - 1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

      if (listView.Items.Count > 0)
      {
        // Store mode preselects every unit.
        ListviewSelectAll();
        return;
      }
      // With nothing to store, the action stays disabled until the form is reopened.
      buttonStoreExec.Enabled = false;
    }

    /// <summary>
    /// 復元モードの一覧表示
    /// </summary>
    private void RestoreSettingListviewLoad()
    {
      // Restore mode shows only the restore button in the shared position.
      this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00210);
      buttonRestoreSetting.Visible = true;
      buttonStoreExec.Visible = false;

      // The same query is repeated in the worker to find child units for each selected parent.
      List<IcOperationStateRestoreModel> modelList = IcOperationStateRestoreLibrary.GetRestoreDispModel();
      DateTime latestStoreDateTime = DateTime.MinValue;
      SetListViewItems(modelList, ref latestStoreDateTime);

      if (listView.Items.Count > 0)
      {
        // 最新の退避データを選択する
        SelectListRestoreDateTime(latestStoreDateTime);
        // Only the latest run is preselected; older stored rows can be picked by hand.
        return;
      }
      // With no stored data, restore stays disabled.
      buttonRestoreSetting.Enabled = false;
    }

    #region RestoreStately(DoWork)
    /// <summary>
    /// 選択されたデータをリスト形式で返す
    /// </summary>
    /// <returns>選択されたデータ</returns>
    private List<IcOperationStateRestoreModel> GetStoreSelectedData()
    {
      // Runs in the click handler, on the UI thread, so the worker receives a plain list and never
      // touches the ListView.
      List<IcOperationStateRestoreModel> icOperationStateRestoreDataList = new List<IcOperationStateRestoreModel>();
      foreach (ListViewItem listViewItem in listView.Items)
      {
        if (listViewItem.Selected == true && listViewItem.Tag is IcOperationStateRestoreModel)
        {
          // 選択されたデータをリストに入れる
          icOperationStateRestoreDataList.Add((IcOperationStateRestoreModel)listViewItem.Tag);
        }
      }
      return icOperationStateRestoreDataList;
    }

    /// <summary>
    /// 退避を行うデータを取得する
    /// </summary>
    /// <param name="icOperationStateRestoreDataList">退避対象リスト</param>
    /// <param name="e">イベント引数</param>
    /// <returns>退避対象</returns>
    private List<IcOperationStateRestoreModel> GetRestoreControlData(List<IcOperationStateRestoreModel> icOperationStateRestoreDataList, DoWorkEventArgs e)
    {
      // Builds the store list from the user's selection, adding units found under each repeater.
      List<IcOperationStateRestoreModel> returnValue = new List<IcOperationStateRestoreModel>();
      foreach (IcOperationStateRestoreModel model in icOperationStateRestoreDataList)
      {
        // Checked before each selected row, and again inside the repeater loop, so a cancel waits
        // at most one unit.
        if (ProcessOperationCancel(e))
        {
          // null tells ProcessOperation the run was cancelled.
          return null;
        }
        // Attributes other than IC and OC fall through the switch and are dropped.
        switch (model.Attribute)
        {
          case AttributeCodes.IC:  // 手動登録（個別室内機 （中継器経由または個別冷媒系））
            // An indoor row is kept only if the unit is still present.
            if (IcOperationStateRestoreLibrary.CheckUnitExistance(model.Address, model.Attribute))
            {
              // 室内機の存在チェック
              returnValue.Add(model);
            }

            break;
          // Example: repeater 10 with units 11 and 12, where 12 is absent, yields 10, then 11 with
          // ParentAddress 10.
          case AttributeCodes.OC:  // 手動登録（中継器）
            returnValue.Add(model);
            // 中継器配下の機器を検索する
            List<int> connectOutdoorAddressList = IcOperationStateRestoreLibrary.GetConnectingIcAddrList(model.Address);
            // The order is the repeater, then each of its indoor units that passes
            // CheckUnitExistance and returns a state. A null state drops the unit silently.
            foreach (int addr in connectOutdoorAddressList)
            {
              // 室内機毎に運転状態を取得する
              if (IcOperationStateRestoreLibrary.CheckUnitExistance(addr, AttributeCodes.IC))
              {
                // Indoor units are fetched fresh from the library instead of taken from the list,
                // which never showed them.
                IcOperationStateRestoreModel icOperationStateRestoreModelx = IcOperationStateRestoreLibrary.GetModel(addr);
                if (icOperationStateRestoreModelx != null)
                {
                  // 親アドレスを更新
                  icOperationStateRestoreModelx.ParentAddress = model.Address;
                  returnValue.Add(icOperationStateRestoreModelx);
                }
              }
              if (ProcessOperationCancel(e))
              {
                return null;
              }
            }
            break;
        }
      }
      return returnValue;
    }

    /// <summary>
    /// 非同期処理部
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    /// <returns>動作結果</returns>
    private BackgroundWorkerResult ProcessOperation(object sender, DoWorkEventArgs e)
    {
      // The list built on the UI thread by GetStoreSelectedData.
      List<IcOperationStateRestoreModel> icOperationStateRestoreDataList = (List<IcOperationStateRestoreModel>)e.Argument;

      // 退避処理実行の日時を取得する
      DateTime execTime = DateTime.Now;

      // 退避を行うデータを取得する
      List<IcOperationStateRestoreModel> restoreControlDataList = GetRestoreControlData(icOperationStateRestoreDataList, e);
      // null means cancelled; e.Cancel is already set.
      if (restoreControlDataList == null)
        return null;

      // 個別室内機の監視を実行
      BackgroundWorkerResult result = Monitoring(restoreControlDataList, e, ref sender);
      // Monitoring returns null only on cancellation.
      if (result == null)
        return null;

      // 進捗表示
      ((BackgroundWorker)sender).ReportProgress(0, MessageManager.GetMessage(MessageManager.MessageCode.M00209));

      // Last cancel point; after it the store runs to completion.
      if (ProcessOperationCancel(e))
        return null;

      // 処理日付の更新
      foreach (IcOperationStateRestoreModel model in restoreControlDataList)
      {
        // One timestamp for the whole run, which lets restore mode group a repeater with its units
        // by StoreDateTime.
        model.StoreDateTime = execTime;
      }

      // The results dialog gets this copy, not the list handed to Store.
      result.IcOperationStateRestoreList = DeepCopyHelper.DeepCopy<List<IcOperationStateRestoreModel>>(restoreControlDataList);

      // 退避データを登録
      result.IsSucceeded = IcOperationStateRestoreLibrary.Store(restoreControlDataList);
      // Store's return value replaces the consistency flag accumulated by Monitoring.
      return result;
    }

    /// <summary>
    /// 非同期処理部
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    /// <returns>動作結果</returns>
    private BackgroundWorkerResult ProcessBtRestoreSetting(object sender, DoWorkEventArgs e)
    {
      // The rows the user selected, all from the latest stored list shown on load.
      List<IcOperationStateRestoreModel> icOperationStateRestoreDataList = (List<IcOperationStateRestoreModel>)e.Argument;

      // 処理対象一覧
      List<IcOperationStateRestoreModel> insModelList = new List<IcOperationStateRestoreModel>();

      // 有効な退避データを取得
      List<IcOperationStateRestoreModel> icOperationStateDataList = IcOperationStateRestoreLibrary.GetRestoreDispModel();

      // The reload above can take time, so the run checks for cancel before building the work
      // list.
      if (ProcessOperationCancel(e))
        return null;

      // Each selected row is followed by the stored rows whose parent is it and whose
      // StoreDateTime matches. Example: repeater 10 stored at T with units 11 and 12 at T gives
      // 10, 11, 12; units stored at another time are left out.
      foreach (IcOperationStateRestoreModel model in icOperationStateRestoreDataList)
      {
        // 親データ追加
        insModelList.Add(model);

        // 選択データに属する室内機を取得する
        List<IcOperationStateRestoreModel> modelList = icOperationStateDataList.FindAll(record =>
                                                                       record.ParentAddress == model.Address &&
                                                                       record.StoreDateTime == model.StoreDateTime);

        // 該当データがあった場合はリストに追加
        if (modelList != null)
        {
          // FindAll yields an empty list when nothing matches, so only matching children are
          // added.
          insModelList.AddRange(modelList);
        }
      }

      // IsSucceeded starts true and is cleared only by a failed write.
      BackgroundWorkerResult result = new BackgroundWorkerResult();

      for (int idx = 0; idx < insModelList.Count; idx++)
      {
        // The same model object is updated in place and later shown in the results dialog.
        IcOperationStateRestoreModel icOperationStateRestoreModel = insModelList[idx];

        // 機器毎の最終実行結果を初期化
        icOperationStateRestoreModel.SetInitializeSuccess();

        // 進捗を表示する
        if (0 < icOperationStateRestoreModel.ParentAddress)
        {
          // 親アドレスが検出された場合、中継器に属する室内機
          ((BackgroundWorker)sender).ReportProgress(0, MessageManager.GetMessage(MessageManager.MessageCode.M00212, icOperationStateRestoreModel.ParentAddress, icOperationStateRestoreModel.Address));
        }
        else
        {
          //  室内機 （直接監視室内機、個別室内機 （中継器経由または個別冷媒系））
          ((BackgroundWorker)sender).ReportProgress(0, MessageManager.GetMessage(MessageManager.MessageCode.M00211, icOperationStateRestoreModel.Address));
        }

        // Checked after the progress message and before the write, so a cancel leaves the current
        // unit untouched.
        if (ProcessOperationCancel(e))
        {
          return null;
        }

        // Only indoor-unit (IC) rows are written. Repeater rows pass through to the results with their
        // initialized result.
        if (icOperationStateRestoreModel.Attribute == AttributeCodes.IC)
        {
          // 個別室内機の運転状態設定を行う
          ProcessBtRestoreSetting(sender, e, ref icOperationStateRestoreModel, ref result);
        }
      }

      // 該当のデータを結果に入れる
      result.IcOperationStateRestoreList = insModelList;
      // Holds every processed row, repeaters and children, in processing order.
      return result;
    }

    /// <summary>
    /// 中断要求の確認（確認中は待機する）
    /// </summary>
    /// <param name="e">イベント引数</param>
    /// <returns>処理中止True、処理継続False</returns>
    private bool ProcessOperationCancel(DoWorkEventArgs e)
    {
      // Blocks only while the cancel dialog is open; otherwise it returns false at once.
      if (WaitFlg)
      {
        // 処理中だったら止める
        ResetEvent.WaitOne();

        // キャンセルが押されたら戻る
        if (backgroundWorker.CancellationPending)
        {
          // Setting e.Cancel makes RunWorkerCompleted see Cancelled, so the null result is never
          // read.
          e.Cancel = true;
          return true;
        }
      }
      return false;
    }
    #endregion

    #region 退避データ収集(別スレッド)

    /// <summary>
    /// 個別室内機の監視を実行
    /// </summary>
    /// <param name="restoreControlDataList">退避対象リスト</param>
    /// <param name="e">イベント引数</param>
    /// <param name="sender">呼出元クラス</param>
    /// <returns>動作結果</returns>
    private BackgroundWorkerResult Monitoring(List<IcOperationStateRestoreModel> restoreControlDataList, DoWorkEventArgs e, ref object sender)
    {
      // A new result starting at IsSucceeded true.
      BackgroundWorkerResult result = new BackgroundWorkerResult();

      foreach (IcOperationStateRestoreModel model in restoreControlDataList)
      {
        // Cancel is checked before each unit is monitored.
        if (ProcessOperationCancel(e))
        {
          return null;
        }
        // 進捗を表示する
        ((BackgroundWorker)sender).ReportProgress(0, MessageManager.GetMessage(MessageManager.MessageCode.M00208, model.Address));

        // Every row, repeaters included, is monitored. Only indoor-unit (IC) rows are checked for
        // consistency.
        IcOperationStateRestoreLibrary.ExecIndivisualMonitor(model.Address);
        // The &= means a single inconsistent unit leaves the flag false for the whole run.
        if (model.Attribute == AttributeCodes.IC)
        {
          // 取得したデータに不整合がないかを判定する
          result.IsSucceeded &= IcOperationStateRestoreLibrary.IsMonitorOperationState(model);
        }
      }
      // The same list object is returned; ProcessOperation then stamps it and passes it to Store.
      result.IcOperationStateRestoreList = restoreControlDataList;
      return result;
    }
    #endregion

    #region 復元設定(別スレッド)

    /// <summary>
    /// 個別室内機の運転状態設定を行う
    /// </summary>
    /// <param name="sender">呼出元クラス</param>
    /// <param name="e">イベント引数</param>
    /// <param name="icOperationStateRestoreModel">選択されたモデル</param>
    /// <param name="result">動作結果</param>
    private void ProcessBtRestoreSetting(object sender, DoWorkEventArgs e, ref IcOperationStateRestoreModel icOperationStateRestoreModel, ref BackgroundWorkerResult result)
    {
      // 室内機のみ対象
      if (IcOperationStateRestoreLibrary.CheckUnitExistance(icOperationStateRestoreModel.Address, AttributeCodes.IC))
      {
        // 運転状態を設定
        if (!IcOperationStateRestoreLibrary.IsSetOperationState(ref icOperationStateRestoreModel))
        {
          // Only a failed write clears the flag. Units skipped by CheckUnitExistance leave it
          // unchanged.
          result.IsSucceeded = false;
        }
      }
    }
    #endregion

  }
}
