/*
 * Prepares commissioning by gathering unit information on a background thread while a progress bar
 * fills, then closes the dialog with OK, or with Cancel after a user cancel or a failed check.
 * When the form loads, a BackgroundWorker first builds HBC unit data through the library. It then
 * runs three checks in order on the library's UnitInfoDict and, if all pass, builds IC unit data.
 * Each check returns null or an error message, which is kept as the work result, and the first
 * message stops the chain. Progress callbacks marshal onto the UI thread and give the HBC phase
 * the first half of the bar and the IC phase the second. A shared lock keeps the cancel button and
 * the completion step from deciding the dialog result at the same time.
 */
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Commissioning.HVRF_R2.Forms
{
    public class PrepareForm1 : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AbstractForm
    {
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib commissioningLib;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label messageLabel;
        /// <summary>
        /// Taken by CompleteWork on the worker thread and by CancelButton_Click on the UI thread,
        /// so the cancel confirmation and the final DialogResult assignment do not interleave.
        /// </summary>
        private object lockObject = new object();
        public PrepareForm1(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib cmsLib)
        {
            InitializeComponent();
            // The worker is started from Load, so the work begins only once the form loads.
            this.Load += new System.EventHandler(PrepareForm1_Load);
            commissioningLib = cmsLib;
        }
        private void PrepareForm1_Load(object sender, System.EventArgs e)
        {
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            // Needed because CancelAsync throws InvalidOperationException when the worker does not
            // support cancellation.
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(BackgroundWorker_DoWork);
            // No RunWorkerCompleted handler is attached; the outcome is decided at the end of
            // DoWork by CompleteWork.
            backgroundWorker.RunWorkerAsync();
        }
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // HACK: BackgroundWorker スレッドでは CurrentCulture を再設定しないと、
            // メインスレッドの CurrentCulture に依存した動作になっている箇所が正しく動作しない。
            // 例：（数値として）0.5 の文字列表現を数値に変換する ("0.5")
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            // CreateUnitInfo leaves e.Result null on success or on an early cancel, or sets an
            // error string; CompleteWork reads it afterwards.
            CreateUnitInfo(e);
            CompleteWork(e);
        }
        private void CreateUnitInfo(System.ComponentModel.DoWorkEventArgs e)
        {
            // The callback returns false once a cancel is pending. After this call the flag is
            // read again, so a cancel skips the three checks and the IC phase.
            commissioningLib.CreateUnitInfoHBC(new System.Func<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo, double, bool>(OnHBCProgress));
            if (backgroundWorker.CancellationPending)
                return;

            // Each result is stored in e.Result before it is tested, so when all three checks pass
            // the last stored value is null and CompleteWork treats it as success.
            string err = CheckTargetUnits(commissioningLib.UnitInfoDict);
            e.Result = err;
            if (!string.IsNullOrEmpty(err))
                return;

            err = CheckNewHB(commissioningLib.UnitInfoDict);
            e.Result = err;
            if (!string.IsNullOrEmpty(err))
                return;

            err = CheckCapacity(commissioningLib.UnitInfoDict);
            e.Result = err;
            if (!string.IsNullOrEmpty(err))
                return;

            // Reached only when every check passed; a cancel during this phase is seen by
            // CompleteWork through CancellationPending.
            commissioningLib.CreateUnitInfoIC(new System.Func<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo, double, bool>(OnICProgress));
        }
        /// <summary>
        /// getCapacity returns a three-state value: null maps to the communication error message,
        /// false to the unknown HB/HS message, and true to null (pass). This is the reverse of
        /// CheckNewHB, where true is the failing value.
        /// </summary>
        private string CheckCapacity(System.Collections.Generic.Dictionary<int, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo> unitInfoDict)
        {
            bool? withoutCapTable = commissioningLib.getCapacity(unitInfoDict.Values);
            if (!withoutCapTable.HasValue)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_CommError;
            if (withoutCapTable == false)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_UnknownHBHS;
            return null;
        }
        /// <summary>
        /// Runs on the worker thread as the last step of DoWork. Under the lock, a pending cancel
        /// closes the dialog with Cancel and an empty result closes it with OK; otherwise the error
        /// string is shown and the dialog closes with Cancel.
        /// </summary>
        private void CompleteWork(System.ComponentModel.DoWorkEventArgs e)
        {
            string err;
            lock (lockObject)
            {
                if (backgroundWorker.CancellationPending)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                err = e.Result as string;
                if (string.IsNullOrEmpty(err))
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }
            }
            // The Invoke comes after the lock is released. CancelButton_Click takes the same lock
            // on the UI thread, so invoking while holding the lock could leave each thread waiting
            // for the other.
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                System.Windows.Forms.MessageBox.Show(this, err);
            }));
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Null dictionary entries are dropped first. The checks then reject no target HB, two or
        /// more target HBs, four or more target HSs, old models and units not used in
        /// commissioning, in that order, so only exactly one target HB with at most three target
        /// HSs can pass. The query is deferred, so each Any or Count enumerates the values again
        /// and calls the library predicate again.
        /// </summary>
        private string CheckTargetUnits(System.Collections.Generic.Dictionary<int, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo> unitInfoDict)
        {
            // 対象HBの存在チェック
            var targetCollection = unitInfoDict.Values.Where(unit => unit != null);
            if (!targetCollection.Any(unit => commissioningLib.IsTargetHB(unit)))
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_NoTargetHBError;
            if (targetCollection.Count(unit => commissioningLib.IsTargetHB(unit)) >= 2)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_TooManyTargetHB;
            if (targetCollection.Count(unit => commissioningLib.IsTargetHS(unit)) >= 4)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_TooManyTargetHS;

            // 本来機能しないはずの機種が接続されているかチェック
            var disableUnits = targetCollection.Where(unit => IsOldUnit(unit)).ToArray();
            if (disableUnits.Any())
                return string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_OldHBHS, GetAddressString(disableUnits));

            // Commissioningで使用しない機種をチェック
            var otherUnits = targetCollection.Where(unit => commissioningLib.IsOtherUnit(unit)).ToArray();
            if (otherUnits.Any())
                return string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_OtherUnits, GetAddressString(otherUnits));

            return null;
        }
        private string CheckNewHB(System.Collections.Generic.Dictionary<int, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo> unitInfoDict)
        {
            bool? existsNewHB = commissioningLib.CheckExistsNewHB(unitInfoDict.Values);

            if (!existsNewHB.HasValue)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_CommError;
            if (existsNewHB == true)
                return Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Massage_UnknownHBHS;
            return null;
        }
        private string GetAddressString(System.Collections.Generic.IEnumerable<Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo> units)
        {
            // Collects addresses in the order the units are given and formats them with the shared
            // helper; the result is the single format argument of the old-unit and other-unit
            // messages.
            return MainteAppliCommon.GetAddressGroupString(units.Select(unit => unit.Address).ToList());
        }
        /// <summary>
        /// Scales a fraction to whole percent, truncating, and clamps it to the bar's range: 0.734
        /// becomes 73, and 1.2 becomes 120, which is then cut to Maximum.
        /// </summary>
        private void SetProgress(double progress)
        {
            int value = (int)(progress * 100);
            value = System.Math.Max(value, progressBar.Minimum);
            value = System.Math.Min(value, progressBar.Maximum);
            progressBar.Value = value;
        }
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            lock (lockObject)
            {
                // 処理完了後に「Cancel」を押されるとDialogResultがCancelで固定されてしまう
                if (DialogResult != System.Windows.Forms.DialogResult.None)
                    return;
                // The confirmation box is modal and shown while the lock is held, so CompleteWork
                // waits on the lock until the user answers.
                if (System.Windows.Forms.MessageBox.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Commissioning_Confirm_Cancel, "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return;
                // Only requests the cancel. The worker sees it through CancellationPending in the
                // progress callbacks and in CompleteWork, which then sets DialogResult to Cancel.
                backgroundWorker.CancelAsync();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareForm1));
            progressBar = new System.Windows.Forms.ProgressBar();
            cancelButton = new System.Windows.Forms.Button();
            messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(progressBar, "qoj");
            progressBar.Name = "qoj";
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "qok");
            cancelButton.Name = "qok";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            // 
            // messageLabel
            // 
            resources.ApplyResources(messageLabel, "qol");
            messageLabel.Name = "qol";
            // 
            // PrepareForm1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(messageLabel);
            this.Controls.Add(cancelButton);
            this.Controls.Add(progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrepareForm1";
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Maps HBC progress onto the first half of the bar; for example, 0.6 becomes 0.3, so the
        /// bar shows 30. Invoke blocks the worker until the bar is updated, and the return value is
        /// false once a cancel is pending.
        /// </summary>
        private bool OnHBCProgress(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo unitInfo, double progress)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                SetProgress(progress * 0.5);
            }));
            return !backgroundWorker.CancellationPending;
        }
        private bool OnICProgress(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo unitInfo, double progress)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                // Maps IC progress onto the second half of the bar; for example, 0.6 becomes 0.5 +
                // 0.3 = 0.8, so the bar shows 80.
                SetProgress(0.5 + progress * 0.5);
            }));
            return !backgroundWorker.CancellationPending;
        }
        private bool IsOldUnit(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib.UnitInfo unitInfo)
        {
            // True for either an old HB or an old HS; these units are listed in the old-unit
            // message.
            return commissioningLib.IsOldHB(unitInfo) || commissioningLib.IsOldHS(unitInfo);
        }
    }
}
