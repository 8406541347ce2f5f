/*
 * A dialog for viewing and changing seven interlock option flags, split into an Mc group of four
 * and a Dc group of three checkboxes. On load it reads the stored option model and the interlock
 * temperature range through SettingManager. It then labels both temperature checkboxes with that
 * range in the current display unit and copies each flag into its checkbox. Set asks for
 * confirmation, copies the checkboxes back into the shared settins model and writes it out. Cancel
 * closes the form without writing anything.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class InterlockOptionForm : Form
    {
        /// <summary>
        /// Only used to get the temperature display type that picks the unit string for the
        /// checkbox labels.
        /// </summary>
        private InterlockOption intLo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.GroupBox groupBoxMc;
        private System.Windows.Forms.CheckBox chkboxSetOffl;
        private System.Windows.Forms.CheckBox chkboxSetFan;
        private System.Windows.Forms.CheckBox chkboxSetSave;
        private System.Windows.Forms.CheckBox chkboxSetTemp;
        private System.Windows.Forms.GroupBox groupBoxDc;
        private System.Windows.Forms.CheckBox chkboxDcOffl;
        private System.Windows.Forms.CheckBox chkboxDcFan;
        private System.Windows.Forms.CheckBox chkboxDcSetTemp;

        /// <summary>
        /// Starts as an empty model so it is never null, is replaced by the stored model on load,
        /// and is the object written back on Set.
        /// </summary>
        private InterlockOptionSettingModel settins = new InterlockOptionSettingModel();

        public InterlockOptionForm()
        {
            //コンポーネントの初期化
            InitializeComponent();

            //インターロックオプションクラス
            intLo = new InterlockOption(MainProcess.mtNetLibrary);
        }

        /// <summary>
        /// フォームロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockOptionForm_Load(object sender, EventArgs e)
        {
            // DPI設定を初期化
            DpiSetting.ResetFontSize(this);

            //設定情報を読み込む
            SettingManager settingManager = new SettingManager();
            // Replaces the default instance, so any model fields this form does not touch keep
            // their stored values when saved.
            settins = settingManager.GetInterlockOptionSetting();

            //インターロック温度設定
            InterlockTemperatureSettingModel m = settingManager.GetInterlockTemperatureSetting();
            ValueDisplayType vDispType = new ValueDisplayType(MainProcess.mtNetLibrary);
            // Unit text for the heat temperature category under the current display type, appended
            // after both the minimum and the maximum.
            string u = EnvMcUtility.getMeasurementCategoryUnitStr(intLo.GetTempDispType(), EnvMcMeasurementCategory.MstexTempWH);
            // Label layout: first text, newline, minimum plus unit, second text, newline, maximum
            // plus unit, so the range is always shown in the current display setting.
            chkboxSetTemp.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOptionForm_ChkBoxSetTempText1 + System.Environment.NewLine + vDispType.ConvertTempValueCurrentSetting(m.HeatValueMin, true) + u
                + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOptionForm_ChkBoxSetTempText2 + System.Environment.NewLine + vDispType.ConvertTempValueCurrentSetting(m.HeatValueMax, true) + u;
            // The Dc temperature option reuses the same label, so both groups show the same heat
            // range.
            chkboxDcSetTemp.Text = chkboxSetTemp.Text;


            //オプションを表示し
            chkboxSetTemp.Checked = settins.McTemp;
            chkboxSetSave.Checked = settins.McSave;
            chkboxSetFan.Checked = settins.McFanSpeed;
            chkboxSetOffl.Checked = settins.McOffline;

            chkboxDcSetTemp.Checked = settins.DcTemp;
            chkboxDcFan.Checked = settins.DcFanSpeed;
            chkboxDcOffl.Checked = settins.DcOffline;
        }

        /// <summary>
        /// 取消ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// 実行ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            //確認
            DialogResult dialogResult = MessageBox.Show(this,
                   Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOptionForm_SetOptionConfirm, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            //OK時のみ
            if (dialogResult == DialogResult.Yes)
            {
                //設定情報の更新
                this.SettingInterlockOption();

                //設定情報を書き込む
                SettingManager settingManager = new SettingManager();
                // Runs only after the answer was Yes and SettingInterlockOption has copied the
                // checkboxes in; on No the stored settings stay as they were, while the checkbox
                // changes remain on the open form.
                settingManager.SetInterlockOptionSetting(settins);

                //完了メッセージ
                MessageBox.Show(this,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOptionForm_SetOptionFinish, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 設定情報の更新
        /// </summary>
        private void SettingInterlockOption()
        {
            // Reverses the checkbox-to-flag mapping in the load handler, so a new option must be
            // added in both places to round-trip.
            settins.McTemp = chkboxSetTemp.Checked;
            settins.McSave = chkboxSetSave.Checked;
            settins.McFanSpeed = chkboxSetFan.Checked;
            settins.McOffline = chkboxSetOffl.Checked;


            settins.DcTemp = chkboxDcSetTemp.Checked;
            settins.DcFanSpeed = chkboxDcFan.Checked;
            settins.DcOffline = chkboxDcOffl.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Only dispose the container on an explicit Dispose, not from the finalizer path, and
            // only if one was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources sets the text, position and size of each control from this form's
        /// resources. Layout stays suspended until all controls have been added to their group
        /// boxes and to the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterlockOptionForm));
            this.btCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.groupBoxMc = new System.Windows.Forms.GroupBox();
            this.chkboxSetOffl = new System.Windows.Forms.CheckBox();
            this.chkboxSetFan = new System.Windows.Forms.CheckBox();
            this.chkboxSetSave = new System.Windows.Forms.CheckBox();
            this.chkboxSetTemp = new System.Windows.Forms.CheckBox();
            this.groupBoxDc = new System.Windows.Forms.GroupBox();
            this.chkboxDcOffl = new System.Windows.Forms.CheckBox();
            this.chkboxDcFan = new System.Windows.Forms.CheckBox();
            this.chkboxDcSetTemp = new System.Windows.Forms.CheckBox();
            this.groupBoxMc.SuspendLayout();
            this.groupBoxDc.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // groupBoxMc
            // 
            this.groupBoxMc.Controls.Add(this.chkboxSetOffl);
            this.groupBoxMc.Controls.Add(this.chkboxSetFan);
            this.groupBoxMc.Controls.Add(this.chkboxSetSave);
            this.groupBoxMc.Controls.Add(this.chkboxSetTemp);
            resources.ApplyResources(this.groupBoxMc, "groupBoxMc");
            this.groupBoxMc.Name = "groupBoxMc";
            this.groupBoxMc.TabStop = false;
            // 
            // chkboxSetOffl
            // 
            resources.ApplyResources(this.chkboxSetOffl, "chkboxSetOffl");
            this.chkboxSetOffl.Name = "chkboxSetOffl";
            this.chkboxSetOffl.UseVisualStyleBackColor = true;
            // 
            // chkboxSetFan
            // 
            resources.ApplyResources(this.chkboxSetFan, "chkboxSetFan");
            this.chkboxSetFan.Name = "chkboxSetFan";
            this.chkboxSetFan.UseVisualStyleBackColor = true;
            // 
            // chkboxSetSave
            // 
            resources.ApplyResources(this.chkboxSetSave, "chkboxSetSave");
            this.chkboxSetSave.Name = "chkboxSetSave";
            this.chkboxSetSave.UseVisualStyleBackColor = true;
            // 
            // chkboxSetTemp
            // 
            resources.ApplyResources(this.chkboxSetTemp, "chkboxSetTemp");
            this.chkboxSetTemp.Name = "chkboxSetTemp";
            this.chkboxSetTemp.UseVisualStyleBackColor = true;
            // 
            // groupBoxDc
            // 
            this.groupBoxDc.Controls.Add(this.chkboxDcOffl);
            this.groupBoxDc.Controls.Add(this.chkboxDcFan);
            this.groupBoxDc.Controls.Add(this.chkboxDcSetTemp);
            resources.ApplyResources(this.groupBoxDc, "groupBoxDc");
            this.groupBoxDc.Name = "groupBoxDc";
            this.groupBoxDc.TabStop = false;
            // 
            // chkboxDcOffl
            // 
            resources.ApplyResources(this.chkboxDcOffl, "chkboxDcOffl");
            this.chkboxDcOffl.Name = "chkboxDcOffl";
            this.chkboxDcOffl.UseVisualStyleBackColor = true;
            // 
            // chkboxDcFan
            // 
            resources.ApplyResources(this.chkboxDcFan, "chkboxDcFan");
            this.chkboxDcFan.Name = "chkboxDcFan";
            this.chkboxDcFan.UseVisualStyleBackColor = true;
            // 
            // chkboxDcSetTemp
            // 
            resources.ApplyResources(this.chkboxDcSetTemp, "chkboxDcSetTemp");
            this.chkboxDcSetTemp.Name = "chkboxDcSetTemp";
            this.chkboxDcSetTemp.UseVisualStyleBackColor = true;
            // 
            // InterlockOptionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxDc);
            this.Controls.Add(this.groupBoxMc);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterlockOptionForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.InterlockOptionForm_Load);
            this.groupBoxMc.ResumeLayout(false);
            this.groupBoxMc.PerformLayout();
            this.groupBoxDc.ResumeLayout(false);
            this.groupBoxDc.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
