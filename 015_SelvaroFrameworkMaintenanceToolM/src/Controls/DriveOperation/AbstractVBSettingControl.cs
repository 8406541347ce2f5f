/*
 * Provides a valve-setting panel for one target address. It holds an indexed array of VBControl
 * entries plus extra entries keyed by eVBKind, and offers Monitor, Set and Clear buttons. Monitor
 * reads device values through DriveOperationHVRFLib and pushes them into the child controls. Set
 * reads Level and IsFixed back out of the children and sends them, and Clear only resets the fixed
 * flag locally. All three buttons read vbControlArray, and Monitor and Set also use
 * DriveOperationHVRFLib and TargetAddress, so these must be assigned before any button is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// 膨張弁コントロール(抽象クラス: HAVおよびHRFで使用)
    /// </summary>
    public class AbstractVBSettingControl : UserControl, IValveSettingControl
    {
        /// <summary>
        /// DriveOperationライブラリ
        /// </summary>
        private DriveOperationHVRF driveOperationHvrfLib;
        /// <summary>
        /// The getter is private, so outside code can hand the library in but cannot read it back.
        /// </summary>
        public DriveOperationHVRF DriveOperationHVRFLib
        {
            private get { return driveOperationHvrfLib; }
            set { driveOperationHvrfLib = value; }
        }

        /// <summary>
        /// 動作対象のアドレス
        /// </summary>
        private int targetAddress;
        public int TargetAddress
        {
            get { return targetAddress; }
            set { targetAddress = value; }
        }

        /// <summary>
        /// VBコントロール配列
        /// </summary>
        private VBControl[] vbControls;
        /// <summary>
        /// An entry's position in this array is the index passed to its Initialize and the index
        /// into the bulk monitor result.
        /// </summary>
        protected VBControl[] vbControlArray
        {
            get { return vbControls; }
            set { vbControls = value; }
        }

        /// <summary>
        /// VBコントロールDictionary
        /// </summary>
        protected Dictionary<eVBKind, VBControl> vbControlDict = new Dictionary<eVBKind, VBControl>();
        /// <summary>
        /// AbstractVBSettingControlクラスのコンストラクタ
        /// </summary>
        public AbstractVBSettingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Monitorボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMonitor_Click(object sender, EventArgs e)
        {
            Monitor();
        }

        /// <summary>
        /// Setボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            string errorMsg = "";

            // On failure, E01306 shows the collected text: the names of failing keyed kinds first,
            // then the lines of the bulk send's message.
            bool isSucceed = SendSetCommand(out errorMsg);

            if (!isSucceed)
            {
                MessageForm.Show(MessageForm.MessageCode.E01306, errorMsg);

                return;
            }
        }

        /// <summary>
        /// Clearボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Only the fixed flag is cleared and the shown levels stay as they are. Indexed
            // entries are re-initialized with their position, and keyed entries with a null index.
            for (int i = 0; i < vbControlArray.Length; i++)
            {
                var vbSetting = vbControlArray[i].VBSetting;
                vbSetting.IsFixed = false;

                vbControlArray[i].Initialize(vbSetting, i);
            }
            foreach (var vbControl in vbControlDict.Values)
            {
                var vbSetting = vbControl.VBSetting;
                vbSetting.IsFixed = false;

                vbControl.Initialize(vbSetting, null);
            }
        }

        /// <summary>
        /// 各種状態表示モニタを更新する
        /// </summary>
        public void Monitor()
        {
            DriveOperationHVRF.VBSettingModel[] monVBData;
            // The keyed reads run only if the bulk read succeeded. The children are updated only
            // when both succeed, so a partial failure leaves every control showing its old values.
            bool result = SendMonitorCommand(out monVBData);

            Dictionary<eVBKind, DriveOperationHVRF.VBSettingModel> addVBData = new Dictionary<eVBKind, DriveOperationHVRF.VBSettingModel>();
            if (result) result &= SendMonitorCommand(vbControlDict.Keys, out addVBData);


            if (result)
            {
                // monVBData is indexed by control position, so the bulk read must return at least
                // vbControlArray.Length entries.
                for (int i = 0; i < vbControlArray.Length; i++)
                    vbControlArray[i].Initialize(monVBData[i], i);
                foreach (var vbControlData in addVBData)
                    vbControlDict[vbControlData.Key].Initialize(vbControlData.Value, null);
            }
            else
            {
                MessageForm.Show(MessageForm.MessageCode.E01305);
            }
        }

        /// <summary>
        /// Monitorコマンド送信
        /// </summary>
        /// <param name="vbData"></param>
        /// <returns></returns>
        private bool SendMonitorCommand(out DriveOperationHVRF.VBSettingModel[] vbData)
        {
            bool result = false;
            DriveOperationHVRF.VBSettingModel[] monVBData = null;

            // result and monVBData are read after SendInServer returns. If the action never ran,
            // they stay false and null.
            ValveSettingControlCommon.SendInServer(this, false, f =>
            {
                // Requests as many entries as there are indexed controls.
                result = DriveOperationHVRFLib.SendMonitorVB(TargetAddress, vbControlArray.Length, out monVBData);
            });
            vbData = monVBData;
            return result;
        }
        /// <summary>
        /// Reads each keyed kind with its own call, outside SendInServer. It stops at the first
        /// failed read and returns false, leaving the dictionary with only the kinds read so far.
        /// An empty kind list returns true with an empty dictionary.
        /// </summary>
        private bool SendMonitorCommand(IEnumerable<eVBKind> kindList, out Dictionary<eVBKind, DriveOperationHVRF.VBSettingModel> vbData)
        {
            vbData = new Dictionary<eVBKind, DriveOperationHVRF.VBSettingModel>();
            DriveOperationHVRF.VBSettingModel addVBData;
            foreach (eVBKind addVB in kindList)
            {
                if (!DriveOperationHVRFLib.SendMonitorVB(TargetAddress, addVB, out addVBData))
                    return false;
                vbData[addVB] = addVBData;
            }
            return true;
        }

        /// <summary>
        /// Setコマンド送信
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool SendSetCommand(out string errMsg)
        {
            bool result = false;
            string errorMessage = "";
            // Fresh models carry only Level and IsFixed from each child, so the data sent does not
            // share instances with the controls.
            var setData = new DriveOperationHVRF.VBSettingModel[vbControlArray.Length];
            for (int i = 0; i < vbControlArray.Length; i++)
            {
                setData[i] = new DriveOperationHVRF.VBSettingModel();
                setData[i].Level = vbControlArray[i].VBSetting.Level;
                setData[i].IsFixed = vbControlArray[i].VBSetting.IsFixed;
            }

            ValveSettingControlCommon.SendInServer(this, true, f =>
            {
                try
                {
                    result = DriveOperationHVRFLib.SendSettingVB(TargetAddress, setData, out errorMessage);

                    List<string> addNames = new List<string>();
                    // The &= operator still evaluates its right side when the bulk send failed, so
                    // every keyed kind is attempted either way.
                    result &= SendSetCommand(vbControlDict.ToDictionary(v => v.Key, v => v.Value.VBSetting), ref addNames);
                    // Failing kind names come first, followed by the non-empty lines of the bulk
                    // message. Example: kind A fails and the bulk message is "p", NewLine, "q";
                    // the result is "A", "p" and "q" joined by NewLine.
                    addNames.AddRange(errorMessage.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                    errorMessage = string.Join(Environment.NewLine, addNames.ToArray());
                }
                catch
                {
                    // An exception from either send discards any partial message and reports
                    // failure with an empty text.
                    result = false;
                    errorMessage = "";
                }
            });
            errMsg = errorMessage;
            return result;
        }
        /// <summary>
        /// Sends every entry even after a failure, appending the kind name of each rejected entry.
        /// The result is true only when the list is empty at the end, so names already in the list
        /// on entry also count as failure.
        /// </summary>
        private bool SendSetCommand(Dictionary<eVBKind, DriveOperationHVRF.VBSettingModel> dict, ref List<string> invalidNames)
        {
            foreach (var data in dict)
            {
                eVBKind kind = data.Key;
                DriveOperationHVRF.VBSettingModel setting = data.Value;
                if (!DriveOperationHVRFLib.SendSettingVB(TargetAddress, kind, setting))
                    invalidNames.Add(kind.ToString());
            }
            return !invalidNames.Any();
        }
        #region VS Generated
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonMonitor;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractVBSettingControl));
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonMonitor = new System.Windows.Forms.Button();
            this.groupBoxSetting.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.panelSetting);
            resources.ApplyResources(this.groupBoxSetting, "groupBoxSetting");
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.TabStop = false;
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.buttonClear);
            this.panelSetting.Controls.Add(this.buttonSet);
            this.panelSetting.Controls.Add(this.buttonMonitor);
            resources.ApplyResources(this.panelSetting, "panelSetting");
            this.panelSetting.Name = "panelSetting";
            // 
            // buttonClear
            // 
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSet
            // 
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonMonitor
            // 
            resources.ApplyResources(this.buttonMonitor, "buttonMonitor");
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.UseVisualStyleBackColor = true;
            this.buttonMonitor.Click += new System.EventHandler(this.buttonMonitor_Click);
            // 
            // UC_ValveBrain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxSetting);
            resources.ApplyResources(this, "$this");
            this.Name = "UC_ValveBrain";
            this.groupBoxSetting.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
